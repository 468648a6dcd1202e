/*
 * Loads the firmware version reported by each repeater and turns it into a major.minor string. The
 * SQL gathers, per two-character id, the firmware fields from its most recent raw forward-channel
 * records and joins them with dots. BuildDataObjectFromRawData then splits that string and assigns
 * the hex fields to major and minor by their top bit. GetAll and GetAllWithStat share the query
 * and read loop. The statistics dictionary here only ever gains a Total entry, because rows are
 * not tallied by status. The remaining interface members throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using System.Data.SqlClient;
using System.Data;

namespace EvnoTec.DataAccess.SQLServer
{
    class RWALVersionDataMapper : IDataMapper<RWALVersion>
    {
        /// <summary>
        /// Holds only Total after a load. GetAllWithStat returns this same instance, so the next
        /// load clears it.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        public IList<RWALVersion> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWALVersion> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWALVersion> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
        public IList<RWALVersion> GetAll()
        {
            this.DataStatistics.Clear();

            List<RWALVersion> list = new List<RWALVersion>();

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();
            SqlCommand command = new SqlCommand(selectCommandText, conn);
            // The timeout is in seconds, so the query may run for up to one hour.
            command.CommandTimeout = 3600;
            SqlDataReader rawData = command.ExecuteReader();
            while (rawData.Read())
            {

                list.Add(BuildDataObjectFromRawData(rawData));
            }

            rawData.Close();
            conn.Close();

            // Total is the only statistic, equal to the number of rows read.
            DataStatistics["Total"] = list.Count;

            return list;
        }

        public IList<RWALVersion> GetAllWithStat(out Dictionary<string, int> stat)
        {
            this.DataStatistics.Clear();

            List<RWALVersion> list = new List<RWALVersion>();

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();
            SqlCommand command = new SqlCommand(selectCommandText, conn);
            command.CommandTimeout = 3600;
            SqlDataReader rawData = command.ExecuteReader();
            while (rawData.Read())
            {

                list.Add(BuildDataObjectFromRawData(rawData));
            }

            rawData.Close();
            conn.Close();

            DataStatistics["Total"] = list.Count;

            stat = DataStatistics;
            return list;
        }


        public IList<RWALVersion> GetByCriteria(Base.QueryModel.Query query)
        {
            throw new NotImplementedException();
        }

        public RWALVersion GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return this.DataStatistics;
        }

        private RWALVersion BuildDataObjectFromRawData(IDataRecord rawData)
        {
            RWALVersion data = new RWALVersion();
            // The SQL produces ID as a substring, so it is read as a string with no hex
            // formatting.
            data.Id = (string)rawData["ID"];
            // Version holds the newest-first hex fields separated by dots, e.g. 85.03; there are
            // up to three, or more when CreatedTime ranks tie.
            string[] firmwareList = ((string)rawData["Version"]).Split('.');
           
            string version = string.Empty;
            // Each part defaults to 00 when no field qualifies; e.g. if every field has its top
            // bit set, major stays 00.
            string major = "00";
            string minor="00";
            bool majorFound=false;
            bool minorFound=false;
            int i=0;

            // A two-digit field from 80 to FF has bit 7 set (>>7 == 1) and supplies minor as its
            // low seven bits in two hex digits. A field from 00 to 7F supplies major as its text
            // unchanged. The earliest qualifying field wins each role. Example: 85.03 gives minor
            // 85&127=05 and major 03, so the version is 03.05.
            if (firmwareList.Length > 1)
            {
                if (firmwareList.Length == 2)
                {
                    if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 1)
                    {
                        i = Convert.ToInt32(firmwareList[0], 16);
                        // Masking with 127 drops the flag bit, e.g. 0x8A becomes 0x0A.
                        i=i&127;
                        minor = string.Format("{0:X2}", i);
                        minorFound = true;

                    }

                    // minorFound stops a later field from replacing the first minor found. Field 1
                    // is the last candidate here, so this branch does not set the flag.
                    if (Convert.ToInt32(firmwareList[1], 16) >> 7 == 1 && minorFound == false)
                    {
                        i = Convert.ToInt32(firmwareList[1], 16);
                        i=i&127;
                        minor = string.Format("{0:X2}", i);
                    }
                    // The major checks are separate from the minor checks; a two-digit field's top
                    // bit is either set or clear, so one field never fills both roles.
                    if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 0)
                    {
                        major = firmwareList[0];
                        majorFound = true;
                    }
                    if (Convert.ToInt32(firmwareList[1], 16) >> 7 == 0 && majorFound == false)
                    {
                        major = firmwareList[1];
                    }

                    version = major + "." + minor;

                }


                // Three fields follow the same rules, checked in positions 0, 1 and 2. The SQL
                // orders fields by recency, so the newest qualifying field wins.
                if (firmwareList.Length == 3)
                {
                    if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 1)
                    {
                        i= Convert.ToInt32(firmwareList[0], 16);
                        i=i&127;
                        minor = string.Format("{0:X2}", i);
                        minorFound=true;

                    }

                    if (Convert.ToInt32(firmwareList[1], 16) >> 7 == 1 && minorFound == false)
                    {
                        i = Convert.ToInt32(firmwareList[1], 16);
                        i = i & 127;
                        minor = string.Format("{0:X2}", i);
                        minorFound = true;
                    }

                    if (Convert.ToInt32(firmwareList[2], 16) >> 7 == 1 && minorFound == false)
                    {
                        i = Convert.ToInt32(firmwareList[2], 16);
                        i = i & 127;
                        minor = string.Format("{0:X2}", i);
                    }


                    if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 0)
                    {
                        major = firmwareList[0];
                        majorFound = true;
                    }

                    if (Convert.ToInt32(firmwareList[1], 16) >> 7 == 0 && majorFound == false)
                    {
                        major = firmwareList[1];
                        majorFound = true;
                    }

                    if (Convert.ToInt32(firmwareList[2], 16) >> 7 == 0 && majorFound == false)
                    {
                        major = firmwareList[2];
                    }
                   
                    version = major + "." + minor;

                }
            } //length > 1
            

            else
            {
                // A single field fills only one role and the other stays 00, e.g. 92 gives 00.12
                // and 3A gives 3A.00.
                if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 1)
                {
                    i = Convert.ToInt32(firmwareList[0], 16);
                    i=i&127;
                    minor = string.Format("{0:X2}", i);
                }

                if (Convert.ToInt32(firmwareList[0], 16) >> 7 == 0)
                {
                    major = firmwareList[0];
                }
                 
                version = major + "." + minor;
            }

            // With four or more fields neither branch assigns version, so it remains empty.
            data.Version = version;
            
            return data;
        }

        /// <summary>
        /// TD2 takes a two-character id and a two-character FW field from fixed positions of raw
        /// records with a fixed prefix. It keeps the rows ranked below 4 by CreatedTime descending,
        /// and RANK lets ties push past three. For each id, the FOR XML PATH subquery concatenates
        /// '.'+FW in rank order, and STUFF removes the leading dot. DISTINCT collapses the repeated
        /// per-row results to one row per id. Only ids equal to the last two characters of
        /// dbo.udf_IntToHex of a WPT_Repeaters ID are kept.
        /// </summary>
        private static readonly string selectCommandText =
            @"
           select distinct TD2.RWALID as ID, 
	            (STUFF((SELECT '.' + FW FROM 
		            (
			            select * from
						(
							select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW, 
							RANK() OVER(PARTITION BY SUBSTRING(RawData, 13, 2) ORDER BY f.CreatedTime DESC) as RowNum from WPT_FwdChannelRawData f
							where RawData like '19%' 
						) Data where data.RowNum < 4
		            ) TD1 
		            WHERE  TD1.RWALID = TD2.RWALID ORDER BY RowNum  
		            FOR XML PATH(''), TYPE, ROOT).value('root[1]','nvarchar(max)'),1,1,'')) as Version  
            from 
            (
	            select * from
				(
					select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW, 
					RANK() OVER(PARTITION BY SUBSTRING(RawData, 13, 2) ORDER BY f.CreatedTime DESC) as RowNum from WPT_FwdChannelRawData f
					where RawData like '19%' 
				) Data where data.RowNum < 4
            ) TD2 
            where TD2.RWALID IN (select  RIGHT(dbo.[udf_IntToHex](ID), 2) from WPT_Repeaters)   
            ";
    }
}
