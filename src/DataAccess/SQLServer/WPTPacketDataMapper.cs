/*
 * Builds per-node failed-packet rows for WPT forward-channel records in a time window by querying
 * SQL Server, and tallies how many nodes fall into the error, warning, OK and possible-duplicate
 * bands. Each fetch resets the statistics dictionary and fixes the window. It then finds the most
 * common reporting gap, which also sets the possible packet count, and collects the nodes already
 * seen before the window. Finally it turns each grouped query row into a data object whose status
 * feeds the counters. The statistics dictionary and node list are instance state that every call
 * overwrites.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.Properties;

#endregion Using

namespace EvnoTec.DataAccess.SQLServer
{
  internal class WPTPacketDataMapper : Base.IDataMapper<WPTFailedPacketData>
  {
    #region IDataMapper Members

    /// <summary>
    /// Returns one object per node row and hands out the mapper's own statistics dictionary, so the
    /// next fetch on this mapper clears what the caller received. The ref times are written back
    /// unchanged from the values passed in.
    /// </summary>
    public IList<WPTFailedPacketData> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
    {
      // The four counters are seeded with zero because the row builder increments them through the
      // indexer, which would throw on a missing key.
      DataStatistics.Clear();
      DataStatistics[Resources.FAILED_ERROR_RATE_COUNT] = 0;
      DataStatistics[Resources.FAILED_WARNING_RATE_COUNT] = 0;
      DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE] = 0;
      DataStatistics[Resources.FAILED_OK_RATE_COUNT] = 0;

      List<WPTFailedPacketData> retListItems = new List<WPTFailedPacketData>();

      this.startTime = startTime;
      this.endTime = endTime;

      // The duration must be set before RetrieveCommonInterval, which divides it by the interval
      // to get the possible packet count.
      TimeSpan duration = this.endTime - this.startTime;
      this.totalDurationInMinutes = (decimal)duration.TotalMinutes;

      int interval = RetrieveCommonInterval();
      // Must run before the rows are read, since BuildDataObjectFromRawData checks each node
      // against this list.
      BuildPastNodeList();

      SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
      dbConnection.Open();
      SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
      dbCommand.CommandTimeout = 3600;
      dbCommand.Parameters.AddWithValue("@startTime", this.startTime);
      dbCommand.Parameters.AddWithValue("@endTime", this.endTime);
      dbCommand.Parameters.AddWithValue("@interval", interval);
      SqlDataReader dbReader = dbCommand.ExecuteReader();
      while (dbReader.Read())
      {
        retListItems.Add(BuildDataObjectFromRawData(dbReader, interval));
      }
      dbReader.Close();
      dbConnection.Close();

      // Total is the number of node rows, and the interval is stored so callers can read it next
      // to the counts.
      DataStatistics[Resources.STATUS_TOTAL] = retListItems.Count;
      DataStatistics[Resources.STATUS_REPORTING_INTERVAL] = interval;

      stat = DataStatistics;
      startTime = this.startTime;
      endTime = this.endTime;
      return retListItems;
    }

    /// <summary>
    /// Same pipeline as GetAllWithStat without the out parameter; the statistics stay readable
    /// through GetDataStatistics until the next fetch.
    /// </summary>
    public IList<WPTFailedPacketData> GetAll(DateTime startTime, DateTime endTime)
    {
      DataStatistics.Clear();
      DataStatistics[Resources.FAILED_ERROR_RATE_COUNT] = 0;
      DataStatistics[Resources.FAILED_WARNING_RATE_COUNT] = 0;
      DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE] = 0;
      DataStatistics[Resources.FAILED_OK_RATE_COUNT] = 0;

      List<WPTFailedPacketData> retListItems = new List<WPTFailedPacketData>();

      this.startTime = startTime;
      this.endTime = endTime;

      TimeSpan duration = this.endTime - this.startTime;

      this.totalDurationInMinutes = (decimal)duration.TotalMinutes;

      int interval = RetrieveCommonInterval();
      BuildPastNodeList();

      SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
      dbConnection.Open();
      SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
      dbCommand.CommandTimeout = 3600;
      dbCommand.Parameters.AddWithValue("@startTime", this.startTime);
      dbCommand.Parameters.AddWithValue("@endTime", this.endTime);
      dbCommand.Parameters.AddWithValue("@interval", interval);
      SqlDataReader dbReader = dbCommand.ExecuteReader();
      while (dbReader.Read())
      {
        retListItems.Add(BuildDataObjectFromRawData(dbReader, interval));
      }
      dbReader.Close();
      dbConnection.Close();

      DataStatistics[Resources.STATUS_TOTAL] = retListItems.Count;
      DataStatistics[Resources.STATUS_REPORTING_INTERVAL] = interval;

      return retListItems;
    }

    #region Unsupported Methods
    /// <summary>
    /// Every overload below throws, so only the windowed fetches work with this mapper.
    /// </summary>
    public IList<WPTFailedPacketData> GetAll()
    {
        throw new NotImplementedException();
    }

    public IList<WPTFailedPacketData> GetAllWithStat(out Dictionary<string, int> stat)
    {
        throw new NotImplementedException();
    }

    public IList<WPTFailedPacketData> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
    {
        throw new NotImplementedException();
    }

    public IList<WPTFailedPacketData> GetByCriteria(Query query)
    {
        throw new NotImplementedException();
    }

    public WPTFailedPacketData GetData()
    {
        throw new NotImplementedException();
    }
    #endregion

    #endregion IDataMapper Members

    #region IDataStatisticsProviding Members

    public Dictionary<string, int> GetDataStatistics()
    {
      return DataStatistics;
    }

    #endregion IDataStatisticsProviding Members

    #region Private Members

    /// <summary>
    /// Collects the distinct node ids (UNION removes repeats) from records in either table created
    /// before the window start, which marks nodes that were already reporting when the window
    /// opened.
    /// </summary>
    private void BuildPastNodeList()
    {
      NodeList.Clear();

      SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
      dbConnection.Open();
      SqlCommand dbCommand = new SqlCommand(selectNodeText, dbConnection);
      dbCommand.CommandTimeout = 3600;
      dbCommand.Parameters.AddWithValue("@startTime", this.startTime);
      SqlDataReader dbReader = dbCommand.ExecuteReader();
      while (dbReader.Read())
      {
        NodeList.Add((string)dbReader["NodeID"]);
      }
      dbReader.Close();
      dbConnection.Close();
    }

    /// <summary>
    /// Clamps the requested window to the time span the tables actually hold, and a null minimum or
    /// maximum (empty tables) leaves that side unclamped. For example, with a request of
    /// 10:00–12:00 and table data from 01:00–05:00, the clamp gives 10:00–05:00. That range is
    /// inverted and the data is older, so the window is moved to end at 05:00 while keeping its
    /// 2-hour length, which gives 03:00–05:00.
    /// </summary>
    private void CheckStartAndEndTimes(DateTime startTime, DateTime endTime)
    {
      TimeSpan timespan = endTime - startTime;
      DateTime tableStart = DateTime.MinValue;
      DateTime tableEnd = DateTime.MaxValue;

      // check whether tables are empty
      SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
      dbConnection.Open();
      SqlCommand dbCommand = new SqlCommand(selectMinMaxTimeText, dbConnection);
      dbCommand.CommandTimeout = 3600;
      SqlDataReader dbReader = dbCommand.ExecuteReader();
      if (dbReader.Read())
      {
        tableStart = (dbReader["startTime"] is System.DBNull ? DateTime.MinValue : (DateTime)dbReader["startTime"]);
        tableEnd = (dbReader["endTime"] is System.DBNull ? DateTime.MaxValue : (DateTime)dbReader["endTime"]);
      }
      dbReader.Close();
      dbConnection.Close();

      if (tableStart > startTime)
      {
        this.startTime = tableStart;
      }
      else
      {
        this.startTime = startTime;
      }

      if (tableEnd < endTime)
      {
        this.endTime = tableEnd;
      }
      else
      {
        this.endTime = endTime;
      }

      // An inverted range means the request lies wholly outside the stored data; the window then
      // keeps the requested length but is moved to the nearer edge and trimmed to the table
      // bounds.
      if (this.startTime > this.endTime)
      {
        if (tableEnd < this.startTime) // data in table is old
        {
          this.endTime = tableEnd;
          this.startTime = this.endTime - timespan;
          if (this.startTime < tableStart)
          {
            this.startTime = tableStart;
          }
        }
        else // data in table is new
        {
          this.endTime = this.startTime + timespan;
          if (this.endTime > tableEnd)
          {
            this.endTime = tableEnd;
          }
        }
      }

      TimeSpan duration = this.endTime - this.startTime;
      this.totalDurationInMinutes = (decimal)duration.TotalMinutes;
    }

    /// <summary>
    /// The query measures, per node, the minutes between each record and the next one in time,
    /// groups the gaps and keeps the most frequent one. No row, a null or a non-positive result
    /// falls back to the default of 15 minutes.
    /// </summary>
    private int RetrieveCommonInterval()
    {
      Int32 commonInterval = DEFAULT_REPORT_INTERVAL_MINUTE;

      SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
      dbConnection.Open();
      SqlCommand dbCommand = new SqlCommand(selectIntervalText, dbConnection);
      dbCommand.CommandTimeout = 3600;
      dbCommand.Parameters.AddWithValue("@startTime", startTime);
      dbCommand.Parameters.AddWithValue("@endTime", endTime);
      SqlDataReader dbReader = dbCommand.ExecuteReader();
      if (dbReader.Read())
      {
        commonInterval = (dbReader["IntervalInMunutes"] is System.DBNull ? DEFAULT_REPORT_INTERVAL_MINUTE : (Int32)dbReader["IntervalInMunutes"]);
      }
      dbReader.Close();
      dbConnection.Close();

      if (commonInterval <= 0)
      {
        commonInterval = DEFAULT_REPORT_INTERVAL_MINUTE;
      }

      // The decimal minutes are truncated before the integer division. For example, a
      // 1440.5-minute window with a 15-minute interval gives 1440 / 15 = 96 possible packets.
      DataStatistics[Resources.TOTAL_POSSIBLE_PACKET_COUNT] = ((int)totalDurationInMinutes / commonInterval);
      return commonInterval;
    }

    /// <summary>
    /// Turns one grouped node row into a data object, adjusts the drop and expected counts, then
    /// grades the drop rate against the configured thresholds and bumps the matching statistics
    /// counter.
    /// </summary>
    private WPTFailedPacketData BuildDataObjectFromRawData(IDataRecord rawData, int interval)
    {
      WPTFailedPacketData retVal = new WPTFailedPacketData();
      retVal.Id = (string)(rawData["NodeID"]);
      retVal.Dropped = (int)(rawData["DropCount"]);
      // The SQL adds gap/interval − 1 per pair of consecutive records, so a gap shorter than the
      // interval adds −1. For example, with a 15-minute interval a 5-minute gap gives 0 − 1. A
      // negative total is zeroed and flagged as an irregular interval.
      if (retVal.Dropped < 0)
      {
        retVal.Dropped = 0;
        retVal.HasIrregularInterval = true;
      }
      retVal.ActualTotal = (int)(rawData["TotalCount"]);
      Int32 DurationInMinutes = (int)(rawData["DurationInMinutes"]);
      // A node already seen before the window whose span in the window falls short of the full
      // window by more than one interval is charged for the missing time. For example, a
      // 1440-minute window, a 1380-minute span and a 15-minute interval give 60 > 15, so 4 drops
      // are added and the span becomes 1440.
      if (NodeList.Contains(retVal.Id) && (Int32)(totalDurationInMinutes) - DurationInMinutes > interval)
      {
        retVal.Dropped = retVal.Dropped + ((Int32)(totalDurationInMinutes) - DurationInMinutes) / interval;
        DurationInMinutes = (Int32)(totalDurationInMinutes);
      }
      retVal.ExpectedTotal = DurationInMinutes / interval;
      // The expected count is moved by one when actual plus dropped differs from it by exactly
      // one. For example, a 1440-minute span at 15 minutes expects 96, while 97 records with no
      // drops lead to an expected count of 97.
      if ((retVal.ExpectedTotal - 1) == (retVal.ActualTotal + retVal.Dropped))
      {
        retVal.ExpectedTotal = retVal.ExpectedTotal - 1;
      }
      else if ((retVal.ExpectedTotal + 1) == (retVal.ActualTotal + retVal.Dropped))
      {
        retVal.ExpectedTotal = retVal.ExpectedTotal + 1;
      }

      decimal errorRate = 0;
      if (retVal.ActualTotal == 0)
      {
        errorRate = 0;
      }
      else if (retVal.ExpectedTotal >= retVal.ActualTotal)
      {
        // ExpectedTotal is at least ActualTotal here, and ActualTotal is above zero, so the
        // divisor is never zero.
        errorRate = ((((decimal)(retVal.Dropped)) / retVal.ExpectedTotal) * 100);
      }
      else
      {
        errorRate = ((((decimal)(retVal.Dropped)) / retVal.ActualTotal) * 100);
        // More records than expected together with short gaps marks the node as a possible
        // duplicate: its rate and drops are zeroed and it is counted only under the duplicate
        // counter.
        if (retVal.HasIrregularInterval)
        {
          errorRate = 0;
          retVal.Dropped = 0;
          retVal.Status = Resources.STATUS_POSSIBLE_DUPLICATE;
          ++(DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE]);
        }
      }

      // Both comparisons are strict, so a rate exactly equal to a threshold falls into the lower
      // band.
      if (errorRate > errorThreshold)
      {
        ++(DataStatistics[Resources.FAILED_ERROR_RATE_COUNT]);
        retVal.Status = Resources.STATUS_ERROR;
      }
      else if (errorRate > warningThreshold)
      {
        ++(DataStatistics[Resources.FAILED_WARNING_RATE_COUNT]);
        retVal.Status = Resources.STATUS_WARNING;
      }
      else if (!(retVal.HasIrregularInterval))
      {
        // An irregular-interval node that was not flagged as a duplicate still counts as OK here;
        // a flagged duplicate gets no OK count.
        ++(DataStatistics[Resources.FAILED_OK_RATE_COUNT]);
        retVal.Status = Resources.STATUS_OK;
      }
      else if (retVal.Status != Resources.STATUS_POSSIBLE_DUPLICATE)
      {
        ++(DataStatistics[Resources.FAILED_OK_RATE_COUNT]);
        retVal.Status = Resources.STATUS_OK;
      }
      // decimal.Round without a mode uses banker's rounding, so a midpoint goes to the even digit.
      retVal.Rate = decimal.Round(errorRate, 2);

      // The span here may already be stretched to the full window by the pre-window node
      // adjustment, which gives 100 percent.
      decimal percentageTime = (decimal)DurationInMinutes / totalDurationInMinutes * 100;
      retVal.TimePercent = decimal.Round(percentageTime, 2);

      // FW is a two-character slice of RawData taken in the SQL.
      retVal.Version = (string)(rawData["FW"]); //Not really formatted here, will do it when show the data
      return retVal;
    }

    /// <summary>
    /// Shared by every fetch and cleared at the start of each one; GetAllWithStat returns this very
    /// instance.
    /// </summary>
    private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
    private List<string> NodeList = new List<string>();
    private DateTime startTime = DateTime.MinValue;
    private DateTime endTime = DateTime.MaxValue;
    /// <summary>
    /// Starts at the default interval value and is replaced by the real window length on each
    /// fetch.
    /// </summary>
    private decimal totalDurationInMinutes = DEFAULT_REPORT_INTERVAL_MINUTE;
    /// <summary>
    /// Parsed once when the mapper is constructed; a setting that is not a number in
    /// invariant-culture format makes decimal.Parse throw a FormatException.
    /// </summary>
    private decimal warningThreshold = decimal.Parse(Settings.Default.FailedPacket_WarningCriteia, CultureInfo.InvariantCulture.NumberFormat);
    private decimal errorThreshold = decimal.Parse(Settings.Default.FailedPacket_ErrorCriteia, CultureInfo.InvariantCulture.NumberFormat);
    public static readonly int DEFAULT_REPORT_INTERVAL_MINUTE = 15;
    /// <summary>
    /// Used only by CheckStartAndEndTimes; it returns null for both columns when neither table
    /// holds a matching record.
    /// </summary>
    private static readonly string selectMinMaxTimeText = @"
            select MIN(combined.CreatedTime) as startTime, MAX(combined.CreatedTime) as endTime from
            (
	            select CreatedTime from WPT_FwdChannelRawData f where RawData like '08%'
	            UNION
	            select CreatedTime from WPT_FCRDataHistory h where RawData like '08%'
            ) combined
            ";

    /// <summary>
    /// RANK by CreatedTime descending gives the newest record rank 1, and joining rank n with n + 1
    /// pairs each record with the one just before it. DATEDIFF is then a positive gap in minutes,
    /// and TOP 1 by count picks the most common gap.
    /// </summary>
    private static readonly string selectIntervalText = @"
            select TOP 1 Diff as IntervalInMunutes, Count(*) as IntervalCount
            from
            ( 
	            SELECT secondData.NodeID, secondData.RowNum, DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime) as Diff
		            FROM    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
				            UNION
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory h
					            where h.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) firstData 
		            JOIN    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
				            UNION
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory h
					            where h.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) secondData 
		            ON firstData.RowNum = secondData.RowNum - 1 AND firstData.NodeID = secondData.NodeID 
            ) CountData
            Group By Diff
            order by IntervalCount DESC
            ";

    /// <summary>
    /// Only the start time is bound, because this query looks at records before the window.
    /// </summary>
    private static readonly string selectNodeText = @"
                    select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID from WPT_FwdChannelRawData f
			            where f.CreatedTime < @startTime AND RawData like '08%'
		            UNION
		            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID from WPT_FCRDataHistory h
			            where h.CreatedTime < @startTime AND RawData like '08%'
            ";

    private static readonly string selectCommandText = @"
            select TotalData.NodeID, ISNULL(DropData.DropCount, 0) as DropCount, TotalCount, DurationInMinutes, FW from
            (
	            select NodeID, FW, COUNT(CreatedTime) as TotalCount,  DateDiff(minute, MIN(CreatedTime), MAX(CreatedTime)) as DurationInMinutes from
	            (	
		            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, SUBSTRING(RawData, 40, 2) as FW, CreatedTime from WPT_FwdChannelRawData f
			            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
		            UNION
		            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, SUBSTRING(RawData, 40, 2) as FW, CreatedTime from WPT_FCRDataHistory h
			            where h.CreatedTime between @startTime and @endTime AND RawData like '08%'
	            ) data
	            group by NodeID, FW
            ) TotalData
            LEFT JOIN
            (
                select NodeID, SUM(DropCount) as DropCount
	            from
	            (
					SELECT secondData.NodeID, SUM(DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime)/@interval - 1) as DropCount
		            FROM    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) firstData 
		            JOIN    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) secondData 
		            ON firstData.RowNum = secondData.RowNum - 1 AND firstData.NodeID = secondData.NodeID 
		            group by secondData.NodeID
		            UNION ALL
		            SELECT secondData.NodeID, SUM(DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime)/@interval - 1) as DropCount
		            FROM    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) firstData 
		            JOIN    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory f
					            where f.CreatedTime between @startTime and @endTime AND RawData like '08%'
			            ) data
		            ) secondData 
		            ON firstData.RowNum = secondData.RowNum - 1 AND firstData.NodeID = secondData.NodeID 
		            group by secondData.NodeID
		          ) DropData
		          group by NodeID
            ) DropData ON TotalData.NodeID = DropData.NodeID
            ";

    #endregion Private Members
  }
  
}
