/*
 * Finds nodes whose recent readings mark them as not calibrated. One query collects each node's
 * latest few readings. BuildDataObjectFromRawData folds each row into a NonCalibratedWPT in
 * NonCalibratedWPTData, keyed by node id. CheckIfNotCalibrated, fed the neutral pressure and two
 * thresholds from application settings, then decides which nodes are returned. GetAllWithStat and
 * GetAll share this path, GetAllWithStat retries the query once on failure, and both record the
 * returned count in DataStatistics.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    class WPTCalibrationDataMapper : IDataMapper<NonCalibratedWPT>
    {
        /// <summary>
        /// Reads the calibration setup entry, whose text before the first comma
        /// RetrieveNeutralPressure parses as the neutral pressure.
        /// </summary>
        private static readonly string selectConfigText = @"
            select ConfigValue from WPT_SysConfig where ConfigName = 'CalibrationSetup'
            ";

        /// <summary>
        /// The first branch keeps readings taken with OccState 1. The second keeps readings of
        /// nodes with WPTSWVersion below 37 whose SetTemp matches one of that node's occupied
        /// setpoints. Deadband nodes get a null SetTemp and CoolAbove and HeatBelow of
        /// Floor(SetTemp ± DeadbandSpan / 2 + 0.51), so 72 with span 4 gives 74 and 70. RANK
        /// numbers each node's readings newest first within each branch, so RowNum &lt; 4 keeps up
        /// to three timestamps per branch, more on ties. UNION removes identical rows, and the
        /// final order puts each node's newest row first.
        /// </summary>
        private static readonly string selectCommandText = @"
            select	NodeID, AmbientTemp as ZoneTemp, SetTemp, CoolAbove, HeatBelow, 
	                Pressure, DeadbandSpan, OccState, DiagnosedTime, Occupancy, ISNULL(IsDeadband, 0) as IsDeadband, Location, RowNum from
            (
				SELECT dbo.[udf_IntToHex](f.OrginatorID) as NodeID, n.Location, f.AmbientTemp, 
	                case when IsDeadband = 1 Then NULL
	                else 
		                f.SetTemp 
	                end as [SetTemp],  
	                case when IsDeadband =1 Then
		                Floor( SetTemp + DeadbandSpan / 2.0 + 0.51 ) 
	                else
		                NULL
	                end as [CoolAbove],
	                case when IsDeadband =1 Then
		                Floor( SetTemp - DeadbandSpan / 2.0 + 0.51 ) 
	                else 
		                NULL
	                end as [HeatBelow],
	                f.Pressure, f.DeadbandSpan, f.OccState, f.DiagnosedTime, 
	                case when ISNULL(OccState, 0) = 0 Then
		                case when ISNULL([OverrideFlag], 0) = 0 Then 'Override Off'
		                else 'Override On'
		                end
	                else
		                case when ISNULL([OverrideFlag], 0) = 1 Then 'Override On'
		                else
			                case when OccState = 1 Then 'Occupied'
			                when OccState = 2 Then 'Unoccupied'
			                else 'Error'
			                end
		                end
	                end as Occupancy,
	                n.IsDeadband, 
	                RANK() OVER(PARTITION BY OrginatorID ORDER BY f.DiagnosedTime DESC) as RowNum
                FROM  WPT_FwdChannelData f
                JOIN WPT_Nodes n ON f.OrginatorID = n.ID and f.NetworkID = n.NetworkID
                where f.DiagnosedTime is not null AND f.OccState = 1
                UNION
                SELECT dbo.[udf_IntToHex](f.OrginatorID) as NodeID, n.Location, f.AmbientTemp, 
	                case when IsDeadband = 1 Then NULL
	                else 
		                f.SetTemp 
	                end as [SetTemp],  
	                case when IsDeadband =1 Then
		                Floor( SetTemp + DeadbandSpan / 2.0 + 0.51 ) 
	                else
		                NULL
	                end as [CoolAbove],
	                case when IsDeadband =1 Then
		                Floor( SetTemp - DeadbandSpan / 2.0 + 0.51 ) 
	                else 
		                NULL
	                end as [HeatBelow],
	                f.Pressure, f.DeadbandSpan, f.OccState, f.DiagnosedTime, 
	                case when ISNULL(OccState, 0) = 0 Then
		                case when ISNULL([OverrideFlag], 0) = 0 Then 'Override Off'
		                else 'Override On'
		                end
	                else
		                case when ISNULL([OverrideFlag], 0) = 1 Then 'Override On'
		                else
			                case when OccState = 1 Then 'Occupied'
			                when OccState = 2 Then 'Unoccupied'
			                else 'Error'
			                end
		                end
	                end as Occupancy,
	                n.IsDeadband, 
	                RANK() OVER(PARTITION BY OrginatorID ORDER BY f.DiagnosedTime DESC) as RowNum
                FROM  WPT_FwdChannelData f
                JOIN WPT_Nodes n ON f.OrginatorID = n.ID and f.NetworkID = n.NetworkID
                JOIN 
                (
					select distinct NodeID, SetPointTemperature from WPT_NodeCurrentSetpoint where OccState = 1
                ) as SetPointData ON f.OrginatorID = SetPointData.NodeID AND f.SetTemp = SetPointData.SetPointTemperature
                where f.DiagnosedTime is not null AND n.WPTSWVersion < 37
            ) data
            where data.RowNum < 4
            order by NodeID, RowNum  
            ";
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        /// <summary>
        /// This per-call accumulator is keyed by the trimmed hex node id and cleared at the start
        /// of GetAllWithStat and GetAll.
        /// </summary>
        private Dictionary<string, NonCalibratedWPT> NonCalibratedWPTData = new Dictionary<string, NonCalibratedWPT>();

        public IList<NonCalibratedWPT> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<NonCalibratedWPT> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<NonCalibratedWPT> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public IList<NonCalibratedWPT> GetAllWithStat(out Dictionary<string, int> stat)
        {
            DataStatistics.Clear();
            NonCalibratedWPTData.Clear();

            List<NonCalibratedWPT> viewObjs = new List<NonCalibratedWPT>();
            // Neutral pressure comes from application settings here, not from the database entry
            // read by RetrieveNeutralPressure.
            decimal neutralPressure = GetNeutralPressureFromXML();
            decimal calThresholdInsideDB = Properties.Settings.Default.Calibration_Threshold_Inside_Deadband;
            decimal calThresholdOutsideDBConv = Properties.Settings.Default.Calibration_Threshold_Outside_Deadband_Or_Conventional;

            using (SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(selectCommandText, conn);
                cmd.CommandTimeout = 3600;
                SqlDataReader reader = null;
                try
                {
                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        BuildDataObjectFromRawData(reader, neutralPressure);
                    }
                }
                catch
                {
                    // Any failure while executing or reading discards the partial results and runs
                    // the same query once more on the still-open connection. An error on that
                    // second attempt propagates to the caller. The first reader is closed
                    // beforehand, because a connection allows only one open reader unless multiple
                    // active result sets are enabled.
                    if (reader != null)
                        reader.Close();
                    NonCalibratedWPTData.Clear();

                    SqlCommand cmd2 = new SqlCommand(selectCommandText, conn);
                    cmd2.CommandTimeout = 3600;
                    SqlDataReader reader2 = cmd2.ExecuteReader();

                    while (reader2.Read())
                    {
                        BuildDataObjectFromRawData(reader2, neutralPressure);
                    }

                    reader2.Close();
                }
            }

            foreach(KeyValuePair<string, NonCalibratedWPT> kvPair in NonCalibratedWPTData)
            {
                NonCalibratedWPT viewObj = kvPair.Value;
                // Only nodes whose NonCalibrationWarning is true after CheckIfNotCalibrated are
                // returned.
                viewObj.CheckIfNotCalibrated(calThresholdInsideDB, calThresholdOutsideDBConv);

                if(viewObj.NonCalibrationWarning)
                    viewObjs.Add(viewObj);
            }

            DataStatistics[Resources.STATUS_TOTAL] = viewObjs.Count;
            // stat is the mapper's own dictionary, which the next call on this instance clears and
            // refills.
            stat = DataStatistics;
            return viewObjs;
        }

        /// <summary>
        /// Follows the same flow as GetAllWithStat but without the retry. The returned count is
        /// stored only in DataStatistics, which is read through GetDataStatistics.
        /// </summary>
        public IList<NonCalibratedWPT> GetAll()
        {
            DataStatistics.Clear();
            NonCalibratedWPTData.Clear();

            List<NonCalibratedWPT> viewObjs = new List<NonCalibratedWPT>();
            decimal neutralPressure = GetNeutralPressureFromXML();
            decimal calThresholdInsideDB = Properties.Settings.Default.Calibration_Threshold_Inside_Deadband;
            decimal calThresholdOutsideDBConv = Properties.Settings.Default.Calibration_Threshold_Outside_Deadband_Or_Conventional;

            using (SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand(selectCommandText, conn);
                cmd.CommandTimeout = 3600;
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    BuildDataObjectFromRawData(reader, neutralPressure);
                }

                reader.Close();
            }

            foreach (KeyValuePair<string, NonCalibratedWPT> kvPair in NonCalibratedWPTData)
            {
                NonCalibratedWPT viewObj = kvPair.Value;
                viewObj.CheckIfNotCalibrated(calThresholdInsideDB, calThresholdOutsideDBConv);

                if (viewObj.NonCalibrationWarning)
                    viewObjs.Add(viewObj);
            }

            DataStatistics[Resources.STATUS_TOTAL] = viewObjs.Count;
            return viewObjs;
        }

        public IList<NonCalibratedWPT> GetByCriteria(EvnoTec.DataAccess.Base.QueryModel.Query query)
        {
            throw new NotImplementedException();
        }

        public NonCalibratedWPT GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }

        private decimal RetrieveNeutralPressure()
        {
            // Starts from the built-in constant, so an absent row or an empty or null value keeps
            // it.
            decimal neutralPressure = NonCalibratedWPT.CALIBRATION_NEUTRAL_PRESSURE;
            string configValue = string.Empty;
            using (SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand(selectConfigText, conn);
                cmd.CommandTimeout = 3600;
                SqlDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    configValue = reader["ConfigValue"] is System.DBNull ? string.Empty : (string)reader["ConfigValue"];
                }
                reader.Close();
            }

            if(!string.IsNullOrEmpty(configValue))
            {
                configValue = configValue.Split(new char[]{','})[0].Trim();
                // Only the text before the first comma is parsed, so "1.5, x" gives 1.5, using the
                // current culture. TryParse writes 0 on failure, which is why the constant is
                // restored below.
                bool isValue = decimal.TryParse(configValue, out neutralPressure);

                if(!isValue)
                    neutralPressure = NonCalibratedWPT.CALIBRATION_NEUTRAL_PRESSURE;
            }

            return neutralPressure;
        }

        private decimal GetNeutralPressureFromXML()
        {
            decimal neutralPressure = NonCalibratedWPT.CALIBRATION_NEUTRAL_PRESSURE;

            try
            {
                // Any exception while reading the setting falls back to the constant, so a missing
                // or malformed setting does not stop the scan.
                neutralPressure = Properties.Settings.Default.Calibration_Neutral_Pressure;
            }
            catch
            {
                neutralPressure = NonCalibratedWPT.CALIBRATION_NEUTRAL_PRESSURE;
            }

            return neutralPressure;
        }

        private void BuildDataObjectFromRawData(IDataRecord rawData, decimal neutralPressure)
        {
            string key = ((string)rawData["NodeID"]).Trim();
            // Each column is cast to the type the code expects from the query, such as byte for
            // SetTemp, bool for IsDeadband and long for the RANK value. A value of another type
            // throws InvalidCastException.
            decimal pressure = (decimal)rawData["Pressure"];
            decimal zoneTempFarenheit = (decimal)rawData["ZoneTemp"];
            string location = (string)rawData["Location"];

            // Null setpoint columns become 0, so a deadband node stores 0 as its setpoint, and any
            // other node stores 0 for CoolAbove and HeatBelow in the lists below.
            decimal setPointSpace = rawData["SetTemp"] is System.DBNull ? 0 : (decimal)((byte)rawData["SetTemp"]);
            decimal coolAboveSpace = rawData["CoolAbove"] is System.DBNull ? 0 : (decimal)rawData["CoolAbove"];
            decimal heatBelowSpace = rawData["HeatBelow"] is System.DBNull ? 0 : (decimal)rawData["HeatBelow"];
            bool isDeadBand = (bool)rawData["IsDeadband"];
            // RowNum decides below whether this row also supplies the node's display fields.
            long rowNumber = (long)rawData["RowNum"];

            NonCalibratedWPT viewObj = null;
            if (NonCalibratedWPTData.ContainsKey(key))
            {
                viewObj = NonCalibratedWPTData[key];
            }
            else
            {
                viewObj = new NonCalibratedWPT();
            }

            // this is the most recent row of data
            if(rowNumber == 1)
            {
                // Display fields come only from the RowNum 1 row, while older rows only feed the
                // lists.
                viewObj.Id = key;
                viewObj.Pressure = pressure;
                viewObj.ZoneTemp = zoneTempFarenheit;
                // Converts Fahrenheit to Celsius with one decimal, so 72 gives (72 - 32) * 5 / 9 =
                // 22.2.
                viewObj.ZoneTempCelsius = Math.Round((decimal)(((double)zoneTempFarenheit - 32.0) * 5 / 9), 1);
                viewObj.Location = location;
                viewObj.IsDeadBand = isDeadBand;
                viewObj.NeutralPressure = neutralPressure;

                // Deadband nodes show CoolAbove and HeatBelow with an empty setpoint, and other
                // nodes show only the setpoint, each in both Fahrenheit and Celsius.
                if(isDeadBand)
                {
                    viewObj.SetpointStr = string.Empty;

                    // The {0:0} format rounds to whole degrees, so CoolAbove 74 shows as "74" and
                    // its Celsius value 23.33 shows as "23".
                    viewObj.CoolAboveStr = string.Format("{0:0}", coolAboveSpace);
                    viewObj.HeatBelowStr = string.Format("{0:0}", heatBelowSpace);

                    viewObj.SetpointStrCelsius = string.Empty;
                    viewObj.CoolAboveStrCelsius = string.Format("{0:0}", (((double)coolAboveSpace - 32.0) * 5 / 9));
                    viewObj.HeatBelowStrCelsius = string.Format("{0:0}", (((double)heatBelowSpace - 32.0) * 5 / 9));
                }
                else
                {
                    viewObj.SetpointStr = string.Format("{0:0}", setPointSpace);

                    viewObj.CoolAboveStr = string.Empty;
                    viewObj.HeatBelowStr = string.Empty;

                    viewObj.SetpointStrCelsius = string.Format("{0:0}", (((double)setPointSpace - 32.0) * 5 / 9));
                    viewObj.CoolAboveStrCelsius = string.Empty;
                    viewObj.HeatBelowStrCelsius = string.Empty;
                }
            }

            // Every row is appended in query order, newest first, so the lists hold one entry per
            // returned reading of the node.
            viewObj.PressureList.Add(pressure);
            viewObj.ZoneTempList.Add(zoneTempFarenheit);
            viewObj.SetpointList.Add(setPointSpace);
            viewObj.CoolAboveList.Add(coolAboveSpace);
            viewObj.HeatBelowList.Add(heatBelowSpace);

            // The write-back stores a newly created object, and for an existing one it stores the
            // same reference again.
            NonCalibratedWPTData[key] = viewObj;
        }
    }
}
