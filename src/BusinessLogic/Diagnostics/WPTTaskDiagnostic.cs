/*
 * Checks the health of scheduled tasks by running SCHTASKS.exe, reading each task's last run time,
 * last result code and run-as account from its verbose list output, and turning them into a
 * per-task overall status. The two task names seeded in InitializeTaskList drive the whole flow:
 * Run calls CheckTaskStatus for each one, picks an overall status with GetTaskOverallStatus or its
 * own rules, and writes the result back into the same TaskStatus items. When the restart task's
 * result code is 1, the restart service log is scanned with CheckRestartLogFile to confirm the
 * run. MakeVerdict then folds all items into one Diagnostic_Result and summary, comparing status
 * strings against the criteria filled by BuildDiagnosticCriteria, and Run passes the result to any
 * parent diagnostic.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;
using System.Diagnostics;
using System.IO;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Plain holder of scheduled-task properties as strings, each defaulting to empty.
    /// </summary>
    public class ScheduledTask
    {
        public string Name = string.Empty;
        public string Status = string.Empty;
        public string NextRunTime = string.Empty;
        public string LastRunTime = string.Empty;
        public string LastResult = string.Empty;
        public string RunAsUser = string.Empty;   
        public string StartTime = string.Empty;
        public string ScheduleType = string.Empty;        
        public string Days = string.Empty;
    }

    public class WPTTaskDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Service start messages that CheckRestartLogFile must find after the last-run date line;
        /// all four are needed for the restart run to count as successful.
        /// </summary>
        private static readonly string BACKCHANNEL_STARTED = @"The WPT_BackChannelDataService service was started successfully.";
        private static readonly string DIAGNOSTIC_STARTED = @"The WPT_DiagnosticService service was started successfully.";
        private static readonly string USBDC_STARTED = @"The WPT_USBDCService service was started successfully.";
        private static readonly string ALARM_STARTED = @"The WPT_AlarmNotificationService service was started successfully.";

        /// <summary>
        /// Reset and set by MakeVerdict on every Run, so it reflects only the latest run.
        /// </summary>
        private bool bWarningExists = false;
        public bool WarningExists()
        {
            return bWarningExists; 
        }

        /// <summary>
        /// Seeded with two items by both constructors; Run updates these same objects in place
        /// rather than creating new ones.
        /// </summary>
        private IList<BusinessLogic.DataModel.TaskStatus> detailItems = new List<BusinessLogic.DataModel.TaskStatus>();

        public WPTTaskDiagnostic() : base()
        {
            InitializeTaskList();
        }

        public WPTTaskDiagnostic(BaseDiagnostic parent)
            : base(parent)
        {
            InitializeTaskList();
        }

        public System.Collections.Generic.List<BusinessLogic.DataModel.TaskStatus> GetDetailData()
        {
            // The cast succeeds because the field is created as a List; callers get the live
            // instance, so a later Run changes what they hold.
            return (System.Collections.Generic.List<BusinessLogic.DataModel.TaskStatus>)detailItems;
        }

        private void InitializeTaskList()
        {
            // These names are both the /TN argument passed to SCHTASKS and the keys Run compares
            // to choose the check window (7 days for cleanup, 1 day otherwise).
            detailItems.Add(TaskStatus.CreateNewTaskStatus(Resources.TASK_RESTART, "", "", "", "", Task_Status_Overall.OK));
            detailItems.Add(TaskStatus.CreateNewTaskStatus(Resources.TASK_CLEANUP, "", "", "", "", Task_Status_Overall.OK));
        }

        /// <summary>
        /// MakeVerdict compares each item's OverallStatus string with these entries: not-run-yet
        /// and incorrect-authority give a warning, did-not-run gives an error.
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            warningCriteria[Resources.STATUS_TASK_CRITRIA] = Resources.STATUS_TASK_NOTRUNYET;
            warningCriteria[Resources.STATUS_INCORRECT_AUTHORITY] = Resources.STATUS_INCORRECT_AUTHORITY;

            errorCriteria[Resources.STATUS_TASK_CRITRIA] = Resources.STATUS_TASK_NOTRUN;
        }

        /// <summary>
        /// Returns NeverRun with both out values set to the not-available text unless a matching
        /// TaskName block is found; inside that block, Last Result 0 gives Success, 1 gives Check
        /// and any other number, such as 5, gives Failed.
        /// </summary>
        private Task_Status_LastRun CheckTaskStatus(string taskName, out string lastRunTimeStr, out string runningAuthority)
        {
            Task_Status_LastRun status = Task_Status_LastRun.NeverRun;
            lastRunTimeStr = Resources.STATUS_NOT_AVAILABLE;
            runningAuthority = Resources.STATUS_NOT_AVAILABLE;

            try
            {
                System.OperatingSystem osInfo = System.Environment.OSVersion;
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = "SCHTASKS.exe";
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // Above major version 5 the query is narrowed with /TN; otherwise every task is
                // listed and the TaskName match below picks out the right block.
                if (osInfo.Version.Major > 5)
                    p.StartInfo.Arguments = string.Format(@"/query /fo LIST /TN {0} /v", taskName);
                else
                    p.StartInfo.Arguments = string.Format(@"/query /fo LIST /v");

                p.Start();
                p.WaitForExit(1000);

                string strLine = string.Empty;
                string info = string.Empty;
                string[] str = null;
                string value = string.Empty;
                int retCode = 0;
                bool taskFound = false;
                using (StreamReader r = p.StandardOutput)
                {
                    // A blank line ends the scan only after the task block has started; earlier
                    // blank lines fall through, split into a single element and are skipped by the
                    // length check.
                    while (r.Peek() >= 0)
                    {
                        strLine = r.ReadLine();
                        //break if blank line
                        if (string.IsNullOrEmpty(strLine))
                        {
                            if (taskFound)
                                break;
                                
                        }

                        // Times contain colons too, so a value such as 10:15:00 arrives as the
                        // pieces " 10", "15" and "00"; the Last Run Time branch joins them back
                        // with ':'.
                        str = strLine.Split(':');
                        if (str.Length <= 1)
                            continue;

                        info = str[0];
                        // The match uses Contains on the trimmed value, so the first block whose
                        // TaskName includes taskName is taken and later TaskName lines are
                        // ignored.
                        if (info.Contains("TaskName") && !taskFound)
                        {
                            value = str[1].Trim();
                            if (value.Contains(taskName))
                                taskFound = true;
                        }
                        else if (taskFound)
                        {
                            if (info.Contains("Last Run Time"))
                            {
                                // A not-available or "Never" time keeps the default text, which
                                // Run and GetTaskOverallStatus treat as not run yet.
                                if (str[1].Contains(Resources.STATUS_NOT_AVAILABLE) || str[1].Contains("Never"))
                                {
                                    lastRunTimeStr = Resources.STATUS_NOT_AVAILABLE;
                                }
                                else
                                {
                                    lastRunTimeStr = string.Empty;
                                    for (int i = 1; i < str.Length; i++)
                                    {
                                        if (i == str.Length - 1) //last one, Time
                                            lastRunTimeStr += str[i];
                                        else
                                            lastRunTimeStr += str[i] + ":";                                            
                                    }
                                    lastRunTimeStr = lastRunTimeStr.Trim();
                                }
                            }
                            else if (info.Contains("Last Result"))
                            {
                                if (str[1].Contains(Resources.STATUS_NOT_AVAILABLE))
                                {
                                    value = Resources.STATUS_NOT_AVAILABLE;
                                }
                                else
                                {
                                    // A non-numeric code makes Parse throw; the catch below then
                                    // resets the time and status, while runningAuthority keeps
                                    // whatever was already read.
                                    retCode = Int32.Parse(str[1].Trim());
                                    if (retCode == 0)
                                        status = Task_Status_LastRun.Success;
                                    else
                                    {
                                        status = Task_Status_LastRun.Failed;
                                        // since the service control has been changed to call for application exit in lieu of calling Environment.Exit, the return code is also changed to 1
                                        // the task scheduler treats 1 as if the return code is n/a
                                        // for this one, we need to check the corresponding service's log for verification
                                        if (retCode == 1)
                                        {
                                            // Code 1 is not taken as a failure here; Run checks
                                            // the restart task's log before deciding.
                                            status = Task_Status_LastRun.Check;
                                        }
                                    }
                                }
                            }
                            else if (info.Contains("Run As User"))
                            {
                                // Normalised to the expected account text when it is contained;
                                // any other value is kept so Run can flag it as incorrect
                                // authority.
                                if (str[1].Contains(Resources.WPT_TASK_RUN_AS))
                                {
                                    runningAuthority = Resources.WPT_TASK_RUN_AS;
                                }
                                else
                                {
                                    runningAuthority = str[1].Trim();
                                }
                            }
                        }
                    }
                }                
                p.Dispose();
            }
            catch
            {
                // Any failure, such as SCHTASKS not starting or a bad result code, reports the
                // task as never run with no known time.
                lastRunTimeStr = Resources.STATUS_NOT_AVAILABLE;
                status = Task_Status_LastRun.NeverRun;
            }

            return status;
        }

        /// <summary>
        /// The strings returned here are also what MakeVerdict compares against the criteria
        /// dictionaries, so the mapping and BuildDiagnosticCriteria must use the same resources.
        /// </summary>
        private string GetOverallStatusString(Task_Status_Overall status)
        {
            string statusStr = string.Empty;
            switch (status)
            {
                case Task_Status_Overall.OK:
                    statusStr = Resources.STATUS_OK;
                    break;

                case Task_Status_Overall.NotRunYet:
                    statusStr = Resources.STATUS_TASK_NOTRUNYET;
                    break;

                case Task_Status_Overall.DidNotRun:
                    statusStr = Resources.STATUS_TASK_NOTRUN;
                    break;

                case Task_Status_Overall.Failed:
                    statusStr = Resources.STATUS_FAILED;
                    break;

                case Task_Status_Overall.IncorrectAuthority:
                    statusStr = Resources.STATUS_INCORRECT_AUTHORITY;
                    break;

                default:
                    statusStr = Resources.STATUS_UNKNOWN;
                    break;
            }
            return statusStr;
        }

        /// <summary>
        /// Check has no case, so a task left in Check is shown as unknown.
        /// </summary>
        private string GetLastRunStatusString(Task_Status_LastRun status)
        {
            string statusStr = string.Empty;
            switch (status)
            {
                case Task_Status_LastRun.Success:
                    statusStr = Resources.STATUS_SUCCESS;
                    break;

                case Task_Status_LastRun.Failed:
                    statusStr = Resources.STATUS_FAILED;
                    break;

                case Task_Status_LastRun.NeverRun:
                    statusStr = Resources.STATUS_NEVERRUN;
                    break;

                default:
                    statusStr = Resources.STATUS_UNKNOWN;
                    break;
            }
            return statusStr;
        }

        /// <summary>
        /// A not-available time gives NotRunYet; so does a last run more than checkDays before the
        /// installation time. Otherwise a last run older than checkDays from now gives DidNotRun,
        /// and a recent one gives Failed, or NotRunYet for NeverRun. Example: cleanup task that
        /// failed 2 days ago, after installation: 2 is not over 7, so Failed; 10 days ago gives
        /// DidNotRun.
        /// </summary>
        private Task_Status_Overall GetTaskOverallStatus(Task_Status_LastRun lastRunStatus, string lastRunTimeStr, string taskName)
        {
            Task_Status_Overall status = Task_Status_Overall.NotRunYet;
            if (lastRunTimeStr.Contains(Resources.STATUS_NOT_AVAILABLE))
            {
                status = Task_Status_Overall.NotRunYet;
            }
            else
            {
                // check if the task has not been run
                DateTime installationTime = CentralServerUploadChecker.GetInstallationTime();

                // Parsed with the current culture, matching the form Run produced when it
                // normalised the string.
                DateTime lastRunTime = Convert.ToDateTime(lastRunTimeStr);
                // Negative when the last run came after installation, so that case never exceeds
                // checkDays.
                TimeSpan tSpan = installationTime - lastRunTime;
                
                int checkDays = 1;
                if (taskName == Resources.TASK_CLEANUP)
                    checkDays = 7;
                if (tSpan.TotalDays > checkDays)
                {
                    status = Task_Status_Overall.NotRunYet;
                }
                else
                {
                    // check if the task did not run regardless last run status
                    tSpan = DateTime.Now - lastRunTime;
                    if (tSpan.TotalDays > checkDays)
                    {
                        status = Task_Status_Overall.DidNotRun;
                    }
                    else  // last run has failed   
                    {
                        status = Task_Status_Overall.Failed;
                        if (lastRunStatus == Task_Status_LastRun.NeverRun)
                        {
                            status = Task_Status_Overall.NotRunYet;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Returns true only if a line containing the last-run date is found and, from that line
        /// on, all four start messages appear. Errors opening or reading the log give false; the
        /// date parse sits before the try, so its exceptions reach the caller.
        /// </summary>
        private bool CheckRestartLogFile(string lastRunTimeStr)
        {
            bool success = false;
            DateTime lastRunTime;
            lastRunTime = Convert.ToDateTime(lastRunTimeStr);
            // A fixed en-US month/day/year format, so the text searched for does not depend on the
            // machine's culture.
            string dateStr = lastRunTime.ToString("MM/dd/yyyy", new System.Globalization.CultureInfo("en-US"));

            try
            {

                bool bFound = false;
                bool bBackChannelStarted = false;
                bool bDiagnosticStarted = false;
                bool bUSBDCStarted = false;
                bool bAlarmStarted = false;
                using (StreamReader sr = File.OpenText(Resources.WPT_RESTART_SERVICE_LOG_FILEPATH))
                {
                    string s = string.Empty;
                    while (sr.Peek() >= 0)
                    {
                        s = sr.ReadLine();
                        if (s.Contains(dateStr))
                        {
                            // Never reset, so start messages anywhere after the first line with
                            // that date count, even if they fall under a later date.
                            bFound = true;// line found that tells the date of last run.
                        }      
                        if(bFound)
                        {                            
                            if(s.Contains(BACKCHANNEL_STARTED))
                            {
                                // line found that tells BackChannel Service has been re-started
                                bBackChannelStarted = true;
                            }
                            if (s.Contains(DIAGNOSTIC_STARTED))
                            {
                                // line found that tells Diagnostic Service has been re-started
                                bDiagnosticStarted = true;
                            }    
                            if (s.Contains(USBDC_STARTED))
                            {
                                // line found that tells USBDC Service has been re-started
                                bUSBDCStarted = true;
                            }    
                            if(s.Contains(ALARM_STARTED))
                            {
                                // line found that tells Alarm Service has been re-started
                                bAlarmStarted = true;
                            }                              
                        }   
                    }
                }
                if(bFound && bBackChannelStarted && bDiagnosticStarted 
                        && bUSBDCStarted && bAlarmStarted)//need to see all the lines in the log file before it gets deleted.
                {
                    success = true;
                }
            }
            catch
            {

            }
            
            return success;
        }

        /// <summary>
        /// For each task, reads its scheduler state, settles the last-run and overall status, and
        /// stores the display values on the item; the aggregate verdict is built only after every
        /// item is updated.
        /// </summary>
        public override Diagnostic_Result Run()
        {
            foreach (BusinessLogic.DataModel.TaskStatus item in detailItems)
            {
                string lastRunTimeStr = string.Empty;
                string runningAuthority = string.Empty;
                Task_Status_LastRun lastRunStatus = CheckTaskStatus(item.Name, out lastRunTimeStr, out runningAuthority);
                // check for not available
                if (lastRunStatus == Task_Status_LastRun.Success && lastRunTimeStr.Contains(Resources.STATUS_NOT_AVAILABLE))
                    lastRunStatus = Task_Status_LastRun.NeverRun;

                // Round-trips the time through DateTime so it is stored in the current culture's
                // default form, which later Convert.ToDateTime calls can read back.
                if (!string.IsNullOrEmpty(lastRunTimeStr) && !lastRunTimeStr.Contains(Resources.STATUS_NOT_AVAILABLE))
                    lastRunTimeStr = Convert.ToDateTime(lastRunTimeStr).ToString();

                Task_Status_Overall overallStatus = Task_Status_Overall.NotRunYet;
                // A successful task is OK unless its last run is older than its window (DidNotRun)
                // or it ran under another account (IncorrectAuthority). Example: cleanup that ran
                // 5 days ago stays OK; restart that ran 2 days ago becomes DidNotRun.
                if (lastRunStatus == Task_Status_LastRun.Success)
                {
                    overallStatus = Task_Status_Overall.OK;

                    DateTime lastRunTime = Convert.ToDateTime(lastRunTimeStr);

                    int checkDays = 1;
                    if (item.Name == Resources.TASK_CLEANUP)
                        checkDays = 7;
                    TimeSpan tSpan = DateTime.Now - lastRunTime;
                    if (tSpan.TotalDays > checkDays)
                    {
                        overallStatus = Task_Status_Overall.DidNotRun;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(runningAuthority) && !runningAuthority.Contains(Resources.STATUS_NOT_AVAILABLE) && !runningAuthority.Contains(Resources.WPT_TASK_RUN_AS))
                        {
                            overallStatus = Task_Status_Overall.IncorrectAuthority;                            
                        }
                    }
                }
                else if (lastRunStatus == Task_Status_LastRun.Failed)
                {
                    overallStatus = GetTaskOverallStatus(lastRunStatus, lastRunTimeStr, item.Name);
                }
                else if (lastRunStatus == Task_Status_LastRun.NeverRun)
                {
                    overallStatus = GetTaskOverallStatus(lastRunStatus, lastRunTimeStr, item.Name);
                }
                else if (lastRunStatus == Task_Status_LastRun.Check)
                {
                    // Only the restart task is verified through its service log; any other task in
                    // Check goes straight to GetTaskOverallStatus.
                    if (item.Name == Resources.TASK_RESTART)
                    {
                        if (lastRunTimeStr.Contains(Resources.STATUS_NOT_AVAILABLE))
                        {
                            overallStatus = Task_Status_Overall.NotRunYet;
                        }
                        else
                        {
                            // A confirmed restart is then handled like a Success, with the same
                            // age and account checks.
                            bool success = CheckRestartLogFile(lastRunTimeStr);
                            if (success)
                            {
                                lastRunStatus = Task_Status_LastRun.Success;
                                overallStatus = Task_Status_Overall.OK;

                                // check if the task has not been run
                                DateTime lastRunTime = Convert.ToDateTime(lastRunTimeStr);

                                // The restart task always uses the one-day window here.
                                int checkDays = 1;
                                TimeSpan tSpan = DateTime.Now - lastRunTime;
                                if (tSpan.TotalDays > checkDays)
                                {
                                    overallStatus = Task_Status_Overall.DidNotRun;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(runningAuthority) && !runningAuthority.Contains(Resources.STATUS_NOT_AVAILABLE) && !runningAuthority.Contains(Resources.WPT_TASK_RUN_AS))
                                    {
                                        overallStatus = Task_Status_Overall.IncorrectAuthority;
                                    }
                                }
                            }
                            else
                            {
                                // An unconfirmed restart is counted as failed, so
                                // GetTaskOverallStatus decides among NotRunYet, DidNotRun and
                                // Failed.
                                lastRunStatus = Task_Status_LastRun.Failed;
                                overallStatus = GetTaskOverallStatus(lastRunStatus, lastRunTimeStr, item.Name);
                            }
                        }
                    }
                    else
                    {
                        // The last-run status stays Check here, so the item's last-run text is the
                        // unknown label.
                        overallStatus = GetTaskOverallStatus(lastRunStatus, lastRunTimeStr, item.Name);
                    }

                }

                item.OverallStatusEnum = overallStatus;
                // MakeVerdict reads this string, not only the enum, so both must be set together.
                item.OverallStatus = GetOverallStatusString(overallStatus);

                item.LastRunStatus = GetLastRunStatusString(lastRunStatus);
                item.LastRun = lastRunTimeStr;

                // The account suffix is added only when the task is not OK; for example, a recent
                // successful run under another account is IncorrectAuthority and shows the account
                // followed by " - " and the incorrect-authority text.
                if (overallStatus != Task_Status_Overall.OK)
                {
                    if (!string.IsNullOrEmpty(runningAuthority) && !runningAuthority.Contains(Resources.STATUS_NOT_AVAILABLE) && !runningAuthority.Contains(Resources.WPT_TASK_RUN_AS))
                    {
                        runningAuthority = runningAuthority + " - " + Resources.STATUS_INCORRECT_AUTHORITY;                        
                    }   
                }
                item.RunAs = runningAuthority;
            }

            // MakeVerdict needs every item's final status, so it must follow the loop; the parent
            // then receives the finished result.
            MakeVerdict();

            if (parentDiagnostic != null)
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);

            return diagnosticResult;
        }

        /// <summary>
        /// Any did-not-run or failed item makes the result Error; not-run-yet or
        /// incorrect-authority items give Warning only if no error was seen. In the summary,
        /// did-not-run outranks failed and incorrect authority outranks not-run-yet. Example: one
        /// Failed item and one IncorrectAuthority item give Error with the failed summary, while
        /// bWarningExists is still true.
        /// </summary>
        private void MakeVerdict()
        {
            diagnosticResult = Diagnostic_Result.OK;
            bWarningExists = false;

            bool bDidNotRunErrorFound = false;
            bool bIncorrectAuthorityFound = false;

            foreach (BusinessLogic.DataModel.TaskStatus item in detailItems)
            {                
                // Matches by string, so this catches DidNotRun through the shared resource text.
                if (item.OverallStatus == errorCriteria[Resources.STATUS_TASK_CRITRIA])
                {
                    diagnosticResult = Diagnostic_Result.Error;
                    bDidNotRunErrorFound = true;
                }

                // Failed is matched by enum because no criteria entry exists for it.
                if (item.OverallStatusEnum == Task_Status_Overall.Failed)
                {
                    diagnosticResult = Diagnostic_Result.Error;
                }

                if (item.OverallStatus == warningCriteria[Resources.STATUS_TASK_CRITRIA])
                {
                    // Error, once set, is never lowered to Warning by a later item.
                    if(diagnosticResult != Diagnostic_Result.Error)
                        diagnosticResult = Diagnostic_Result.Warning;
                    bWarningExists = true;
                }
                if (item.OverallStatus == warningCriteria[Resources.STATUS_INCORRECT_AUTHORITY])
                {
                    if (diagnosticResult != Diagnostic_Result.Error)
                        diagnosticResult = Diagnostic_Result.Warning;
                    bIncorrectAuthorityFound = true;
                    bWarningExists = true;
                }
            }

            if (diagnosticResult == Diagnostic_Result.OK)
            {
                diagnosticSummary = Resources.STATUS_OK;
            }
            else if (diagnosticResult == Diagnostic_Result.Warning)
            {
                if (bIncorrectAuthorityFound)
                {
                    diagnosticSummary = Resources.STATUS_INCORRECT_AUTHORITY;
                }
                else
                {
                    // if there is any item not run yet
                    diagnosticSummary = Resources.STATUS_TASK_NOTRUNYET;
                }
            }
            else if(diagnosticResult == Diagnostic_Result.Error)
            {
                if (bDidNotRunErrorFound)
                {
                    // if any item did not run
                    diagnosticSummary = Resources.STATUS_TASK_NOTRUN;
                }
                else
                {
                    // if there is any item failed
                    diagnosticSummary = Resources.STATUS_FAILED;
                }
            }
            else
            {
                diagnosticSummary = Resources.STATUS_UNKNOWN;
            }
        }
    }
}
