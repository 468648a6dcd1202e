/*
 * Drives the action view: while no diagnostic has run it fills in default backup, restore and
 * report paths, and each file action first validates its target path with CheckFilePathError.
 * Backup and restore build a SqlConnectionStringBuilder from ProviderHelper.ConnectionString and
 * run a full SMO backup or restore of its InitialCatalog. SMO progress and completion events reach
 * the main view's progress bar through CompletionStatusInPercent and Operation_Completed. Report
 * generation is handed to the parent presenter, and the central upload depends on the connectivity
 * flag in the shared MainViewPresenter.mainResult. The parent must be a MainViewPresenter, since
 * many calls cast ParentPresenter to it.
 */
using System;

using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

using System.IO;
using EvnoTec.Properties;
using EvnoTec.BusinessLogic.Diagnostics;

namespace EvnoTec.Presentation.Logic
{
	/// <summary>
	/// Presenter for Action view.
	/// </summary>
	public class ActionViewPresenter : BaseViewPresenter
	{
		#region Private variables

		// View implementer
		private IActionView view;
        /// <summary>
        /// Created in the constructor with this presenter as its argument and exposed read-only
        /// through Hierarchy.
        /// </summary>
        private PresenterHierarchyService hierarchyService;
		
		#endregion Private variables

		#region Constructor

		/// <summary>
		/// Initialize Action view presenter
		/// </summary>
		/// <param name="view"></param>
		public ActionViewPresenter(IActionView view)
		{
			this.view = view;
            this.hierarchyService = new PresenterHierarchyService(this);
		}

		#endregion Constructor

		#region Public Interface

		/// <summary>
		/// Get view interface of ActionViewPresenter
		/// </summary>
		public IActionView View
		{
			get { return view; }
		}
        /// <summary>
        /// Get Hierarchhy presenter
        /// </summary>
        public PresenterHierarchyService Hierarchy
        {
            get { return this.hierarchyService; }
        }

        /// <summary>
        /// Passes both flags straight to the view; the presenter keeps no state for them.
        /// </summary>
        public void EnableOnSYRAROActions(bool value, bool bDisableReport)
        {
            view.EnableOnSYRAROActions(value, bDisableReport);
        }
        /// <summary>
		/// Initialize Presenter status
		/// </summary>
		public override void Initialize()
		{
			try
			{
				// Defaults are written only while no diagnostic run has happened; after a run,
				// Initialize leaves the current paths untouched. An exception from the view is
				// shown as an error message instead of propagating.
				if (this.CurrentRunState == Diagnostic_Run_Status.NeverRun)
				{
                    view.ShowUploadProgrssBar(false);
                    view.DBBackupFilePath = Resources.DEFAULT_DB_BACKUP_FILEPATH;
                    view.DBRestoreFilePath = Resources.DEFAULT_DB_RESTORE_FILEPATH;
                    view.ReportFilePath = Resources.DEFAULT_REPORT_FILEPATH;
                    }
			}
			catch(Exception ex)
			{
				view.ShowErrorMessage(ex.Message);
			}
		}
		/// <summary>
		/// Returns true when the path can be used, and false after showing exactly one warning.
		/// Checks run in order: non-empty, rooted, has a file name part, then the folder exists or
		/// can be created. For example backup.bak fails as not rooted, and C:\Backups\ is rooted
		/// but GetFileName returns an empty string, so it fails for a missing file name. A missing
		/// folder is created here as a side effect, before the action itself runs.
		/// </summary>
		private bool CheckFilePathError(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				this.view.ShowErrorMessage(Resources.EMPTY_FILEPATH_WARNING);
				return false;
			}
			if (!Path.IsPathRooted(filePath))
			{
				this.view.ShowErrorMessage(Resources.NO_FOLDERNAME_WARNING);
				return false;
			}
			if (string.IsNullOrEmpty(Path.GetFileName(filePath)))
			{
				this.view.ShowErrorMessage(Resources.NO_FILENAME_WARNING);
				return false;
			}
			// For a rooted path with a file name this is the parent folder, e.g. C:\Backups\db.bak
			// gives C:\Backups.
			string dirPath = Path.GetDirectoryName(filePath);
			if (!Directory.Exists(dirPath))
			{
				try
				{
					Directory.CreateDirectory(dirPath);
				}
				catch (Exception ex)
				{
					// e.g. a missing drive or a folder without write rights
					this.view.ShowErrorMessage(ex.Message);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A false answer cancels RestoreDatabase before anything touches the database.
		/// </summary>
		private bool GetWarningConfirmation()
		{
			return view.GetWarningConfirmation(Resources.RESTORE_DB_WARNING);
		}

		/// <summary>
		/// PercentComplete handler shared by backup and restore; it forwards SMO's percentage to
		/// the main view's progress bar, so if ParentPresenter is not a MainViewPresenter the cast
		/// throws while the operation runs.
		/// </summary>
		private void CompletionStatusInPercent(object sender, PercentCompleteEventArgs args)
		{
            ((MainViewPresenter)this.ParentPresenter).View.SetProgressBarPercent(args.Percent);
		}

		/// <summary>
		/// Complete handler shared by backup and restore: it pushes the main bar to 100, hides it,
		/// and shows the server's completion text, which SMO delivers as a SqlError in args.Error,
		/// so it is shown as information.
		/// </summary>
		private void Operation_Completed(object sender, ServerMessageEventArgs args)
		{
            ((MainViewPresenter)this.ParentPresenter).View.SetProgressBarPercent(100);
            ((MainViewPresenter)this.ParentPresenter).View.ShowMainProgrssBar(false);
			view.ShowInfoMessage(args.Error.Message);
		}

		/// <summary>
		/// Runs a full backup of the connection string's InitialCatalog into destinationPath.
		/// SqlBackup is synchronous, so the progress and completion handlers fire while it runs,
		/// and any failure propagates to BackupDatabase.
		/// </summary>
		private void BackupDB(SqlConnectionStringBuilder csb, string destinationPath)
		{
			// Connect to the SQL Server instance of the connection string.
			ServerConnection srvConn = new ServerConnection(csb.DataSource, csb.UserID, csb.Password);
			// Uses the user name and password from the connection string instead of Windows
			// authentication.
			srvConn.LoginSecure = false;

			Microsoft.SqlServer.Management.Smo.Server srv = new Microsoft.SqlServer.Management.Smo.Server(srvConn);
			
			// Define a Backup object variable.
			Backup bkpDBFull = new Backup();

			// Specify the type of backup and the database to be backed up.
			bkpDBFull.Action = BackupActionType.Database;
            bkpDBFull.Database = csb.InitialCatalog;

			// Declare a BackupDeviceItem by supplying the backup device file name in the constructor, and the type of device is a file.
			BackupDeviceItem bdi = new BackupDeviceItem(destinationPath, DeviceType.File);

			// Add the device to the Backup object.
			bkpDBFull.Devices.Add(bdi);

			//Specify overwrite
			bkpDBFull.Initialize = true;

			// Set up completion status event handler
			bkpDBFull.PercentComplete += new PercentCompleteEventHandler(CompletionStatusInPercent);
			bkpDBFull.Complete += new ServerMessageEventHandler(Operation_Completed);

			// Run SqlBackup to perform the full database backup on the instance of SQL Server.
			bkpDBFull.SqlBackup(srv);
			srvConn.Disconnect();
		}

		/// <summary>
		/// Restores the connection string's InitialCatalog from backUpFilePath, replacing the
		/// existing database. Other sessions are ended first, the restore runs synchronously with
		/// the same handlers as a backup, and only after it returns does the main presenter clear
		/// its GUI.
		/// </summary>
		private void RestoreDB(SqlConnectionStringBuilder csb, string backUpFilePath)
		{
			// Connect to the SQL Server instance of the connection string.
			ServerConnection svrConn = new ServerConnection(csb.DataSource, csb.UserID, csb.Password);
			svrConn.LoginSecure = false;

			Microsoft.SqlServer.Management.Smo.Server svr = new Microsoft.SqlServer.Management.Smo.Server(svrConn);
            // A restore that replaces a database needs exclusive access, so every session on it is
            // ended first, including this application's own.
            svr.KillAllProcesses(csb.InitialCatalog);
			// Define a Restore object variable.
			Restore rstDBFull = new Restore();

			// Restore the whole database over the existing one and recover the transactions.
			rstDBFull.Action = RestoreActionType.Database;
            rstDBFull.Database = csb.InitialCatalog;
			BackupDeviceItem bdi = new BackupDeviceItem(backUpFilePath, DeviceType.File);
			rstDBFull.Devices.Add(bdi);
			rstDBFull.ReplaceDatabase = true;
			rstDBFull.NoRecovery = false;

			//Set up completion status event handler
			rstDBFull.PercentComplete += new PercentCompleteEventHandler(CompletionStatusInPercent);
			rstDBFull.Complete += new ServerMessageEventHandler(Operation_Completed);

			// Run SqlRestore
			rstDBFull.SqlRestore(svr);
			svrConn.Disconnect();

			((MainViewPresenter)this.ParentPresenter).ClearGUI();
		}

		/// <summary>
		/// Validates the path, sets the main bar to 10 percent and a wait cursor, then backs up.
		/// Exceptions, including a malformed connection string, are shown with BACKUP_DB_FAILED;
		/// the finally block hides the bar and restores the cursor whether the backup succeeded or
		/// failed.
		/// </summary>
		public void BackupDatabase(string backupFilePath)
		{
			if (!CheckFilePathError(backupFilePath))
				return;
            ((MainViewPresenter)this.ParentPresenter).View.SetProgressBarPercent(10);
            ((MainViewPresenter)this.ParentPresenter).View.SetWaitCursor();
			try
			{
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(EvnoTec.DataAccess.SQLServer.ProviderHelper.ConnectionString);
				BackupDB(csb, backupFilePath);
			}
			catch (Exception ex)
			{
				view.ShowErrorMessage(Resources.BACKUP_DB_FAILED + " " + ex.Message);
			}
			finally
			{
                ((MainViewPresenter)this.ParentPresenter).View.ShowMainProgrssBar(false);
                ((MainViewPresenter)this.ParentPresenter).View.SetDefaultCursor();
            }
		}

		/// <summary>
		/// Validates the path and asks for confirmation before touching the database, then tries
		/// the restore up to two times with the same arguments. Only the second failure is
		/// reported. The finally block hides the main bar and restores the cursor after the
		/// attempts.
		/// </summary>
		public void RestoreDatabase(string restoreFilePath)
		{
			if (!CheckFilePathError(restoreFilePath))
				return;

			if (!GetWarningConfirmation())
				return;


            ((MainViewPresenter)this.ParentPresenter).View.SetProgressBarPercent(10);
            ((MainViewPresenter)this.ParentPresenter).View.SetWaitCursor();

		    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(EvnoTec.DataAccess.SQLServer.ProviderHelper.ConnectionString);
			try
			{
				try
				{
					// First attempt; any exception here is discarded and triggers exactly one
					// retry.
					RestoreDB(csb, restoreFilePath);
                }
                catch
				{
					// 2nd Restore
					try
					{
						// Retry; if it also fails, the message combines RESTORE_DB_FAILED with
						// this second exception's text.
						RestoreDB(csb, restoreFilePath);
					}
					catch (Exception ex)
					{
						view.ShowErrorMessage(Resources.RESTORE_DB_FAILED + " " + ex.Message);
					}
                }
			}
			finally
			{
                ((MainViewPresenter)this.ParentPresenter).View.ShowMainProgrssBar(false);
                ((MainViewPresenter)this.ParentPresenter).View.SetDefaultCursor();
            }
		}

		/// <summary>
		/// After the path check, which may create a missing folder, the report content is left
		/// entirely to MainViewPresenter.GenerateReport; any exception from it is shown with
		/// REPORT_GENERATION_FAILED.
		/// </summary>
		public void GenerateReport(string reportFilePath)
		{
			if (!CheckFilePathError(reportFilePath))
				return;
			try
			{
				((MainViewPresenter)this.ParentPresenter).GenerateReport(reportFilePath);
			}
			catch (Exception ex)
			{
				view.ShowErrorMessage(Resources.REPORT_GENERATION_FAILED + " " + ex.Message);
			}
		}
        /// <summary>
        /// Upload data to central server
        /// </summary>
        public void CentralServerUpload()
        {
            // When the shared diagnostic result says there is no connection, the method reports it
            // and returns before the upload bar is ever shown.
            if (!MainViewPresenter.mainResult.ServerDiagnostic.CentralServerDiagnostic.IsConnected)
            {
                view.ShowErrorMessage("There is no central server connectivity!");
                view.CentralUploadMessage = Resources.STATUS_NOT_CONNECTED;
                return;
            }
            view.ShowUploadProgrssBar(true);
            view.InitializeUploadProgrssBar();

            try
            {
                string siteID = ((MainViewPresenter)this.ParentPresenter).View.MainSiteID;
                // An empty site ID or "0" counts as no site, so no upload client is created and
                // only the status text changes.
                if (string.IsNullOrEmpty(siteID) || siteID == "0")
                {
                    view.CentralUploadMessage = "No site information";
                }
                else
                {
                    WPT_WebServiceClient.UploaderWSClient uploaderWSClient = new WPT_WebServiceClient.UploaderWSClient(siteID);

                    // The client gets the view's progress bar to update and returns whether the
                    // upload succeeded; false sets the failure text without a popup.
                    bool bRes = uploaderWSClient.uploadData(view.CentralUploadProgressBar);

                    if (bRes) view.CentralUploadMessage = Resources.CENTRAL_SYSTEM_DATA_UPLOAD_FINISHED + " at " + DateTime.Now.ToString();
                    else view.CentralUploadMessage = Resources.CENTRAL_SYSTEM_DATA_UPLOAD_FAILED;
                }
            }
            catch (Exception ex)
            {
                view.ShowUploadProgrssBar(false);
                view.ShowErrorMessage(Resources.CENTRAL_SYSTEM_DATA_UPLOAD_FAILED + ": " + ex.Message);
                view.CentralUploadMessage = Resources.CENTRAL_SYSTEM_DATA_UPLOAD_FAILED;
            }
            // Hides the bar on every path that got past the connectivity check, including the
            // no-site and exception paths.
            view.ShowUploadProgrssBar(false);
       }
        #endregion Public Interface
    }
}
