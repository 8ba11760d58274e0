-- Part of the SQL Server stand-in (stubs/SqlServerStandIn): what EF's SQL Server SQL needs from the
-- database beyond the stand-in's text rewriting. T-SQL functions by their T-SQL names, bit columns
-- (PostgreSQL boolean) compared with 1/0, string + string, and citext for case-insensitive text.
CREATE EXTENSION IF NOT EXISTS citext;

CREATE OR REPLACE FUNCTION charindex(find text, within text) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$ SELECT strpos(lower(within), lower(find)) $$;

-- LEN ignores trailing blanks.
CREATE OR REPLACE FUNCTION len(s text) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(s)) $$;

CREATE OR REPLACE FUNCTION sysdatetime() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT localtimestamp $$;
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT localtimestamp $$;
CREATE OR REPLACE FUNCTION sysutcdatetime() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT now() AT TIME ZONE 'UTC' $$;
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT now() AT TIME ZONE 'UTC' $$;

-- The stand-in turns DATEPART (month, x) into datepart('month', x); likewise DATEADD, DATEDIFF.
CREATE OR REPLACE FUNCTION datepart(part text, d timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE part
    WHEN 'dayofyear' THEN date_part('doy', d)
    WHEN 'weekday' THEN date_part('dow', d) + 1
    WHEN 'millisecond' THEN floor(date_part('milliseconds', d))::integer % 1000
    ELSE floor(date_part(part, d)) END)::integer $$;

CREATE OR REPLACE FUNCTION dateadd(part text, n double precision, d timestamp) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS $$ SELECT d + n * ('1 ' || part)::interval $$;

-- Counts the part boundaries crossed from a to b, as DATEDIFF does.
CREATE OR REPLACE FUNCTION datediff(part text, a timestamp, b timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE part
    WHEN 'year' THEN date_part('year', b) - date_part('year', a)
    WHEN 'month' THEN (date_part('year', b) - date_part('year', a)) * 12 + date_part('month', b) - date_part('month', a)
    WHEN 'day' THEN b::date - a::date
    ELSE floor(date_part('epoch', date_trunc(part, b) - date_trunc(part, a))
      / date_part('epoch', ('1 ' || part)::interval)) END)::integer $$;

-- SQL Server bit columns are boolean here; EF compares them with 1 and 0.
CREATE OR REPLACE FUNCTION standin_bool_eq_int(boolean, integer) RETURNS boolean
  LANGUAGE sql IMMUTABLE AS $$ SELECT $1 = ($2 <> 0) $$;
CREATE OR REPLACE FUNCTION standin_int_eq_bool(integer, boolean) RETURNS boolean
  LANGUAGE sql IMMUTABLE AS $$ SELECT ($1 <> 0) = $2 $$;
CREATE OR REPLACE FUNCTION standin_bool_ne_int(boolean, integer) RETURNS boolean
  LANGUAGE sql IMMUTABLE AS $$ SELECT $1 <> ($2 <> 0) $$;
CREATE OR REPLACE FUNCTION standin_int_ne_bool(integer, boolean) RETURNS boolean
  LANGUAGE sql IMMUTABLE AS $$ SELECT ($1 <> 0) <> $2 $$;
DROP OPERATOR IF EXISTS = (boolean, integer);
DROP OPERATOR IF EXISTS = (integer, boolean);
DROP OPERATOR IF EXISTS <> (boolean, integer);
DROP OPERATOR IF EXISTS <> (integer, boolean);
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = standin_bool_eq_int, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = standin_int_eq_bool, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = standin_bool_ne_int, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = standin_int_ne_bool, COMMUTATOR = <>, NEGATOR = =);

-- T-SQL concatenates strings with +.
DROP OPERATOR IF EXISTS + (text, text);
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
