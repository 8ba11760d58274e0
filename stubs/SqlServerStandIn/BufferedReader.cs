// Part of the SQL Server stand-in: a reader over results already read whole (see StandInCommand),
// which reports the rows affected that SQL Server would (EF's ExecuteFunction returns that number).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    internal sealed class BufferedReader : DbDataReader
    {
        private readonly DataTableReader rows;
        private readonly int affected;

        public BufferedReader(DataTableReader rows, int affected)
        {
            this.rows = rows;
            this.affected = affected;
        }

        /// <summary>
        /// The count is fixed when the reader is built, so it can be read before any row, while
        /// SqlDataReader sets it only once all rows are read and the reader is closed.
        /// </summary>
        public override int RecordsAffected { get { return affected; } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return rows.FieldCount; } }
        public override bool HasRows { get { return rows.HasRows; } }
        public override bool IsClosed { get { return rows.IsClosed; } }
        public override object this[int ordinal] { get { return rows[ordinal]; } }
        public override object this[string name] { get { return rows[name]; } }
        public override void Close() { rows.Close(); }
        public override DataTable GetSchemaTable() { return rows.GetSchemaTable(); }
        public override bool NextResult() { return rows.NextResult(); }
        public override bool Read() { return rows.Read(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int ordinal) { return rows.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rows.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return rows.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rows.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) { return rows.GetBytes(ordinal, offset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rows.GetChar(ordinal); }
        public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) { return rows.GetChars(ordinal, offset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return rows.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rows.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rows.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return rows.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rows.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rows.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rows.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return rows.GetString(ordinal); }
    }
}
