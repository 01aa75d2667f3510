-- Stand-in for Microsoft SQL Server: the T-SQL functions, operators and system views that
-- stubs/SqlServer needs in each PostgreSQL database. The listener runs this script in template1
-- (so new databases carry it) and in any database whose sys.prelude_version() is older.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS sys;
SET search_path = public, sys;
-- INSERT ... VALUES (1) into a bit (boolean) column.
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;

CREATE OR REPLACE FUNCTION sys.bool_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION sys.int_eq_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 = ($1 <> 0)';
CREATE OR REPLACE FUNCTION sys.bool_ne_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION sys.int_ne_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 <> ($1 <> 0)';
-- An nvarchar compared with an int: SQL Server converts the text to int (IN (10, 20) on a code column).
CREATE OR REPLACE FUNCTION sys.text_eq_int(citext, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text::integer = $2';
CREATE OR REPLACE FUNCTION sys.int_eq_text(integer, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::text::integer';
CREATE OR REPLACE FUNCTION sys.text_ne_int(citext, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text::integer <> $2';
CREATE OR REPLACE FUNCTION sys.int_ne_text(integer, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::text::integer';
CREATE OR REPLACE FUNCTION sys.ts_add(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION sys.ts_sub(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION sys.ts_add(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION sys.ts_sub(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
DO $$
DECLARE o record;
BEGIN
  FOR o IN SELECT * FROM (VALUES
      ('+', 'text', 'text', 'textcat', NULL),
      ('=', 'boolean', 'integer', 'sys.bool_eq_int', '='), ('=', 'integer', 'boolean', 'sys.int_eq_bool', '='),
      ('<>', 'boolean', 'integer', 'sys.bool_ne_int', '<>'), ('<>', 'integer', 'boolean', 'sys.int_ne_bool', '<>'),
      ('=', 'citext', 'integer', 'sys.text_eq_int', '='), ('=', 'integer', 'citext', 'sys.int_eq_text', '='),
      ('<>', 'citext', 'integer', 'sys.text_ne_int', '<>'), ('<>', 'integer', 'citext', 'sys.int_ne_text', '<>'),
      ('+', 'timestamp', 'integer', 'sys.ts_add', NULL), ('-', 'timestamp', 'integer', 'sys.ts_sub', NULL),
      ('+', 'timestamp', 'numeric', 'sys.ts_add', NULL), ('-', 'timestamp', 'numeric', 'sys.ts_sub', NULL))
      AS t(op, l, r, fn, com)
  LOOP
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = o.op AND oprnamespace = 'sys'::regnamespace
                   AND oprleft = o.l::regtype AND oprright = o.r::regtype
                   AND oprcode <> 0) THEN   -- a commutator's shell is filled in
      EXECUTE format('CREATE OPERATOR sys.%s (leftarg = %s, rightarg = %s, function = %s%s)', o.op, o.l, o.r, o.fn,
                     CASE WHEN o.com IS NULL THEN '' ELSE ', commutator = OPERATOR(sys.' || o.com || ')' END);
    END IF;
  END LOOP;
END $$;

-- Functions T-SQL has and PostgreSQL lacks or names otherwise.
CREATE OR REPLACE FUNCTION sys.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION sys.isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
CREATE OR REPLACE FUNCTION sys.getdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp(3)';
CREATE OR REPLACE FUNCTION sys.getutcdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS 'SELECT (statement_timestamp() AT TIME ZONE ''UTC'')::timestamp(3)';
CREATE OR REPLACE FUNCTION sys.sysdatetime() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';
-- Date arguments: a datetime, a day number counted from 1900-01-01, or a string.
CREATE OR REPLACE FUNCTION sys.dt(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION sys.dt(double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT timestamp ''1900-01-01'' + $1 * interval ''1 day''';
CREATE OR REPLACE FUNCTION sys.dt(text) RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT $1::timestamp';
CREATE OR REPLACE FUNCTION sys.datepart_name(text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
    WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy'
    WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'weekday'
    WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second'
    WHEN 'ms' THEN 'millisecond' ELSE lower($1) END $f$;
CREATE OR REPLACE FUNCTION sys.dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE sys.datepart_name($1)
    WHEN 'year' THEN $3 + trunc($2)::int * interval '1 year' WHEN 'quarter' THEN $3 + trunc($2)::int * interval '3 month'
    WHEN 'month' THEN $3 + trunc($2)::int * interval '1 month' WHEN 'week' THEN $3 + trunc($2)::int * interval '7 day'
    WHEN 'hour' THEN $3 + trunc($2)::int * interval '1 hour' WHEN 'minute' THEN $3 + trunc($2)::int * interval '1 minute'
    WHEN 'second' THEN $3 + trunc($2)::int * interval '1 second' WHEN 'millisecond' THEN $3 + trunc($2)::int * interval '1 millisecond'
    ELSE $3 + trunc($2)::int * interval '1 day' END $f$;
CREATE OR REPLACE FUNCTION sys.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT (CASE sys.datepart_name($1)
    WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'quarter' THEN (extract(year FROM $3) * 4 + extract(quarter FROM $3)) - (extract(year FROM $2) * 4 + extract(quarter FROM $2))
    WHEN 'month' THEN (extract(year FROM $3) * 12 + extract(month FROM $3)) - (extract(year FROM $2) * 12 + extract(month FROM $2))
    WHEN 'week' THEN ((date_trunc('day', $3)::date - extract(dow FROM $3)::int) - (date_trunc('day', $2)::date - extract(dow FROM $2)::int)) / 7
    WHEN 'hour' THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
    WHEN 'minute' THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
    WHEN 'millisecond' THEN extract(epoch FROM $3 - $2) * 1000
    ELSE $3::date - $2::date END)::integer $f$;
CREATE OR REPLACE FUNCTION sys.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE sys.datepart_name($1) WHEN 'weekday' THEN extract(dow FROM $2)::int + 1
    WHEN 'millisecond' THEN (extract(milliseconds FROM $2)::int % 1000)
    WHEN 'second' THEN floor(extract(second FROM $2))::int
    ELSE date_part(sys.datepart_name($1), $2)::int END $f$;
CREATE OR REPLACE FUNCTION sys.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::int';
CREATE OR REPLACE FUNCTION sys.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::int';
CREATE OR REPLACE FUNCTION sys.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::int';
CREATE OR REPLACE FUNCTION sys.eomonth(timestamp) RETURNS date LANGUAGE sql IMMUTABLE AS 'SELECT (date_trunc(''month'', $1) + interval ''1 month'' - interval ''1 day'')::date';
-- CONVERT(<string type>, <datetime>, style)
CREATE OR REPLACE FUNCTION sys.convert_style(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE $2
    WHEN 1 THEN to_char($1, 'MM/DD/YY') WHEN 101 THEN to_char($1, 'MM/DD/YYYY')
    WHEN 2 THEN to_char($1, 'YY.MM.DD') WHEN 102 THEN to_char($1, 'YYYY.MM.DD')
    WHEN 3 THEN to_char($1, 'DD/MM/YY') WHEN 103 THEN to_char($1, 'DD/MM/YYYY')
    WHEN 4 THEN to_char($1, 'DD.MM.YY') WHEN 104 THEN to_char($1, 'DD.MM.YYYY')
    WHEN 5 THEN to_char($1, 'DD-MM-YY') WHEN 105 THEN to_char($1, 'DD-MM-YYYY')
    WHEN 6 THEN to_char($1, 'DD Mon YY') WHEN 106 THEN to_char($1, 'DD Mon YYYY')
    WHEN 7 THEN to_char($1, 'Mon DD, YY') WHEN 107 THEN to_char($1, 'Mon DD, YYYY')
    WHEN 8 THEN to_char($1, 'HH24:MI:SS') WHEN 108 THEN to_char($1, 'HH24:MI:SS')
    WHEN 10 THEN to_char($1, 'MM-DD-YY') WHEN 110 THEN to_char($1, 'MM-DD-YYYY')
    WHEN 11 THEN to_char($1, 'YY/MM/DD') WHEN 111 THEN to_char($1, 'YYYY/MM/DD')
    WHEN 12 THEN to_char($1, 'YYMMDD') WHEN 112 THEN to_char($1, 'YYYYMMDD')
    WHEN 20 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS') WHEN 120 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS')
    WHEN 21 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 121 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS')
    WHEN 23 THEN to_char($1, 'YYYY-MM-DD') WHEN 126 THEN to_char($1, 'YYYY-MM-DD"T"HH24:MI:SS.MS')
    ELSE trim(to_char($1, 'Mon DD YYYY FMHH12:MIAM')) END $f$;
CREATE OR REPLACE FUNCTION sys.convert_style(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION sys.convert_style(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION sys.convert_style(double precision, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION sys.convert_style(boolean, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::text';
CREATE OR REPLACE FUNCTION sys.convert_style(uuid, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT upper($1::text)';
-- CONVERT(datetime, <string>, style)
CREATE OR REPLACE FUNCTION sys.to_datetime(text, integer) RETURNS timestamp LANGUAGE sql STABLE AS $f$
  SELECT CASE WHEN $2 IN (3, 103, 4, 104, 5, 105) THEN to_timestamp($1, 'DD/MM/YYYY HH24:MI:SS')::timestamp
    WHEN $2 IN (1, 101, 10, 110) THEN to_timestamp($1, 'MM/DD/YYYY HH24:MI:SS')::timestamp
    ELSE $1::timestamp END $f$;
-- '' is 1900-01-01 as a datetime: the translator sends a '' value of INSERT/UPDATE as text, which this cast takes.
CREATE OR REPLACE FUNCTION sys.text_datetime(text) RETURNS timestamp LANGUAGE sql STABLE AS
  $f$SELECT CASE WHEN trim($1) = '' THEN timestamp '1900-01-01' ELSE timestamp_in(textout($1), 0, -1) END$f$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'text'::regtype AND casttarget = 'timestamp'::regtype) THEN
    CREATE CAST (text AS timestamp) WITH FUNCTION sys.text_datetime(text) AS ASSIGNMENT;
  END IF;
END $$;
-- CAST/CONVERT to an integer type cuts the fraction off.
CREATE OR REPLACE FUNCTION sys.tsql_int(numeric) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)::bigint';
CREATE OR REPLACE FUNCTION sys.tsql_int(double precision) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)::bigint';
CREATE OR REPLACE FUNCTION sys.tsql_int(bigint) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION sys.tsql_int(text) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT trim($1)::bigint';
CREATE OR REPLACE FUNCTION sys.tsql_int(boolean) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::bigint';
CREATE OR REPLACE FUNCTION sys.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1, '' ''))';
CREATE OR REPLACE FUNCTION sys.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION sys.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION sys.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE OR REPLACE FUNCTION sys.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN p = 0 THEN 0 ELSE p + s - 1 END
  FROM (SELECT greatest($3, 1) AS s) a, LATERAL (SELECT strpos(lower(substr($2, a.s)), lower($1)) AS p) b $f$;
CREATE OR REPLACE FUNCTION sys.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE OR REPLACE FUNCTION sys.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION sys.stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing coalesce($4, '''') from $2 for $3)';
CREATE OR REPLACE FUNCTION sys.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT lpad(round($1::numeric, $3)::text, $2)';
CREATE OR REPLACE FUNCTION sys.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)\s*$' THEN 1 ELSE 0 END$f$;
CREATE OR REPLACE FUNCTION sys.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION sys.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE OR REPLACE FUNCTION sys.quotename(text, text DEFAULT '[') RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $2 IN ('[', ']') THEN '[' || replace($1, ']', ']]') || ']' WHEN $2 IN ('"', '''') THEN $2 || replace($1, $2, $2 || $2) || $2 END $f$;
CREATE OR REPLACE FUNCTION sys.square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1 * $1';
CREATE OR REPLACE FUNCTION sys.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
CREATE OR REPLACE FUNCTION sys.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS $f$
BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $f$;

-- Names: T-SQL objects keep the case they were created with in the comment "Name|type".
CREATE OR REPLACE FUNCTION sys.orig_name(text, name) RETURNS text LANGUAGE sql STABLE AS
  'SELECT coalesce(nullif(split_part($1, ''|'', 1), ''''), $2::text)';
CREATE OR REPLACE FUNCTION sys.tsql_type(text, oid, integer) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT coalesce(nullif(lower(regexp_replace(split_part($1, '|', 2), '\s*\(.*$', '')), ''),
    CASE $2 WHEN 'bool'::regtype THEN 'bit' WHEN 'int2'::regtype THEN 'smallint' WHEN 'int4'::regtype THEN 'int'
      WHEN 'int8'::regtype THEN 'bigint' WHEN 'numeric'::regtype THEN 'numeric' WHEN 'float8'::regtype THEN 'float'
      WHEN 'float4'::regtype THEN 'real' WHEN 'timestamp'::regtype THEN 'datetime' WHEN 'date'::regtype THEN 'date'
      WHEN 'bytea'::regtype THEN 'varbinary' WHEN 'uuid'::regtype THEN 'uniqueidentifier' ELSE 'nvarchar' END) $f$;
-- Length in characters from "nvarchar(50)", -1 for max/ntext, NULL for other types.
CREATE OR REPLACE FUNCTION sys.tsql_length(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN split_part($1, '|', 2) ~* '\(\s*max\s*\)' OR split_part($1, '|', 2) ~* '^\s*(ntext|text|image)' THEN -1
    WHEN split_part($1, '|', 2) ~* '^\s*(n?var)?n?char' THEN coalesce(substring(split_part($1, '|', 2) from '\(\s*(\d+)')::int, 1)
    WHEN $1 IS NULL OR split_part($1, '|', 2) = '' THEN NULL ELSE NULL END $f$;

CREATE OR REPLACE FUNCTION sys.object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $f$
  WITH n AS (SELECT lower(regexp_replace(regexp_replace($1, '[\[\]"]', '', 'g'), '^.*\.', '')) AS obj,
                    $1 ~* '^\s*\[?tempdb\]?\.' OR regexp_replace($1, '^.*\.', '') ~ '^\[?#' AS tmp)
  SELECT coalesce(
    (SELECT c.oid::int FROM pg_class c, n WHERE c.relname = n.obj AND c.relkind IN ('r', 'v', 'p')
       AND c.relnamespace = CASE WHEN n.tmp THEN pg_my_temp_schema() ELSE 'public'::regnamespace END),
    (SELECT min(p.oid)::int FROM pg_proc p, n WHERE p.proname = n.obj AND p.pronamespace = 'public'::regnamespace AND NOT n.tmp)) $f$;
CREATE OR REPLACE FUNCTION sys.object_name(integer) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT coalesce((SELECT sys.orig_name(obj_description(c.oid, 'pg_class'), c.relname) FROM pg_class c WHERE c.oid = $1::oid),
                  (SELECT p.proname::text FROM pg_proc p WHERE p.oid = $1::oid)) $f$;
CREATE OR REPLACE FUNCTION sys.schema_id(text DEFAULT 'dbo') RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT oid::int FROM pg_namespace WHERE nspname = CASE WHEN lower($1) = 'dbo' THEN 'public' ELSE lower($1) END $f$;
CREATE OR REPLACE FUNCTION sys.schema_name(integer DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT CASE WHEN $1 IS NULL OR $1 = 'public'::regnamespace::oid::int THEN 'dbo'
    ELSE (SELECT nspname::text FROM pg_namespace WHERE oid = $1::oid) END $f$;
CREATE OR REPLACE FUNCTION sys.db_id(text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT oid::int FROM pg_database WHERE datname = coalesce(lower($1), current_database()) $f$;
CREATE OR REPLACE FUNCTION sys.db_name(integer DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT coalesce(shobj_description(oid, 'pg_database'), datname::text) FROM pg_database
  WHERE oid = coalesce($1::oid, (SELECT oid FROM pg_database WHERE datname = current_database())) $f$;
CREATE OR REPLACE FUNCTION sys.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT CASE lower($1) WHEN 'engineedition' THEN '3' WHEN 'productversion' THEN current_setting('server_version')
    WHEN 'edition' THEN 'PostgreSQL ' || current_setting('server_version') WHEN 'collation' THEN 'Latin1_General_CI_AS'
    WHEN 'servername' THEN 'localhost' WHEN 'machinename' THEN 'localhost' WHEN 'isintegratedsecurityonly' THEN '0'
    WHEN 'instancedefaultdatapath' THEN current_setting('data_directory') || '/'
    ELSE NULL END $f$;
CREATE OR REPLACE FUNCTION sys.databasepropertyex(text, text) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT CASE lower($2) WHEN 'collation' THEN 'Latin1_General_CI_AS' WHEN 'status' THEN 'ONLINE'
    WHEN 'recovery' THEN 'SIMPLE' WHEN 'updateability' THEN 'READ_WRITE' WHEN 'useraccess' THEN CASE WHEN datallowconn THEN 'MULTI_USER' ELSE 'SINGLE_USER' END ELSE NULL END
  FROM pg_database WHERE datname = lower($1) $f$;
-- application_name of a stand-in session is "tds|host|login|program".
CREATE OR REPLACE FUNCTION sys.kill(integer) RETURNS void LANGUAGE plpgsql AS $f$
BEGIN
  IF $1 = pg_backend_pid() THEN RAISE EXCEPTION 'Cannot use KILL to kill your own process.' USING HINT = 'tsql:6104'; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_stat_activity WHERE pid = $1 AND backend_type = 'client backend') THEN
    RAISE EXCEPTION 'Process ID % is not an active process ID.', $1 USING HINT = 'tsql:6106';
  END IF;
  PERFORM pg_terminate_backend($1);
END $f$;

-- System views.
CREATE OR REPLACE VIEW sys.schemas AS
  SELECT CASE WHEN nspname = 'public' THEN 'dbo' ELSE nspname::text END::citext AS name, oid::int AS schema_id, 1 AS principal_id
  FROM pg_namespace WHERE nspname NOT LIKE 'pg\_%' AND nspname <> 'information_schema';
CREATE OR REPLACE VIEW sys.objects AS
  SELECT sys.orig_name(obj_description(c.oid, 'pg_class'), c.relname)::citext AS name, c.oid::int AS object_id,
    NULL::int AS principal_id, c.relnamespace::int AS schema_id, 0 AS parent_object_id,
    (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type,
    (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END)::citext AS type_desc,
    sys.getdate() AS create_date, sys.getdate() AS modify_date, false AS is_ms_shipped
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v', 'p')
  UNION ALL
  SELECT p.proname::citext, p.oid::int, NULL, p.pronamespace::int, 0,
    (CASE WHEN p.proretset THEN 'TF' WHEN p.prokind = 'p' THEN 'P' ELSE 'FN' END)::citext,
    (CASE WHEN p.proretset THEN 'SQL_TABLE_VALUED_FUNCTION' WHEN p.prokind = 'p' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_SCALAR_FUNCTION' END)::citext,
    sys.getdate(), sys.getdate(), false
  FROM pg_proc p WHERE p.pronamespace = 'public'::regnamespace
  UNION ALL
  SELECT k.conname::citext, k.oid::int, NULL, k.connamespace::int, k.conrelid::int,
    (CASE k.contype WHEN 'p' THEN 'PK' WHEN 'u' THEN 'UQ' WHEN 'f' THEN 'F' ELSE 'C' END)::citext,
    (CASE k.contype WHEN 'p' THEN 'PRIMARY_KEY_CONSTRAINT' WHEN 'u' THEN 'UNIQUE_CONSTRAINT' WHEN 'f' THEN 'FOREIGN_KEY_CONSTRAINT' ELSE 'CHECK_CONSTRAINT' END)::citext,
    sys.getdate(), sys.getdate(), false
  FROM pg_constraint k WHERE k.connamespace = 'public'::regnamespace AND k.contype IN ('p', 'u', 'f', 'c');
CREATE OR REPLACE VIEW sys.sysobjects AS
  SELECT name, object_id AS id, (CASE type WHEN 'U' THEN 'U ' ELSE type END)::citext AS xtype,
    type, 1 AS uid, parent_object_id AS parent_obj, create_date AS crdate FROM sys.objects;
CREATE OR REPLACE VIEW sys.tables AS
  SELECT name, object_id, principal_id, schema_id, parent_object_id, type, type_desc, create_date, modify_date,
    is_ms_shipped, false AS is_replicated FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.views AS
  SELECT name, object_id, schema_id, type, type_desc, create_date, modify_date FROM sys.objects WHERE type = 'V';
-- The session's own #temp tables, named the way tempdb pads them.
CREATE OR REPLACE VIEW sys.temp_tables AS
  SELECT (sys.orig_name(obj_description(c.oid, 'pg_class'), c.relname) || repeat('_', greatest(116 - length(c.relname), 1))
          || lpad(upper(to_hex(c.oid::bigint)), 12, '0'))::citext AS name,
    c.oid::int AS object_id, c.relnamespace::int AS schema_id, 'U'::citext AS type, 'USER_TABLE'::citext AS type_desc,
    sys.getdate() AS create_date, false AS is_ms_shipped
  FROM pg_class c WHERE c.relnamespace = pg_my_temp_schema() AND c.relkind = 'r';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::int AS object_id, sys.orig_name(col_description(a.attrelid, a.attnum), a.attname)::citext AS name,
    a.attnum::int AS column_id, a.atttypid::int AS system_type_id, a.atttypid::int AS user_type_id,
    (CASE WHEN a.attlen > 0 THEN a.attlen ELSE coalesce(nullif(sys.tsql_length(col_description(a.attrelid, a.attnum)), -1) * 2, -1) END)::smallint AS max_length,
    (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN ((a.atttypmod - 4) >> 16) ELSE 0 END)::smallint AS precision,
    (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN ((a.atttypmod - 4) & 65535) ELSE 0 END)::smallint AS scale,
    (CASE WHEN a.atttypid IN ('citext'::regtype, 'text'::regtype, 'varchar'::regtype) THEN 'Latin1_General_CI_AS' END)::citext AS collation_name,
    NOT a.attnotnull AS is_nullable, a.attidentity <> '' AS is_identity, false AS is_computed
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
  WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v', 'p');
CREATE OR REPLACE VIEW sys.databases AS
  SELECT coalesce(shobj_description(d.oid, 'pg_database'), d.datname::text)::citext AS name, d.oid::int AS database_id,
    NULL::int AS source_database_id, sys.getdate() AS create_date, 150 AS compatibility_level,
    'Latin1_General_CI_AS'::citext AS collation_name, 0 AS state, 'ONLINE'::citext AS state_desc,
    'SIMPLE'::citext AS recovery_model_desc, false AS is_read_only
  FROM pg_database d WHERE NOT d.datistemplate AND d.datname <> 'postgres';
-- PostgreSQL keeps a database as a folder; it is shown in SQL Server's form.
CREATE OR REPLACE VIEW sys.master_files AS
  SELECT d.oid::int AS database_id, 1 AS file_id, 0 AS type, 'ROWS'::citext AS type_desc,
    coalesce(shobj_description(d.oid, 'pg_database'), d.datname::text)::citext AS name,
    replace(current_setting('data_directory') || '/base/' || d.oid || '/' || coalesce(shobj_description(d.oid, 'pg_database'), d.datname::text) || '.mdf', '/', '\')::citext AS physical_name,
    (pg_database_size(d.oid) / 8192)::int AS size, 'ONLINE'::citext AS state_desc
  FROM pg_database d WHERE NOT d.datistemplate AND d.datname <> 'postgres';
CREATE OR REPLACE VIEW sys.sysdatabases AS
  SELECT name, database_id AS dbid, create_date AS crdate, 150 AS cmptlevel,
    (SELECT physical_name FROM sys.master_files f WHERE f.database_id = d.database_id) AS filename
  FROM sys.databases d;
CREATE OR REPLACE VIEW sys.dm_exec_sessions AS
  SELECT a.pid AS session_id,
    to_timestamp(floor(extract(epoch FROM a.backend_start) * 100) / 100)::timestamp(3) AS login_time,
    split_part(a.application_name, '|', 2)::citext AS host_name, split_part(a.application_name, '|', 4)::citext AS program_name,
    coalesce(nullif(split_part(a.application_name, '|', 3), ''), a.usename::text)::citext AS login_name,
    (CASE WHEN a.state = 'active' THEN 'running' ELSE 'sleeping' END)::citext AS status,
    a.datid::int AS database_id, true AS is_user_process
  FROM pg_stat_activity a WHERE a.backend_type = 'client backend' AND a.application_name LIKE 'tds|%';
CREATE OR REPLACE VIEW sys.configurations AS
  SELECT 0 AS configuration_id, name::citext, setting::citext AS value, min_val::citext AS minimum, max_val::citext AS maximum,
    setting::citext AS value_in_use, short_desc::citext AS description
  FROM pg_settings;
CREATE OR REPLACE FUNCTION sys.sp_who() RETURNS TABLE (spid integer, ecid integer, status citext, loginame citext,
  hostname citext, blk citext, dbname citext, cmd citext, request_id integer) LANGUAGE sql STABLE AS $f$
  SELECT s.session_id, 0, s.status, s.login_name, s.host_name,
    coalesce((SELECT b::text FROM unnest(pg_blocking_pids(s.session_id)) b LIMIT 1), '0')::citext,
    (SELECT name FROM sys.databases d WHERE d.database_id = s.database_id),
    (CASE WHEN s.status = 'running' THEN 'SELECT' ELSE 'AWAITING COMMAND' END)::citext, 0
  FROM sys.dm_exec_sessions s $f$;
CREATE OR REPLACE VIEW sys.information_schema_tables AS
  SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, o.name AS table_name,
    (CASE o.type WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM sys.objects o WHERE o.type IN ('U', 'V');
CREATE OR REPLACE VIEW sys.information_schema_columns AS
  SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema,
    sys.orig_name(obj_description(c.oid, 'pg_class'), c.relname)::citext AS table_name,
    sys.orig_name(col_description(a.attrelid, a.attnum), a.attname)::citext AS column_name,
    a.attnum::int AS ordinal_position, pg_get_expr(d.adbin, d.adrelid)::citext AS column_default,
    (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable,
    sys.tsql_type(col_description(a.attrelid, a.attnum), a.atttypid, a.atttypmod)::citext AS data_type,
    sys.tsql_length(col_description(a.attrelid, a.attnum)) AS character_maximum_length,
    (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN ((a.atttypmod - 4) >> 16)
      WHEN a.atttypid = 'int4'::regtype THEN 10 WHEN a.atttypid = 'int2'::regtype THEN 5 WHEN a.atttypid = 'int8'::regtype THEN 19
      WHEN a.atttypid = 'float8'::regtype THEN 53 END)::smallint AS numeric_precision,
    (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN ((a.atttypmod - 4) & 65535)
      WHEN a.atttypid IN ('int2'::regtype, 'int4'::regtype, 'int8'::regtype) THEN 0 END)::int AS numeric_scale,
    (CASE WHEN a.atttypid = 'timestamp'::regtype THEN 3 WHEN a.atttypid = 'date'::regtype THEN 0 END)::smallint AS datetime_precision,
    (CASE WHEN a.atttypid IN ('citext'::regtype, 'text'::regtype) THEN 'Latin1_General_CI_AS' END)::citext AS collation_name
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v', 'p');

CREATE OR REPLACE FUNCTION sys.prelude_version() RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 6';
