/*
 * Opens the diagnostic detail windows of a WinForms app in response to string routes. NavigateTo
 * reads the current presenter from NavigationService.Argument and picks a Show method for the
 * route. Each Show method gets a fresh Detail_CommonForm from ValidateForm and stores it in that
 * route's field. It then fills the window with help text, chosen from the shared
 * MainViewPresenter.mainResult diagnostics or from the presenter's view summaries, plus an
 * optional content form, and shows it. The "main" route closes every open detail window instead.
 * Many routes read MainViewPresenter.mainResult without null checks, so it must be filled before
 * they are taken.
 */
namespace EvnoTec.Presentation.Forms
{
    using System;
    using System.Windows.Forms;
    using EvnoTec.Presentation.Logic;
    using EvnoTec.Properties;

    /// <summary>
    /// Implements INavigationService for the desktop UI. It holds one window reference per detail
    /// route, so through this service each route has at most one open window at a time.
    /// </summary>
    class ApplicationNavigationService : INavigationService
    {
        /// <summary>
        /// Kept from the constructor and used only by ShowFailedPacketDetail, which casts it to
        /// MainGUI to read the start and end times. That route therefore needs a MainGUI here.
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// One field per detail route, each holding the last window created for it, so the next
        /// request for the same route, or the "main" route, can close it first.
        /// </summary>
        private Detail_CommonForm detail_DB_Form = null;
        private Detail_CommonForm detail_WTPTally_Form = null;
        private Detail_CommonForm detail_RWAL_Form = null;
        private Detail_CommonForm detail_DUP_Form = null;
        private Detail_CommonForm detail_SVC_Form = null;
        private Detail_CommonForm detail_TASK_Form = null;
        private Detail_CommonForm detail_SQLIIS_Form = null;
        private Detail_CommonForm detail_Central_Form = null;
        private Detail_CommonForm detail_HOP_Form = null;
        private Detail_CommonForm detail_PKT_Form = null;
        private Detail_CommonForm detail_WPTPERDEVICE_Form = null;
        private Detail_CommonForm detail_RSSI_Form = null;
        private Detail_CommonForm detail_SW_Form = null;
        private Detail_CommonForm detail_FW_Form = null;
        private Detail_CommonForm detail_HVAC_Form = null;
        private Detail_CommonForm detail_ACTION_Form = null;
        private Detail_CommonForm detail_WIRELESS_Form = null;

        public ApplicationNavigationService(Form mainForm)
        {
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Dispatches a route name to its Show method. The presenter comes from an as-cast, so it
        /// is null when the argument is not a BaseViewPresenter. Routes that use it cast again to a
        /// specific presenter type and read its View, which needs that exact type. The swupdate,
        /// firmware, action and wireless routes take no presenter. Names match case-sensitively,
        /// and an unknown name throws ArgumentOutOfRangeException.
        /// </summary>
        public void NavigateTo(string url)
        {
            BaseViewPresenter presenter = NavigationService.Argument as BaseViewPresenter;

            switch (url)
            {
                // Closes the detail windows without clearing the fields. The next Show call for a
                // route finds its old form disposed, since closing a modeless form disposes it,
                // and replaces it.
                case "main":
                    CloseAllDetailForms();
                    break;
                case "db_detail":
                    ShowDBDetail(presenter);
                    break;
                case "wtp_detail":
                    ShowWPTDetail(presenter);
                    break;
                case "rwal_detail":
                    ShowRWALDetail(presenter);
                    break;
                case "dup_detail":
                    ShowDuplicateDetail(presenter);
                    break;
                case "service_detail":
                    ShowServiceDetail(presenter);
                    break;
                case "task_detail":
                    ShowTaskDetail(presenter);
                    break;
                case "sqliis_detail":
                    ShowSQLIISDetal(presenter);
                    break;
                case "central_detail":
                    ShowCentralDetail(presenter);
                    break;
                case "hop_detail":
                    ShowHighHopDetail(presenter);
                    break;
                case "packet_detail":
                    ShowFailedPacketDetail(presenter);
                    break;
                case "wptperdevice_detail":
                    ShowHighWPTDetail(presenter);
                    break;
                case "rssi_detail":
                    ShowRSSIDetail(presenter);
                    break;
                case "swupdate_detail":
                    ShowSoftwareDetail();
                    break;
                case "firmware_detail":
                    ShowFirmwareDetail();
                    break;
                case "hvac_detail":
                    ShowHVACCalibrationDetail(presenter);
                    break;
                case "action_detail":
                    ShowActionDetail();
                    break;
                case "wireless_detail":
                    ShowWirelessDetail();
                    break;

                default:
                    throw new ArgumentOutOfRangeException("url", url, "Unrecognized url.");
            }
        }

        /// <summary>
        /// Returns a new Detail_CommonForm with the given title and base help text. A window that
        /// is still open is closed first, so a repeated request replaces the old window rather than
        /// reusing it. After the first block the reference is null or disposed, so the second block
        /// always runs and every call creates a new form. Callers must store the result back into
        /// their field, because the parameter is passed by value.
        /// </summary>
        private Detail_CommonForm ValidateForm(Detail_CommonForm detailForm, string title, string helpContent)
        {
            if (detailForm != null && !detailForm.IsDisposed)
            {
                detailForm.Close();
                detailForm = null;
            }
            if (detailForm == null || detailForm.IsDisposed)
            {
                detailForm = new Detail_CommonForm();
                detailForm.Text = title;
                detailForm.SetHelpContent(helpContent);
            }
            return detailForm;
        }

        /// <summary>
        /// Closes every detail window that is still open. Fields that are null or already disposed
        /// are skipped by CloseChildDetailForm, so calling this twice, or before any window exists,
        /// does nothing for them.
        /// </summary>
        private void CloseAllDetailForms()
        {
            CloseChildDetailForm(detail_DB_Form);
            CloseChildDetailForm(detail_WTPTally_Form);
            CloseChildDetailForm(detail_RWAL_Form);
            CloseChildDetailForm(detail_DUP_Form);
            CloseChildDetailForm(detail_SVC_Form);
            CloseChildDetailForm(detail_TASK_Form);
            CloseChildDetailForm(detail_SQLIIS_Form);
            CloseChildDetailForm(detail_Central_Form);
            CloseChildDetailForm(detail_HOP_Form);
            CloseChildDetailForm(detail_PKT_Form);
            CloseChildDetailForm(detail_WPTPERDEVICE_Form);
            CloseChildDetailForm(detail_RSSI_Form);
            CloseChildDetailForm(detail_SW_Form);
            CloseChildDetailForm(detail_FW_Form);
            CloseChildDetailForm(detail_HVAC_Form);
            CloseChildDetailForm(detail_ACTION_Form);
            CloseChildDetailForm(detail_WIRELESS_Form);
        }

        /// <summary>
        /// Closes the given window when it exists and is not disposed. Only the local parameter is
        /// set to null, so the caller's field still points to the closed form. ValidateForm's
        /// IsDisposed check handles that case on the next request.
        /// </summary>
        private void CloseChildDetailForm(Detail_CommonForm detailForm)
        {
            if (detailForm != null && !detailForm.IsDisposed)
            {
                detailForm.Close();
                detailForm = null;
            }
        }

        /// <summary>
        /// Builds the database size window in order: base database help, then warning and/or error
        /// help from the database diagnostic flags in mainResult (both can be added), the DBDetail
        /// content, and the closing help text.
        /// </summary>
        private void ShowDBDetail(BaseViewPresenter parentPresenter)
        {
            detail_DB_Form = ValidateForm(detail_DB_Form, Resources.DBSIZE_DETAIL_TITLE, Resources.HELP_INSTALL_DB);

            DBDetail form = new DBDetail();
            if (MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Warning)
            {
                detail_DB_Form.AddHelpContent(Resources.HELP_INSTALL_DB_WARNING);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Error)
            {
                detail_DB_Form.AddHelpContent(Resources.HELP_INSTALL_DB_ERROR);
            }

            detail_DB_Form.AddContentForm(form);
            detail_DB_Form.AddHelpContent(Resources.HELP_BOTTOM);
            // Show is modeless, so the main window stays usable and windows of different routes
            // can be open together.
            detail_DB_Form.Show();
        }

        /// <summary>
        /// Builds the one-line summary shown above a tally table. A main summary equal to
        /// STATUS_NONE is returned unchanged. Otherwise each nonzero count becomes "label: count".
        /// The OK, offline and stranded parts are joined and wrapped in a commissioned total, and
        /// the non-commissioned part follows after a comma and two spaces. When all four counts are
        /// zero and the main summary is not STATUS_NONE, the result is an empty string.
        /// </summary>
        private string GetTallyTableSummary(bool bRWAL, string mainSummary, int OKCount, int NonCommissionedCount, int StrandedCount, int OfflineCount)
        {
            string tableSummary = string.Empty;
            if (mainSummary == Resources.STATUS_NONE)
            {
                tableSummary = mainSummary;
            }
            else
            {
                string oks = string.Empty; 
                string offlines = string.Empty; 
                string strandeds = string.Empty; 
                string noncommissioneds = string.Empty; 
                string commissioneds = string.Empty;

                // Counts of zero or below produce no part, so they never appear in the text.
                if (OKCount > 0)
                {
                    oks = Resources.STATUS_OK + ": " + OKCount.ToString(); 
                }
                if (NonCommissionedCount > 0)
                {
                    noncommissioneds = Resources.STATUS_NON_COMMISSIONED + ": " + NonCommissionedCount.ToString();

                }
                if (StrandedCount > 0)
                {
                    strandeds = Resources.STATUS_STRANDED + ": " + StrandedCount.ToString(); 
                }
                if (OfflineCount > 0)
                {
                    offlines = Resources.STATUS_OFFLINE + ": " + OfflineCount.ToString();
                }

                // Joining in this order fixes the text order as OK, offline, stranded. The empty
                // checks keep a leading ", " out when earlier parts are missing.
                if (!string.IsNullOrEmpty(oks))
                {
                    commissioneds = oks;
                }
                if (!string.IsNullOrEmpty(offlines))
                {
                    if (string.IsNullOrEmpty(commissioneds))
                    {
                        commissioneds = offlines;
                    }
                    else
                    {
                        commissioneds = commissioneds + ", " + offlines;
                    }
                }
                if (!string.IsNullOrEmpty(strandeds))
                {
                    if (string.IsNullOrEmpty(commissioneds))
                    {
                        commissioneds = strandeds;
                    }
                    else
                    {
                        commissioneds = commissioneds + ", " + strandeds;
                    }
                }

                if (!string.IsNullOrEmpty(commissioneds))
                {
                    // Worked example: OK 5, stranded 2, offline 1 and non-commissioned 3 give
                    // commissionedCount 8 and the text "<commissioned>: 8 ( <ok>: 5, <offline>: 1,
                    // <stranded>: 2 ),  <non-commissioned>: 3", where the bracketed names stand
                    // for the resource labels. Non-commissioned devices are not included in the
                    // total.
                    int commissionedCount = OKCount + StrandedCount + OfflineCount;
                    // The setting is parsed only for RWAL tallies, because && stops when bRWAL is
                    // false. A non-numeric setting then throws FormatException. When the total
                    // exceeds the limit, the limit is shown in the brackets: with a limit of 6 and
                    // the counts above, the text reads "( > 6; ... )".
                    if (bRWAL && commissionedCount > int.Parse(Settings.Default.RWAL_Total_ErrorCriteia))
                    {
                        commissioneds = Resources.STATUS_COMMISSIONED + ": " + commissionedCount.ToString() +
                            " ( > " + Settings.Default.RWAL_Total_ErrorCriteia + "; " + commissioneds + " )";
                    }
                    else
                    {
                        commissioneds = Resources.STATUS_COMMISSIONED + ": " + commissionedCount.ToString() +
                            " ( " + commissioneds + " )";
                    }

                    if (string.IsNullOrEmpty(noncommissioneds))
                    {
                        tableSummary = commissioneds;
                    }
                    else
                    {
                        tableSummary = commissioneds + ",  " + noncommissioneds;
                    }
                }
                else if (!string.IsNullOrEmpty(noncommissioneds))
                {
                    // Only non-commissioned devices were counted, so their part stands alone
                    // without a commissioned total.
                    tableSummary = noncommissioneds;
                }
            }
            return tableSummary;
        }

        /// <summary>
        /// Shows the WPT tally window. The summary text comes from the InstallationViewPresenter's
        /// view and the counts from the WPT tally diagnostic in mainResult. Each nonzero count adds
        /// its own help paragraph in the order OK, non-commissioned, stranded, offline, which
        /// differs from the order used in the summary text.
        /// </summary>
        private void ShowWPTDetail(BaseViewPresenter parentPresenter)
        {
            detail_WTPTally_Form = ValidateForm(detail_WTPTally_Form, Resources.WPTTALLY_DETAIL_TITLE, Resources.HELP_INSTALL_WPT);

            WPTTallyDetail form = new WPTTallyDetail();
            form.Table.TableTitle = Resources.WPTTALLY_DETAIL_TABLE_TITLE;
            // The as-cast yields null for any other presenter type, and reading View then throws
            // NullReferenceException.
            form.Table.TableSummary = GetTallyTableSummary(false, (parentPresenter as InstallationViewPresenter).View.WPTSummary,
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OKCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.NonCommissionedCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.StrandedCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OfflineCount);

            if (MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OKCount > 0)
            {
                detail_WTPTally_Form.AddHelpContent(Resources.HELP_INSTALL_WPT_OK);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.NonCommissionedCount > 0)
            {
                detail_WTPTally_Form.AddHelpContent(Resources.HELP_INSTALL_WPT_NONCOMMISSIONED);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.StrandedCount > 0)
            {
                detail_WTPTally_Form.AddHelpContent(Resources.HELP_INSTALL_WPT_STRANDED);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OfflineCount > 0)
            {
                detail_WTPTally_Form.AddHelpContent(Resources.HELP_INSTALL_WPT_OFFLINE);
            }

            // The content form is added with its own reported width, unlike the database and
            // service windows, which use the single-argument overload.
            detail_WTPTally_Form.AddContentForm(form, form.GetWidth());
            detail_WTPTally_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_WTPTally_Form.Show();
        }

        /// <summary>
        /// Follows the WPT tally flow for RWAL devices, with the RWAL flag set so the summary can
        /// show the total limit. An extra help paragraph comes first when the commissioned total
        /// exceeds the RWAL_Total_ErrorCriteia setting.
        /// </summary>
        private void ShowRWALDetail(BaseViewPresenter parentPresenter)
        {
            detail_RWAL_Form = ValidateForm(detail_RWAL_Form, Resources.RWALTALLY_DETAIL_TITLE, Resources.HELP_INSTALL_RWAL);

            RWALTallyDetail form = new RWALTallyDetail();
            form.Table.TableTitle = Resources.RWALTally_DETAIL_TABLE_TITLE;
            form.Table.TableSummary = GetTallyTableSummary(true, (parentPresenter as InstallationViewPresenter).View.RWALSummary,
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OKCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.NonCommissionedCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.StrandedCount,
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OfflineCount);

            // Recomputes the OK + stranded + offline total that GetTallyTableSummary also builds.
            // Here the setting is parsed on every call, so it must be numeric even when the
            // summary never needed it.
            if (MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OKCount + MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.StrandedCount
                + MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OfflineCount > int.Parse(Settings.Default.RWAL_Total_ErrorCriteia))
            {
                detail_RWAL_Form.AddHelpContent(Resources.HELP_INSTALL_RWAL_TOTAL_ERROR);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OKCount > 0)
            {
                detail_RWAL_Form.AddHelpContent(Resources.HELP_INSTALL_RWAL_OK);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.NonCommissionedCount > 0)
            {
                detail_RWAL_Form.AddHelpContent(Resources.HELP_INSTALL_RWAL_NONCOMMISSIONED);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.StrandedCount > 0)
            {
                detail_RWAL_Form.AddHelpContent(Resources.HELP_INSTALL_RWAL_STRANDED);
            }
            if (MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OfflineCount > 0)
            {
                detail_RWAL_Form.AddHelpContent(Resources.HELP_INSTALL_RWAL_OFFLINE);
            }

            detail_RWAL_Form.AddContentForm(form, form.GetWidth());
            detail_RWAL_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_RWAL_Form.Show();
        }

        /// <summary>
        /// Shows duplicate counts in two tables. The view's DuplicateSummary is read as
        /// comma-separated "label: number" parts, the first for the node table and the second for
        /// the RWAL table. For "A: 3, B: 0", the tables get "3" and "0".
        /// </summary>
        private void ShowDuplicateDetail(BaseViewPresenter parentPresenter)
        {
            detail_DUP_Form = ValidateForm(detail_DUP_Form, Resources.DUP_DETAIL_TITLE, Resources.HELP_INSTALL_DUP);

            DuplicateDetail form = new DuplicateDetail();
            form.FirstTable.TableTitle = Resources.DUPLICATE_NODE_DETAIL_TABLE_TITLE;
            string[] summaryArray = (parentPresenter as InstallationViewPresenter).View.DuplicateSummary.Split(',');
            if (!string.IsNullOrEmpty(summaryArray[0]))
            {
                // Keeps the text after the first colon, trimmed. A part with no colon makes Split
                // return one element, so index 1 throws IndexOutOfRangeException.
                form.FirstTable.TableSummary = summaryArray[0].Split(':')[1].Trim();
            }
            form.SecondTable.TableTitle = Resources.DUPLICATE_RWAL_DETAIL_TABLE_TITLE;
            // Split always returns at least one element, so only the second part needs the length
            // check.
            if (summaryArray.Length > 1 && !string.IsNullOrEmpty(summaryArray[1]))
            {
                form.SecondTable.TableSummary = summaryArray[1].Split(':')[1].Trim();
            }

            // A width of zero from the content form is treated as nothing to show. The window then
            // gets no table and no error help.
            if (form.GetWidth() == 0)
            {
                detail_DUP_Form.AddContentForm(null);
            }
            else
            {
                detail_DUP_Form.AddContentForm(form, form.GetWidth());
                // Both summaries are parsed as integers here, so each must hold a number. A count
                // above zero adds that table's error help.
                if (int.Parse(form.FirstTable.TableSummary) > 0)
                {
                    detail_DUP_Form.AddHelpContent(Resources.HELP_INSTALL_DUP_WPT_ERROR);
                }
                if (int.Parse(form.SecondTable.TableSummary) > 0)
                {
                    detail_DUP_Form.AddHelpContent(Resources.HELP_INSTALL_DUP_RWAL_ERROR);
                }
            }
            detail_DUP_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_DUP_Form.Show();
        }

        /// <summary>
        /// Mirrors the database window, using the warning and error flags of the service diagnostic
        /// in the server section of mainResult.
        /// </summary>
        private void ShowServiceDetail(BaseViewPresenter parentPresenter)
        {
            detail_SVC_Form = ValidateForm(detail_SVC_Form, Resources.SERVICE_DETAIL_TITLE, Resources.HELP_SERVER_SERVICE);

            ServiceDetail form = new ServiceDetail();
            if (MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Warning)
            {
                detail_SVC_Form.AddHelpContent(Resources.HELP_SERVER_SERVICE_WARNING);
            }
            if (MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Error)
            {
                detail_SVC_Form.AddHelpContent(Resources.HELP_SERVER_SERVICE_ERROR);
            }

            detail_SVC_Form.AddContentForm(form);
            detail_SVC_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_SVC_Form.Show();
        }

        /// <summary>
        /// Warning help comes from mainResult. Error help is chosen by searching the
        /// ServerViewPresenter's TaskSummary for the failed or not-run status labels, so it depends
        /// on the wording the view produced. This window gets no closing help text.
        /// </summary>
        private void ShowTaskDetail(BaseViewPresenter parentPresenter)
        {
            detail_TASK_Form = ValidateForm(detail_TASK_Form, Resources.TASK_DETAIL_TITLE, Resources.HELP_SERVER_TASK);

            TaskDetail form = new TaskDetail();
            if (MainViewPresenter.mainResult.ServerDiagnostic.TaskDiagnostic.WarningExists)
            {
                detail_TASK_Form.AddHelpContent(Resources.HELP_SERVER_TASK_WARNING);
            }
            if ((parentPresenter as ServerViewPresenter).View.TaskSummary.Contains(Resources.STATUS_FAILED)
                || (parentPresenter as ServerViewPresenter).View.TaskSummary.Contains(Resources.STATUS_TASK_NOTRUN))
            {
                detail_TASK_Form.AddHelpContent(Resources.HELP_SERVER_TASK_ERROR);
            }

            detail_TASK_Form.AddContentForm(form);
            detail_TASK_Form.Show();
        }

        /// <summary>
        /// Both help paragraphs depend on substring searches in the view's SQLIISSummary. A summary
        /// containing both labels gets both paragraphs.
        /// </summary>
        private void ShowSQLIISDetal(BaseViewPresenter parentPresenter)
        {
            detail_SQLIIS_Form = ValidateForm(detail_SQLIIS_Form, Resources.SQLIIS_DETAIL_TITLE, Resources.HELP_SERVER_SQLIIS);

            SQLIISDetail form = new SQLIISDetail();
            if ((parentPresenter as ServerViewPresenter).View.SQLIISSummary.Contains(Resources.STATUS_NEEDATTENTION))
            {
                detail_SQLIIS_Form.AddHelpContent(Resources.HELP_SERVER_SQLIIS_WARNING);
            }
            if ((parentPresenter as ServerViewPresenter).View.SQLIISSummary.Contains(Resources.STATUS_NOTRUNNING))
            {
                detail_SQLIIS_Form.AddHelpContent(Resources.HELP_SERVER_SQLIIS_ERROR);
            }

            detail_SQLIIS_Form.AddContentForm(form);
            detail_SQLIIS_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_SQLIIS_Form.Show();
        }

        /// <summary>
        /// Has no content form. Passing null to AddContentForm leaves only help, including the
        /// warning paragraph when CentralSummary contains the not-connected label.
        /// </summary>
        private void ShowCentralDetail(BaseViewPresenter parentPresenter)
        {
            detail_Central_Form = ValidateForm(detail_Central_Form, Resources.CENTRAL_DETAIL_TITLE, Resources.HELP_SERVER_CENTRAL);

            if ((parentPresenter as ServerViewPresenter).View.CentralSummary.Contains(Resources.STATUS_NOT_CONNECTED))
            {
                detail_Central_Form.AddHelpContent(Resources.HELP_SERVER_CENTRAL_WARNING);
            }
            detail_Central_Form.AddContentForm(null);
            detail_Central_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_Central_Form.Show();
        }

        /// <summary>
        /// The table summary is copied from the view first and then tested by substring. The no-hop
        /// label means no table at all; otherwise, warning and error help follow the words found in
        /// it.
        /// </summary>
        private void ShowHighHopDetail(BaseViewPresenter parentPresenter)
        {
            detail_HOP_Form = ValidateForm(detail_HOP_Form, Resources.HIGHHOP_DETAIL_TITLE, Resources.HELP_SYSTEM_HIGHHOP);

            HighHopDetail form = new HighHopDetail();
            form.Table.TableTitle = Resources.HIGHHOP_DETAIL_TABLE_TITLE;
            form.Table.TableSummary = (parentPresenter as SystemViewPresenter).View.HighHopSummary;
            if (form.Table.TableSummary.Contains(Resources.STATUS_NO_HOP))
            {
                detail_HOP_Form.AddContentForm(null);
            }
            else
            {
                if (form.Table.TableSummary.Contains(Resources.STR_WARNINGS))
                {
                    detail_HOP_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHHOP_WARNING);
                }
                if (form.Table.TableSummary.Contains(Resources.STR_ERRORS))
                {
                    detail_HOP_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHHOP_ERROR);
                }

                detail_HOP_Form.AddContentForm(form, form.GetWidth());
            }
            detail_HOP_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_HOP_Form.Show();
        }

        /// <summary>
        /// Needs mainForm to be a MainGUI, whose start and end times go to the content form. Both
        /// tables start with empty summaries.
        /// </summary>
        private void ShowFailedPacketDetail(BaseViewPresenter parentPresenter)
        {
            detail_PKT_Form = ValidateForm(detail_PKT_Form, Resources.FAILED_DETAIL_TITLE, Resources.HELP_SYSTEM_HIGHFAILURE);

            FailedPacketDetail form = new FailedPacketDetail((mainForm as MainGUI).StartTime, (mainForm as MainGUI).EndTime);
            form.FirstTable.TableTitle = Resources.STR_WPT + ":";
            form.FirstTable.TableSummary = string.Empty;
            form.SecondTable.TableTitle = Resources.STR_RWAL + ":";
            form.SecondTable.TableSummary = string.Empty;

            if (form.GetWidth() == 0)
            {
                detail_PKT_Form.AddContentForm(null);
            }
            else
            {
                // Each end of the period uses month/day/four-digit year and a 12-hour clock with
                // an AM/PM designator. The "/" and "tt" parts follow the current culture. These
                // title times come from mainResult, while the content form received MainGUI's
                // times.
                string strStartStopDate = string.Format("{0:MM/dd/yyyy hh:mm tt}", MainViewPresenter.mainResult.StartTime)
                    + " - " + string.Format("{0:MM/dd/yyyy hh:mm tt}", MainViewPresenter.mainResult.EndTime);
                // Appends the period to the title set by ValidateForm. Because every window is
                // new, the suffix is never added twice.
                detail_PKT_Form.Text = detail_PKT_Form.Text + " (" + Resources.STR_TIME_PERIOD + " " + strStartStopDate + ")";
                detail_PKT_Form.AddContentForm(form, form.GetWidth());
                // Warning help appears when either device kind has warning packets, and error help
                // when either has error packets. Both can appear.
                if(MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.WPTPacketWarningCount > 0
                   || MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.RWALPacketWarningCount > 0)
                {
                    detail_PKT_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHFAILURE_WARNING);
                }
                if (MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.WPTPacketErrorCount > 0
                    || MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.RWALPacketErrorCount > 0)
                {
                    detail_PKT_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHFAILURE_ERROR);
                }
            }

            detail_PKT_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_PKT_Form.Show();
        }

        /// <summary>
        /// Shows per-device WPT limits in two tables. The first holds the per-hub count, with help
        /// taken from the hub flags. The second combines the RWAL summary with the per-server label
        /// and count, padded by runs of spaces.
        /// </summary>
        private void ShowHighWPTDetail(BaseViewPresenter parentPresenter)
        {
            detail_WPTPERDEVICE_Form = ValidateForm(detail_WPTPERDEVICE_Form, Resources.HIGHWPT_DETAIL_TITLE, Resources.HELP_SYSTEM_HIGHWPT);

            HighWPTDetail form = new HighWPTDetail();
            form.FirstTable.TableTitle = Resources.STATUS_WPT_PER_HUSB;
            form.FirstTable.TableSummary = MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.WPTCountPerHUB.ToString();
            if (MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.HUBWarning)
            {
                detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHWPT_HUSB_WARNING);
            }
            if (MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.HUBError)
            {
                detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHWPT_HUSB_ERROR);
            }

            form.SecondTable.TableTitle = Resources.STATUS_WPT_PER_RWAL;
            form.SecondTable.TableSummary = MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.RWALSummary
                + "        "
                + Resources.STATUS_WPT_PER_SYRARO
                + "  "
                + MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.WPTCountPerServer.ToString();
            // The warning and error searches run over the combined second summary, which includes
            // the appended label and count, not just the RWAL text.
            if (form.SecondTable.TableSummary.Contains(Resources.STR_WARNINGS))
            {
                detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHWPT_RWAL_WARNING);
            }
            if (form.SecondTable.TableSummary.Contains(Resources.STR_ERRORS))
            {
                detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHWPT_RWAL_ERROR);
            }
            // Compares the per-server count with a numeric setting parsed on each call. A value
            // above it adds server error help even when no error word appears in the summary.
            if (MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.WPTCountPerServer > int.Parse(Settings.Default.HighWPT_SYRARO_ErrorCriteia))
            {
                detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_SYSTEM_HIGHWPT_SYRARO_ERROR);
            }

            detail_WPTPERDEVICE_Form.AddContentForm(form, form.GetWidth());
            detail_WPTPERDEVICE_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_WPTPERDEVICE_Form.Show();
        }

        /// <summary>
        /// A summary equal to STATUS_NONE shows only help. Otherwise the title gets the time
        /// period, as in the failed packet window, and substring checks on the STATUS_WEAK_RSSI_STD
        /// and STATUS_WEAK_RSSI_AVG labels add warning and error help.
        /// </summary>
        private void ShowRSSIDetail(BaseViewPresenter parentPresenter)
        {
            detail_RSSI_Form = ValidateForm(detail_RSSI_Form, Resources.WEAKRSSI_DETAIL_TITLE, Resources.HELP_SYSTEM_RSSI);

            WeakRSSIDetail form = new WeakRSSIDetail();
            form.Table.TableTitle = Resources.WEAKRSSI_DETAIL_TABLE_TITLE;
            form.Table.TableSummary = (parentPresenter as SystemViewPresenter).View.RSSISummary;
            // This test uses equality, not Contains, so a summary holding the none label plus
            // other text still shows the table.
            if (form.Table.TableSummary == Resources.STATUS_NONE)
            {
                detail_RSSI_Form.AddContentForm(null);
            }
            else
            {
                string strStartStopDate = string.Format("{0:MM/dd/yyyy hh:mm tt}", MainViewPresenter.mainResult.StartTime)
                    + " - " + string.Format("{0:MM/dd/yyyy hh:mm tt}", MainViewPresenter.mainResult.EndTime);
                detail_RSSI_Form.Text = detail_RSSI_Form.Text + " (" + Resources.STR_TIME_PERIOD + " " + strStartStopDate + ")";
                detail_RSSI_Form.AddContentForm(form, form.GetWidth());
                if (form.Table.TableSummary.Contains(Resources.STATUS_WEAK_RSSI_STD))
                {
                    detail_RSSI_Form.AddHelpContent(Resources.HELP_SYSTEM_RSSI_WARNING);
                }
                if (form.Table.TableSummary.Contains(Resources.STATUS_WEAK_RSSI_AVG))
                {
                    detail_RSSI_Form.AddHelpContent(Resources.HELP_SYSTEM_RSSI_ERROR);
                }
            }
            detail_RSSI_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_RSSI_Form.Show();
        }

        /// <summary>
        /// A help-only window. The closing help is added before the null content form, the reverse
        /// of most other routes.
        /// </summary>
        private void ShowSoftwareDetail()
        {
            detail_SW_Form = ValidateForm(detail_SW_Form, Resources.SOFTWARE_DETAIL_TITLE, Resources.HELP_SYSTEM_SW);
            detail_SW_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_SW_Form.AddContentForm(null);
            detail_SW_Form.Show();
        }

        /// <summary>
        /// Shows two firmware tables with empty summaries. As in the software window, the closing
        /// help is added before the content form.
        /// </summary>
        private void ShowFirmwareDetail()
        {
            detail_FW_Form = ValidateForm(detail_FW_Form, Resources.FWVERSION_DETAIL_TITLE, Resources.HELP_SYSTEM_FW);

            FWVersionDetail form = new FWVersionDetail();
            form.FirstTable.TableTitle = Resources.FWVERSION_WPT_DETAIL_TABLE_TITLE;
            form.FirstTable.TableSummary = string.Empty;
            form.SecondTable.TableTitle = Resources.FWVERSION_RWAL_DETAIL_TABLE_TITLE;
            form.SecondTable.TableSummary = string.Empty;

            detail_FW_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_FW_Form.AddContentForm(form, form.GetWidth());
            detail_FW_Form.Show();
        }

        /// <summary>
        /// A summary exactly equal to STATUS_OK shows no table. Any other text adds the calibration
        /// warning help and the non-calibrated table.
        /// </summary>
        private void ShowHVACCalibrationDetail(BaseViewPresenter parentPresenter)
        {
            detail_HVAC_Form = ValidateForm(detail_HVAC_Form, Resources.NODECAL_DETAIL_TITLE, Resources.HELP_HVAC_CALIBRATION);

            NonCalibratedWPTDetail form = new NonCalibratedWPTDetail();
            form.Table.TableTitle = Resources.NONCALBRATED_DETAIL_TABLE_TITLE;
            form.Table.TableSummary = (parentPresenter as HVACViewPresenter).View.CalibrationSummary;
            if (form.Table.TableSummary == Resources.STATUS_OK)
            {
                detail_HVAC_Form.AddContentForm(null);
            }
            else
            {
                detail_HVAC_Form.AddHelpContent(Resources.HELP_HVAC_CALIBRATION_WARNING);
                detail_HVAC_Form.AddContentForm(form, form.GetWidth());
            }
            detail_HVAC_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_HVAC_Form.Show();
        }

        /// <summary>
        /// A help-only window with the action help and the closing text.
        /// </summary>
        private void ShowActionDetail()
        {
            detail_ACTION_Form = ValidateForm(detail_ACTION_Form, Resources.ACTION_DETAIL_TITLE, Resources.HELP_ACTION);
            detail_ACTION_Form.AddContentForm(null);
            detail_ACTION_Form.AddHelpContent(Resources.HELP_BOTTOM);
            detail_ACTION_Form.Show();
        }

        /// <summary>
        /// A help-only window without the closing help text.
        /// </summary>
        private void ShowWirelessDetail()
        {
            detail_WIRELESS_Form = ValidateForm(detail_WIRELESS_Form, Resources.WIRELESS_DETAIL_TITLE, Resources.HELP_WIRELESS);
            detail_WIRELESS_Form.AddContentForm(null);
            detail_WIRELESS_Form.Show();
        }
    }
}
