// Stands in for SQL Server's SqlConnection/SqlCommand: wraps Npgsql's, so that EF and the code's
// plain ADO.NET (SqlParameter, CommandType.StoredProcedure) run on PostgreSQL. Results are read
// whole before they are returned, as SQL Server's MARS lets two readers be open on one connection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>A connection whose ConnectionString is an Npgsql connection string.</summary>
    public sealed class StandInConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();

        public StandInConnection() { Inner.StateChange += (s, e) => OnStateChange(e); }

        // Enlist=false: an ambient System.Transactions transaction (serializable) left Npgsql connections
        // idle in transaction, seeing an old snapshot; SQL Server's code here never relies on enlisting.
        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value + ";Enlist=false"; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly NpgsqlTransaction Inner;

        internal StandInTransaction(StandInConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Text commands are T-SQL, rewritten by TSql.ToPostgres. A stored procedure "[dbo].[USP_X]" or
    /// "USP_X" becomes SELECT * FROM "usp_x"("name" => value, ...): the PostgreSQL function of the same
    /// name in lower case, input and InputOutput parameters passed by their lower-case names. Output
    /// parameters take the first row's column of the same name; ExecuteNonQuery returns the first other
    /// column of a one-row integer result as the count (else -1).
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private readonly ParameterList parameters = new ParameterList();

        /// <summary>Set by the provider services: the CLR type EF expects for column (ordinal, name), or null.</summary>
        internal Func<int, string, Type> ResultTypes;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        /// <summary>
        /// Cancel and Prepare do nothing here, whereas SqlCommand's Cancel asks the server to stop
        /// a running command and its Prepare makes a prepared statement.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        /// <summary>
        /// This returns an NpgsqlParameter, not the SqlParameter that SqlCommand gives, so code
        /// that casts the result of CreateParameter to SqlParameter throws against this command.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return new NpgsqlParameter(); }

        /// <summary>
        /// The behavior flags are ignored, so CommandBehavior.CloseConnection leaves the connection
        /// open when the reader closes, unlike SqlCommand, which closes it then.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int affected;
            var tables = Run(out affected);
            return new BufferedReader(new DataTableReader(tables), affected);
        }

        public override object ExecuteScalar()
        {
            int affected;
            var tables = Run(out affected);
            return tables.Length > 0 && tables[0].Rows.Count > 0 && tables[0].Columns.Count > 0 ? tables[0].Rows[0][0] : null;
        }

        public override int ExecuteNonQuery()
        {
            int affected;
            Run(out affected);
            return affected;
        }

        /// <summary>What a procedure's result tells as rows affected: see the class summary.</summary>
        private int Count(DataTable table)
        {
            // With an output parameter @Id and a one-row result (id = 7, rows = 1), the column id
            // is skipped because it matches that parameter, so ExecuteNonQuery returns 1, where
            // SqlCommand would report the rows its statements changed.
            if (table.Rows.Count != 1) return -1;
            var count = table.Columns.Cast<DataColumn>().FirstOrDefault(c => OutputParameter(c.ColumnName) == null);
            var value = count == null ? null : table.Rows[0][count];
            return value is int || value is long || value is short ? Convert.ToInt32(value) : -1;
        }

        private DbParameter OutputParameter(string column)
        {
            return parameters.Items.FirstOrDefault(p => p.Direction != ParameterDirection.Input && ParameterList.SameName(p.ParameterName, column));
        }

        private DataTable[] Run(out int affected)
        {
            var connection = (StandInConnection)Connection;
            using (var command = connection.Inner.CreateCommand())
            {
                command.CommandTimeout = CommandTimeout;
                // A command with no transaction on a connection that has one open is not refused
                // here, while SqlCommand throws when its connection has a pending local
                // transaction the command does not carry.
                var transaction = Transaction as StandInTransaction;
                if (transaction != null) command.Transaction = transaction.Inner;
                if (CommandType == CommandType.StoredProcedure)
                {
                    var args = new List<string>();
                    foreach (var p in parameters.Items.Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
                    {
                        args.Add("\"" + p.ParameterName.TrimStart('@').ToLowerInvariant() + "\" => @p" + args.Count);
                        command.Parameters.Add(ToNpgsql(p, "p" + (args.Count - 1), NpgsqlDbType.Unknown));
                    }
                    var name = CommandText.Replace("[", "").Replace("]", "").Replace("\"", "");
                    if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
                    command.CommandText = "SELECT * FROM \"" + name.ToLowerInvariant() + "\"(" + string.Join(", ", args) + ")";
                }
                else
                {
                    command.CommandText = TSql.ToPostgres(CommandText);
                    foreach (var p in parameters.Items) command.Parameters.Add(ToNpgsql(p, p.ParameterName, NpgsqlDbType.Citext));
                }

                var tables = new List<DataTable>();
                using (var reader = command.ExecuteReader())
                {
                    do tables.Add(Load(reader)); while (reader.NextResult());
                    reader.Close();
                    affected = reader.RecordsAffected;
                }
                if (CommandType == CommandType.StoredProcedure)
                {
                    foreach (DataColumn column in tables[0].Columns)
                    {
                        var p = OutputParameter(column.ColumnName);
                        if (p != null && tables[0].Rows.Count > 0) p.Value = ChangeType(tables[0].Rows[0][column], ClrType(p.DbType));
                    }
                    affected = Count(tables[0]);
                }
                return tables.ToArray();
            }
        }

        private DataTable Load(DbDataReader reader)
        {
            var table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var type = (ResultTypes == null ? null : ResultTypes(i, reader.GetName(i))) ?? reader.GetFieldType(i);
                table.Columns.Add(reader.GetName(i), type == typeof(DBNull) ? typeof(object) : type); // DBNull: a void function's column
            }
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = ChangeType(reader.GetValue(i), table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Strings go to queries as citext, so they compare case-insensitively with citext columns, as
        /// SQL Server does, and to functions as "unknown", so they take the function parameter's type,
        /// as SQL Server converts procedure arguments.
        /// </summary>
        private static NpgsqlParameter ToNpgsql(DbParameter p, string name, NpgsqlDbType stringType)
        {
            var value = p.Value ?? DBNull.Value;
            var result = new NpgsqlParameter(name, value) { Direction = ParameterDirection.Input };
            if (value is string || (value == DBNull.Value && (p.DbType == DbType.String || p.DbType == DbType.AnsiString
                || p.DbType == DbType.StringFixedLength || p.DbType == DbType.AnsiStringFixedLength)))
                result.NpgsqlDbType = stringType;
            else if (value == DBNull.Value)
                result.DbType = p.DbType;
            return result;
        }

        private static Type ClrType(DbType type)
        {
            switch (type)
            {
                case DbType.Boolean: return typeof(bool);
                case DbType.Int16: return typeof(short);
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.Decimal: return typeof(decimal);
                case DbType.Double: return typeof(double);
                case DbType.String: return typeof(string);
                case DbType.DateTime: case DbType.DateTime2: return typeof(DateTime);
                default: return null;
            }
        }

        private static object ChangeType(object value, Type type)
        {
            if (value == null || value == DBNull.Value || type == null || type.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>Holds any DbParameter (Npgsql's from CreateParameter, SqlParameter, EF's SqlClient ones).</summary>
        private sealed class ParameterList : DbParameterCollection
        {
            internal readonly List<DbParameter> Items = new List<DbParameter>();

            internal static bool SameName(string a, string b)
            {
                return string.Equals(a.TrimStart('@'), b.TrimStart('@'), StringComparison.OrdinalIgnoreCase);
            }

            public override int Count { get { return Items.Count; } }
            public override object SyncRoot { get { return Items; } }
            /// <summary>
            /// Any DbParameter is taken, whereas SqlParameterCollection accepts only SqlParameter
            /// objects and throws for others.
            /// </summary>
            public override int Add(object value) { Items.Add((DbParameter)value); return Items.Count - 1; }
            public override void AddRange(Array values) { foreach (var v in values) Add(v); }
            public override void Clear() { Items.Clear(); }
            public override bool Contains(object value) { return Items.Contains((DbParameter)value); }
            public override bool Contains(string value) { return IndexOf(value) >= 0; }
            public override void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
            public override IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
            protected override DbParameter GetParameter(int index) { return Items[index]; }
            protected override DbParameter GetParameter(string parameterName) { return Items[IndexOf(parameterName)]; }
            public override int IndexOf(object value) { return Items.IndexOf((DbParameter)value); }
            public override int IndexOf(string parameterName) { return Items.FindIndex(p => SameName(p.ParameterName, parameterName)); }
            public override void Insert(int index, object value) { Items.Insert(index, (DbParameter)value); }
            public override void Remove(object value) { Items.Remove((DbParameter)value); }
            public override void RemoveAt(int index) { Items.RemoveAt(index); }
            public override void RemoveAt(string parameterName) { Items.RemoveAt(IndexOf(parameterName)); }
            protected override void SetParameter(int index, DbParameter value) { Items[index] = value; }
            protected override void SetParameter(string parameterName, DbParameter value) { Items[IndexOf(parameterName)] = value; }
        }
    }
}
