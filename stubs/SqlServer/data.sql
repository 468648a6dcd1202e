-- Stand-in for SQL Server holding the SYRARO database: a small sample SYRARO site. One HUSB (id 01, network 1),
-- RWAL repeaters 12-18 in a chain towards the HUSB plus an unknown RWAL 22, WPT nodes 0101-0107 plus an unknown 01A0;
-- packets every 15 minutes over the day before loading. What the tool's items find in it:
--   WPT tally   OK 0101 0102 0103(x2) 0106 0107, Offline 0104, Stranded 0105, Non-commissioned 01A0
--   RWAL tally  OK 12 13 14 17 18, Offline 15, Stranded 16, Non-commissioned 22 (shares its last digit with 12)
--   duplicates  WPT 0103 registered and heard in networks 1 and 2 (twice the packets); RWAL 13 twice the packets
--   high hop    RWAL 17 six hops, 22 five (warning), 18 seven (error)
--   failed      WPT 0104 and RWAL 17 every 30 minutes, WPT 0106 misses every 8th packet
--   weak RSSI   link 0106-13 weak, link 0107-14 fluctuating
--   firmware    RWAL 05.85 (18: 05.86), WPT versions 35/36/38
--   HVAC        0106 (conventional) and 0102 (deadband) out of calibration, 0101 calibrated
SET search_path = dbo, pg_catalog;

-- a packet as RawData: 32 upper-case hex bytes separated by spaces
CREATE FUNCTION pg_temp.pkt(b integer[]) RETURNS varchar LANGUAGE sql AS $$
  SELECT string_agg(upper(lpad(to_hex(x), 2, '0')), ' ' ORDER BY i)
  FROM unnest(b || array_fill(0, ARRAY[32 - cardinality(b)])) WITH ORDINALITY u(x, i) $$;

-- kind 8 = WPT node, 25 (0x19) = RWAL; route = (hop, rssi) pairs towards the HUSB; alt = second rssi of the first
-- link, used on every other packet; every/skip/shift_s = interval in minutes, every skip-th packet lost, time shift
CREATE TEMP TABLE dev (kind int, net int, id int, fw int, fw2 int, every int, skip int, shift_s int, route int[], alt int);
INSERT INTO dev VALUES
  (8, 1, x'0101'::int, x'24'::int, NULL, 15, 0, 20,  ARRAY[x'12'::int, 20, x'01'::int, 22], NULL),
  (8, 1, x'0102'::int, x'26'::int, NULL, 15, 0, 40,  ARRAY[x'01'::int, 21], NULL),
  (8, 1, x'0103'::int, x'24'::int, NULL, 15, 0, 60,  ARRAY[x'01'::int, 18], NULL),
  (8, 2, x'0103'::int, x'24'::int, NULL, 15, 0, 510, ARRAY[x'01'::int, 17], NULL),
  (8, 1, x'0104'::int, x'23'::int, NULL, 30, 0, 80,  ARRAY[x'13'::int, 16, x'12'::int, 18, x'01'::int, 22], NULL),
  (8, 1, x'0106'::int, x'24'::int, NULL, 15, 8, 100, ARRAY[x'13'::int, 5, x'12'::int, 18, x'01'::int, 22], NULL),
  (8, 1, x'0107'::int, x'26'::int, NULL, 15, 0, 120, ARRAY[x'14'::int, 5, x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], 20),
  (8, 1, x'01A0'::int, x'26'::int, NULL, 15, 0, 140, ARRAY[x'01'::int, 20], NULL),
  (25, 1, x'12'::int, 5, x'85'::int, 15, 0, 5,   ARRAY[x'01'::int, 22], NULL),
  (25, 1, x'13'::int, 5, x'85'::int, 15, 0, 10,  ARRAY[x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'13'::int, 5, x'85'::int, 15, 0, 460, ARRAY[x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'14'::int, 5, x'85'::int, 15, 0, 15,  ARRAY[x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'15'::int, 5, x'85'::int, 15, 0, 25,  ARRAY[x'14'::int, 17, x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'22'::int, 5, x'85'::int, 15, 0, 30,  ARRAY[x'15'::int, 16, x'14'::int, 17, x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'17'::int, 5, x'85'::int, 30, 0, 35,  ARRAY[x'22'::int, 15, x'15'::int, 16, x'14'::int, 17, x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], NULL),
  (25, 1, x'18'::int, 5, x'86'::int, 15, 0, 45,  ARRAY[x'17'::int, 14, x'22'::int, 15, x'15'::int, 16, x'14'::int, 17, x'13'::int, 19, x'12'::int, 18, x'01'::int, 22], NULL);

-- one packet per interval over the last day (p), and hourly ones two days back for the history table (h)
CREATE TEMP VIEW p AS
  SELECT dev.*, k, localtimestamp(0) - (k * every) * interval '1 minute' - shift_s * interval '1 second' AS t
  FROM dev, generate_series(0, 1440 / every - 1) k WHERE skip = 0 OR k % skip <> 3;
CREATE TEMP VIEW raw AS
  SELECT pg_temp.pkt(CASE kind WHEN 8 THEN ARRAY[8, net, k % 256, id >> 8, id & 255, 0, 0, 0, 0, 0, 0, 0, 0, fw]
                       ELSE ARRAY[25, net, 0, 0, id, 0, 0, 0, 0, 0, 0, 0, 1, CASE WHEN k % 2 = 1 THEN fw2 ELSE fw END] END
             || CASE WHEN alt IS NOT NULL AND k % 2 = 1 THEN route[1:1] || alt || route[3:] ELSE route END) AS RawData, t
  FROM p;

INSERT INTO WPT_FwdChannelRawData (RawData, CreatedTime) SELECT RawData, t FROM raw ORDER BY t;
INSERT INTO WPT_FCRDataHistory (ID, RawData, CreatedTime)
  SELECT row_number() OVER (ORDER BY t), RawData, t - interval '2 days' FROM raw
  WHERE t > localtimestamp - interval '6 hours' AND RawData NOT LIKE '08 01 __ 01 A0%' AND RawData NOT LIKE '19 01 00 00 22%';

INSERT INTO WPT_Hub (ID, NetworkID, Location) VALUES (1, 1, 'Electrical room');
INSERT INTO WPT_Nodes (ID, NetworkID, NodeName, Location, IsDeadband, DefectiveNodeFlag, WPTSWVersion, CreatedDate) VALUES
  (x'0101'::int, 1, 'WPT 101', 'Room 101', false, false, 36, localtimestamp(0) - interval '30 days'),
  (x'0102'::int, 1, 'WPT 102', 'Room 102', true,  false, 38, localtimestamp(0) - interval '30 days'),
  (x'0103'::int, 1, 'WPT 103', 'Room 103', false, false, 36, localtimestamp(0) - interval '30 days'),
  (x'0103'::int, 2, 'WPT 103', 'Annex',    false, false, 36, localtimestamp(0) - interval '10 days'),
  (x'0104'::int, 1, 'WPT 104', NULL,       false, true,  35, localtimestamp(0) - interval '30 days'),
  (x'0105'::int, 1, NULL,      NULL,       false, false, 38, localtimestamp(0) - interval '5 days'),
  (x'0106'::int, 1, 'WPT 106', 'Room 106', false, false, 36, localtimestamp(0) - interval '30 days'),
  (x'0107'::int, 1, 'WPT 107', 'Room 107', true,  false, 38, localtimestamp(0) - interval '30 days');
INSERT INTO WPT_Repeaters (ID, NetworkID, Location, DefectiveRepeaterFlag, CreatedDate) VALUES
  (x'12'::int, 1, 'Corridor 1', false, localtimestamp(0) - interval '30 days'),
  (x'13'::int, 1, 'Corridor 2', false, localtimestamp(0) - interval '30 days'),
  (x'14'::int, 1, 'Corridor 3', false, localtimestamp(0) - interval '30 days'),
  (x'15'::int, 1, 'Stairs',     true,  localtimestamp(0) - interval '30 days'),
  (x'16'::int, 1, 'Basement',   false, localtimestamp(0) - interval '3 days'),
  (x'17'::int, 1, 'Roof',       false, localtimestamp(0) - interval '30 days'),
  (x'18'::int, 1, 'Garage',     false, localtimestamp(0) - interval '30 days');

-- decoded node packets, hourly; the last three hours of 0101, 0102 and 0106 carry a zone diagnosis
INSERT INTO WPT_FwdChannelData (RawDataID, NetworkID, HopCount, MessageType, SequenceNumber, OrginatorID, AmbientTemp,
    SetTemp, Pressure, DeadbandSpan, OccState, BatteryStatus, PrimaryPathNA, SecondaryPathNA, ManualSetPointFlag,
    OverrideHours, OverrideFlag, RoutingInfo, ProcessStatusID, DiagnosedTime, CreatedTime)
  SELECT NULL, net, cardinality(route) / 2, 1, k % 256, id,
         CASE id WHEN x'0101'::int THEN 73.0 WHEN x'0102'::int THEN 72.0 WHEN x'0106'::int THEN 74.0 ELSE 71.5 END,
         CASE WHEN id IN (x'0101'::int, x'0102'::int, x'0106'::int) THEN 72 ELSE 70 END,
         CASE id WHEN x'0101'::int THEN 5.50 WHEN x'0102'::int THEN 12.00 WHEN x'0106'::int THEN 8.00 ELSE 7.00 END,
         CASE WHEN id = x'0102'::int THEN 4 ELSE 0 END, 1, 1, 0, 0, 0, 0, 0,
         CASE WHEN route[1] = 1 THEN NULL WHEN cardinality(route) = 4 THEN upper(to_hex(route[1]) || ' ' || lpad(to_hex(route[2]), 2, '0'))
              ELSE upper(to_hex(route[1]) || ' ' || lpad(to_hex(route[2]), 2, '0') || ',' || to_hex(route[3]) || ' ' || lpad(to_hex(route[4]), 2, '0')) END,
         2410, CASE WHEN k < 3 AND id IN (x'0101'::int, x'0102'::int, x'0106'::int) THEN t END, t
  FROM dev, generate_series(0, 23) k, LATERAL (SELECT localtimestamp(0) - k * interval '1 hour' - shift_s * interval '1 second' AS t) x
  WHERE kind = 8 ORDER BY t;
INSERT INTO WPT_FCDHistory (ID, NetworkID, OrginatorID, AmbientTemp, SetTemp, Pressure, RoutingInfo, CreatedTime)
  SELECT row_number() OVER (ORDER BY CreatedTime), NetworkID, OrginatorID, AmbientTemp, SetTemp, Pressure, RoutingInfo,
         CreatedTime - interval '2 days'
  FROM WPT_FwdChannelData WHERE OrginatorID <> x'01A0'::int;
INSERT INTO WPT_NodeCurrentSetpoint (NodeID, NetworkID, OccState, SetPointTemperature) VALUES
  (x'0101'::int, 1, 1, 72), (x'0101'::int, 1, 2, 78), (x'0106'::int, 1, 1, 72), (x'0106'::int, 1, 2, 78);

-- repeater status reports, hourly
INSERT INTO WPT_FCDNetworkStatus (OrginatorID, NetworkID, CreatedTime)
  SELECT DISTINCT id, net, localtimestamp(0) - k * interval '1 hour' - shift_s * interval '1 second'
  FROM dev, generate_series(0, 23) k WHERE kind = 25 AND shift_s < 300 ORDER BY 3;

INSERT INTO WPT_BwdChannelData (NodeID, NetworkID, RawData, AckRcvd, CreatedTime) VALUES
  (x'0101'::int, 1, '0A 01 01 01 48', true, localtimestamp(0) - interval '3 hours'),
  (x'0106'::int, 1, '0A 01 01 06 48', false, localtimestamp(0) - interval '1 hour');
INSERT INTO tmpWPT_NodeMonitor (NodeID, NetworkID, LastSeenTime, Status)
  SELECT OrginatorID, NetworkID, max(CreatedTime), 'Online' FROM WPT_FwdChannelData GROUP BY OrginatorID, NetworkID;
INSERT INTO WPT_SiteSettings (ID, SiteName, LastUploadedTime) VALUES (1001, 'Sample Site', localtimestamp(0) - interval '1 hour');
INSERT INTO WPT_SysConfig (ConfigName, ConfigValue) VALUES ('CalibrationSetup', '8.0, 2.5');
