-- Stand-in for SQL Server holding the SYRARO database: the SYRARO tables and stored procedures in PostgreSQL (schema
-- dbo), plus the objects that give the tool's T-SQL SQL Server's functions, operators and result types. Sessions run
-- with search_path = dbo, pg_catalog so that these objects come before the built-in ones.
CREATE SCHEMA dbo;
CREATE SCHEMA sys;
SET search_path = dbo, pg_catalog;

-- T-SQL tinyint: the endpoint announces a smallint result column named like a column of this domain as tinyint.
CREATE DOMAIN tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255);

CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp(3)';

CREATE FUNCTION datepart_unit(part text) RETURNS text LANGUAGE plpgsql IMMUTABLE STRICT AS $$
BEGIN
  CASE lower(part)
    WHEN 'year', 'yy', 'yyyy' THEN RETURN 'year';
    WHEN 'quarter', 'qq', 'q' THEN RETURN 'quarter';
    WHEN 'month', 'mm', 'm' THEN RETURN 'month';
    WHEN 'week', 'wk', 'ww' THEN RETURN 'week';
    WHEN 'day', 'dd', 'd', 'dayofyear', 'dy', 'y', 'weekday', 'dw', 'w' THEN RETURN 'day';
    WHEN 'hour', 'hh' THEN RETURN 'hour';
    WHEN 'minute', 'mi', 'n' THEN RETURN 'minute';
    WHEN 'second', 'ss', 's' THEN RETURN 'second';
    WHEN 'millisecond', 'ms' THEN RETURN 'milliseconds';
    ELSE RAISE EXCEPTION '''%'' is not a recognized datepart option.', part;
  END CASE;
END $$;

CREATE FUNCTION dateadd(part text, n integer, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT d + CASE u WHEN 'quarter' THEN n * interval '3 months' ELSE n * ('1 ' || u)::interval END
  FROM dbo.datepart_unit(part) u $$;

-- DATEDIFF counts the boundaries of the unit crossed between a and b, as SQL Server does (weeks start on Sunday).
CREATE FUNCTION datediff(part text, a timestamp, b timestamp) RETURNS integer LANGUAGE plpgsql IMMUTABLE STRICT AS $$
DECLARE u text := dbo.datepart_unit(part);
BEGIN
  RETURN CASE u
    WHEN 'year' THEN extract(year FROM b) - extract(year FROM a)
    WHEN 'quarter' THEN (extract(year FROM b) - extract(year FROM a)) * 4 + extract(quarter FROM b) - extract(quarter FROM a)
    WHEN 'month' THEN (extract(year FROM b) - extract(year FROM a)) * 12 + extract(month FROM b) - extract(month FROM a)
    WHEN 'week' THEN ((b::date - extract(dow FROM b)::int) - (a::date - extract(dow FROM a)::int)) / 7
    WHEN 'day' THEN b::date - a::date
    ELSE extract(epoch FROM date_trunc(u, b) - date_trunc(u, a))
         / CASE u WHEN 'hour' THEN 3600 WHEN 'minute' THEN 60 WHEN 'second' THEN 1 ELSE 0.001 END
  END;
END $$;

CREATE FUNCTION isnull(a anycompatible, b anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(a, b)';
CREATE FUNCTION isnull(a boolean, b integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(a, b <> 0)';
CREATE FUNCTION len(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$SELECT length(rtrim(s, ' '))$$;
CREATE FUNCTION charindex(needle text, haystack text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN needle = '' THEN 0 ELSE strpos(haystack, needle) END$$;

-- string + string; bit compared with an integer
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat);
CREATE FUNCTION bit_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::integer = $2';
CREATE FUNCTION bit_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::integer';
CREATE FUNCTION bit_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::integer <> $2';
CREATE FUNCTION bit_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::integer';
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_eq);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = bit_eq);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_ne);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = bit_ne);

-- COUNT and SUM of small integers return int, as in SQL Server (overflow raises an error)
CREATE FUNCTION to_int(bigint) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::integer';
CREATE AGGREGATE count(*) (SFUNC = int8inc, STYPE = bigint, FINALFUNC = to_int, INITCOND = '0');
CREATE AGGREGATE count("any") (SFUNC = int8inc_any, STYPE = bigint, FINALFUNC = to_int, INITCOND = '0');
CREATE AGGREGATE sum(smallint) (SFUNC = int2_sum, STYPE = bigint, FINALFUNC = to_int);
CREATE AGGREGATE sum(integer) (SFUNC = int4_sum, STYPE = bigint, FINALFUNC = to_int);
CREATE AGGREGATE sum(bigint) (SFUNC = int8pl, STYPE = bigint);

CREATE FUNCTION serverproperty(name text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower(name) WHEN 'edition' THEN 'Express Edition' WHEN 'productversion' THEN '10.50.6000.34'
    WHEN 'productlevel' THEN 'SP3' WHEN 'engineedition' THEN '4' END $$;

-- one data file (its size in 8 KB pages; SQL Server Express caps it at 10 GB) and one log file
CREATE VIEW sys.database_files AS
  SELECT 1 AS file_id, 0::smallint AS type, 'ROWS'::varchar(60) AS type_desc, 'SYRARO'::varchar(128) AS name,
         (pg_database_size(current_database()) / 8192)::integer AS size, 1310720 AS max_size
  UNION ALL
  SELECT 2, 1::smallint, 'LOG', 'SYRARO_log', 128, 268435456;

-- Node and repeater ids as 4 upper-case hex digits (more when needed), as the packets' RawData carries them.
CREATE FUNCTION udf_IntToHex(v integer) RETURNS varchar LANGUAGE sql IMMUTABLE AS
  $$SELECT upper(CASE WHEN v BETWEEN 0 AND 65535 THEN lpad(to_hex(v), 4, '0') ELSE to_hex(v) END)$$;

-- The SYRARO tables
CREATE TABLE WPT_SiteSettings (ID integer NOT NULL, SiteName varchar(100), LastUploadedTime timestamp(3));
CREATE TABLE WPT_SysConfig (ConfigName varchar(50) PRIMARY KEY, ConfigValue varchar(255));
CREATE TABLE WPT_Hub (ID integer NOT NULL, NetworkID smallint PRIMARY KEY, Location varchar(100),
  CreatedDate timestamp(3) NOT NULL DEFAULT localtimestamp(3));
CREATE TABLE WPT_Nodes (ID integer NOT NULL, NetworkID smallint NOT NULL, NodeName varchar(50), Location varchar(100),
  IsDeadband boolean NOT NULL DEFAULT false, DefectiveNodeFlag boolean NOT NULL DEFAULT false, WPTSWVersion smallint,
  CreatedDate timestamp(3) NOT NULL DEFAULT localtimestamp(3), PRIMARY KEY (ID, NetworkID));
CREATE TABLE WPT_Repeaters (ID integer NOT NULL, NetworkID smallint NOT NULL, Location varchar(100),
  DefectiveRepeaterFlag boolean NOT NULL DEFAULT false, CreatedDate timestamp(3) NOT NULL DEFAULT localtimestamp(3),
  PRIMARY KEY (ID, NetworkID));
CREATE TABLE WPT_FwdChannelRawData (ID serial PRIMARY KEY, RawData varchar(200) NOT NULL, CreatedTime timestamp(3) NOT NULL);
CREATE TABLE WPT_FCRDataHistory (ID integer PRIMARY KEY, RawData varchar(200) NOT NULL, CreatedTime timestamp(3) NOT NULL);
CREATE TABLE WPT_FwdChannelData (ID serial PRIMARY KEY, RawDataID integer, NetworkID smallint NOT NULL,
  HopCount smallint, MessageType smallint, SequenceNumber smallint, OrginatorID integer NOT NULL,
  AmbientTemp decimal(5,1), SetTemp tinyint, Pressure decimal(5,2), DeadbandSpan tinyint, OccState tinyint,
  BatteryStatus smallint, PrimaryPathNA smallint, SecondaryPathNA smallint, ManualSetPointFlag smallint,
  OverrideHours smallint, OverrideFlag tinyint, RoutingInfo varchar(100), ProcessStatusID integer,
  DiagnosedTime timestamp(3), CreatedTime timestamp(3) NOT NULL);
CREATE TABLE WPT_FCDHistory (ID integer PRIMARY KEY, NetworkID smallint NOT NULL, OrginatorID integer NOT NULL,
  AmbientTemp decimal(5,1), SetTemp tinyint, Pressure decimal(5,2), RoutingInfo varchar(100), CreatedTime timestamp(3) NOT NULL);
CREATE TABLE WPT_FCDNetworkStatus (ID serial PRIMARY KEY, OrginatorID integer NOT NULL, NetworkID smallint NOT NULL,
  CreatedTime timestamp(3) NOT NULL);
CREATE TABLE WPT_NodeCurrentSetpoint (NodeID integer NOT NULL, NetworkID smallint NOT NULL, OccState tinyint NOT NULL,
  SetPointTemperature tinyint, CreatedTime timestamp(3) NOT NULL DEFAULT localtimestamp(3), PRIMARY KEY (NodeID, NetworkID, OccState));
CREATE TABLE WPT_BwdChannelData (ID serial PRIMARY KEY, NodeID integer NOT NULL, NetworkID smallint NOT NULL,
  RawData varchar(200), AckRcvd boolean NOT NULL DEFAULT false, CreatedTime timestamp(3) NOT NULL);
CREATE TABLE tmpWPT_NodeMonitor (NodeID integer NOT NULL, NetworkID smallint NOT NULL, LastSeenTime timestamp(3),
  Status varchar(20));

-- Stored procedures. The endpoint runs an RPC by name as SELECT * FROM dbo.<name>(<param> => value, ...): a SETOF
-- refcursor result is sent as one result set per cursor, a column named rowcount as the rows affected.
CREATE FUNCTION usp_AddSiteSettings(p_SiteID integer, OUT rowcount integer) LANGUAGE plpgsql AS $$
BEGIN
  UPDATE WPT_SiteSettings SET ID = p_SiteID;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  IF rowcount = 0 THEN
    INSERT INTO WPT_SiteSettings (ID, SiteName) VALUES (p_SiteID, 'Default Site');
    rowcount := 1;
  END IF;
END $$;

-- The data for the central server: everything new since the last upload, in the order DBComponent names the tables.
CREATE FUNCTION usp_GetDataForServerUpload() RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
  since timestamp := (SELECT coalesce(max(LastUploadedTime), '1900-01-01') FROM WPT_SiteSettings);
  c1 refcursor; c2 refcursor; c3 refcursor; c4 refcursor; c5 refcursor;
  c6 refcursor; c7 refcursor; c8 refcursor; c9 refcursor; c10 refcursor;
BEGIN
  OPEN c1 FOR SELECT * FROM WPT_SiteSettings;                                     RETURN NEXT c1;
  OPEN c2 FOR SELECT * FROM WPT_Nodes ORDER BY ID, NetworkID;                     RETURN NEXT c2;
  OPEN c3 FOR SELECT * FROM WPT_FwdChannelData WHERE CreatedTime > since ORDER BY ID;   RETURN NEXT c3;
  OPEN c4 FOR SELECT * FROM WPT_BwdChannelData WHERE CreatedTime > since ORDER BY ID;   RETURN NEXT c4;
  OPEN c5 FOR SELECT * FROM WPT_NodeCurrentSetpoint;                              RETURN NEXT c5;
  OPEN c6 FOR SELECT * FROM tmpWPT_NodeMonitor;                                   RETURN NEXT c6;
  OPEN c7 FOR SELECT getdate() AS LastUploadedDate;                               RETURN NEXT c7;
  OPEN c8 FOR SELECT * FROM WPT_FwdChannelRawData WHERE CreatedTime > since ORDER BY ID; RETURN NEXT c8;
  OPEN c9 FOR SELECT * FROM WPT_Repeaters ORDER BY ID, NetworkID;                 RETURN NEXT c9;
  OPEN c10 FOR SELECT * FROM WPT_FCDNetworkStatus WHERE CreatedTime > since ORDER BY ID; RETURN NEXT c10;
END $$;
