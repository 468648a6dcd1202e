/*
 * Grades failed-packet health over a time window by pulling per-node WPT and RWAL failure rows,
 * plus their summary counts, from a data context, then judging the summed error and warning
 * counts. Run clears the previous detail lists and reads the window from the parent diagnostic. It
 * fetches the WPT set and then the RWAL set through one context, copies each reporting interval up
 * to the parent and grandparent, and hands the verdict to the parent. The getters expose what the
 * latest Run captured, so they mean something only after Run.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
  /// <summary>
  /// Diagnostic class for measuring Failed Packet Rate.
  /// </summary>
  public class FailedPacketDiagnostic : BaseDiagnostic
  {
    /// <summary>
    /// Returns null before the first Run; the cast succeeds only when the data context returned a
    /// List rather than another IList.
    /// </summary>
    public List<WPTFailedPacketData> GetDetailWPTData()
    {
      return (List<WPTFailedPacketData>)(detailWPTFailedPKTItems);
    }

    public List<RWALFailedPacketData> GetDetailRWALData()
    {
      return (List<RWALFailedPacketData>)(detailRWALFailedPKTItems);
    }
    
    /// <summary>
    /// The counts start at zero and are never reset, so a key missing from a later Run's statistics
    /// leaves the earlier Run's value in place.
    /// </summary>
    public int GetPossibleWPTPacketCount()
    {
      return WPTPossiblePacketCounts;
    }

    public int GetPossibleRWALPacketCount()
    {
      return RWALPossiblePacketCounts;
    }

    public int GetWPTPacketErrorCount()
    {
      return WPTErrorCount;
    }

    public int GetRWALPacketErrorCount()
    {
      return RWALErrorCount;
    }

    public int GetWPTPacketWarningCount()
    {
      return WPTWarningCount;
    }

    public int GetRWALPacketWarningCount()
    {
      return RWALWarningCount;
    }

    public FailedPacketDiagnostic()
      : base()
    { }

    public FailedPacketDiagnostic(BaseDiagnostic parent)
      : base(parent)
    { }

    protected override void BuildDiagnosticCriteria()
    {
      // Both criteria keep the raw setting strings under one key; the WPT mapper parses the same
      // two settings as invariant-culture decimals for its own thresholds.
      warningCriteria[Resources.STATUS_FAILED_PACKET_PERCENTAGE] = Settings.Default.FailedPacket_WarningCriteia;
      errorCriteria[Resources.STATUS_FAILED_PACKET_PERCENTAGE] = Settings.Default.FailedPacket_ErrorCriteia;
    }

    public override Diagnostic_Result Run()
    {
      // Clearing the old lists matters only when Run is repeated; the fetches below replace both
      // references anyway.
      if (detailWPTFailedPKTItems != null)
      {
        detailWPTFailedPKTItems.Clear();
      }

      if (detailRWALFailedPKTItems != null)
      {
        detailRWALFailedPKTItems.Clear();
      }

      DataAccessProviderFactory providerFactory = new DataAccessProviderFactory();
      using (IDataContext providerContext = providerFactory.GetDataContext())
      {
        DateTime retrievedStartTime = parentDiagnostic.StartTime;
        DateTime retrievedEndTime = parentDiagnostic.EndTime;

        //get detail WPT data
        Dictionary<String, Int32> processingData;
        // The window is passed by ref, so any change the WPT fetch makes to it carries into the
        // RWAL fetch below.
        detailWPTFailedPKTItems = providerContext.GetAllWithStat<WPTFailedPacketData>(ref retrievedStartTime, ref retrievedEndTime, out processingData);

        // The interval is copied only when the statistics contain it; otherwise this instance, the
        // parent and the grandparent keep their earlier values.
        if (processingData.ContainsKey(Resources.STATUS_REPORTING_INTERVAL))
        {
          WPTIntervalInMinutes = processingData[Resources.STATUS_REPORTING_INTERVAL];
          parentDiagnostic.WPTIntervalInMinutes = WPTIntervalInMinutes;
          parentDiagnostic.ParentDiagnostic.WPTIntervalInMinutes = WPTIntervalInMinutes;
        }

        if (processingData.ContainsKey(Resources.TOTAL_POSSIBLE_PACKET_COUNT))
        {
          WPTPossiblePacketCounts = processingData[Resources.TOTAL_POSSIBLE_PACKET_COUNT];
        }

        if (processingData.ContainsKey(Resources.FAILED_ERROR_RATE_COUNT))
        {
          WPTErrorCount = processingData[Resources.FAILED_ERROR_RATE_COUNT];
        }

        if (processingData.ContainsKey(Resources.FAILED_WARNING_RATE_COUNT))
        {
          WPTWarningCount = processingData[Resources.FAILED_WARNING_RATE_COUNT];
        }
        if(processingData != null)
          processingData.Clear();

        //get detail RWAL data
        detailRWALFailedPKTItems = providerContext.GetAllWithStat<RWALFailedPacketData>(ref retrievedStartTime, ref retrievedEndTime, out processingData);

        if (processingData.ContainsKey(Resources.STATUS_REPORTING_INTERVAL))
        {
          RWALIntervalInMinutes = processingData[Resources.STATUS_REPORTING_INTERVAL];
          parentDiagnostic.RWALIntervalInMinutes = RWALIntervalInMinutes;
          parentDiagnostic.ParentDiagnostic.RWALIntervalInMinutes = RWALIntervalInMinutes;
        }

        if (processingData.ContainsKey(Resources.TOTAL_POSSIBLE_PACKET_COUNT))
        {
          RWALPossiblePacketCounts = processingData[Resources.TOTAL_POSSIBLE_PACKET_COUNT];
        }
        
        if (processingData.ContainsKey(Resources.FAILED_ERROR_RATE_COUNT))
        {
          RWALErrorCount = processingData[Resources.FAILED_ERROR_RATE_COUNT];
        }

        if (processingData.ContainsKey(Resources.FAILED_WARNING_RATE_COUNT))
        {
          RWALWarningCount = processingData[Resources.FAILED_WARNING_RATE_COUNT];
        }

        // Runs after both fetches because the verdict sums the WPT and RWAL counters.
        MakeVerdict();
      }

      // The parent receives the same result value that Run returns.
      if (parentDiagnostic != null)
      {
        parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
      }
      return diagnosticResult;
    }

    /// <summary>
    /// Error outranks warning, and warnings are appended to an error summary. For example, WPT 2
    /// errors and 1 warning plus RWAL 1 error and 2 warnings gives Error with "3 Error(s), 3
    /// Warning(s)"; zero errors and 4 warnings gives Warning with "4 Warning(s)".
    /// </summary>
    private void MakeVerdict()
    {
      int errorCount = WPTErrorCount + RWALErrorCount;
      int warningCount = WPTWarningCount + RWALWarningCount;

      if (errorCount == 0 && warningCount == 0)
      {
        diagnosticResult = Diagnostic_Result.OK;
        diagnosticSummary = Resources.STATUS_NORMAL;
      }

      if (errorCount > 0)
      {
        diagnosticResult = Diagnostic_Result.Error;
        diagnosticSummary = errorCount.ToString() + " Error(s)";
      }

      if (warningCount > 0)
      {
        if (errorCount == 0)
        {
          diagnosticResult = Diagnostic_Result.Warning;
          diagnosticSummary = warningCount.ToString() + " Warning(s)";
        }
        else
        {
          diagnosticSummary += ", " + warningCount.ToString() + " Warning(s)";
        }
      }
    }

    /// <summary>
    /// Filled by the data context in Run and exposed through the getters above.
    /// </summary>
    private IList<WPTFailedPacketData> detailWPTFailedPKTItems;
    private IList<RWALFailedPacketData> detailRWALFailedPKTItems;

    private int WPTErrorCount;
    private int WPTWarningCount;
    private int RWALErrorCount;
    private int RWALWarningCount;
    private int WPTPossiblePacketCounts;
    private int RWALPossiblePacketCounts;
  }
}
