/*
 * Uploads the local site's data to a web service, and uploads report XML to a second endpoint.
 * Both data-upload paths take the site id from the local DBComponent, or ask the service for a new
 * id when none is stored. They fill an UploadInputClass with tables from one DataSet and try
 * UploadData up to three times, replacing a faulted client between tries. UploadData records a
 * success in the local database, while a failed last try removes a site created during this run.
 * The fields siteID and isNewSite carry that state from the first attempt into UploadData and
 * DeleteSite.
 */
#region Using

using EvnoTec.WPTUploadService;
using System;
using System.Data;
using System.ServiceModel;

#endregion

namespace WPT_WebServiceClient {
    public class UploaderWSClient {
        private int siteID;
        private bool isNewSite;
        DBComponent objDBComponent = new DBComponent();
        #region Constructors
        public UploaderWSClient() {}
        /// <summary>
        /// The parsed id is overwritten by both upload paths before it is used; a non-numeric
        /// string throws FormatException here.
        /// </summary>
        public UploaderWSClient(string SiteID) {
           siteID = Int32.Parse(SiteID);
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Runs the upload without a progress bar and swallows anything that escapes it, so callers
        /// get no failure signal.
        /// </summary>
        public void ExecuteService() {
                try {
                    uploadData();
                }
                catch {
                
                }
            }
        #region Prototype 4.0
        /// <summary>
        /// Returns true when one of three attempts completes without throwing. Each step advances
        /// progrssBar by Step: 12 steps on a first-try success and one more on a retry success. A
        /// Value beyond Maximum throws, and a throw before isSuccess is set counts as a failed
        /// attempt.
        /// </summary>
        public bool uploadData(System.Windows.Forms.ProgressBar progrssBar)
        {
            // Each call builds its own client for the UploadServiceSoap1 endpoint configuration;
            // only siteID and isNewSite are shared with other calls.
            UploadServiceSoapClient objWSClient = new UploadServiceSoapClient("UploadServiceSoap1");
            UploadInputClass objUploadInputClass = new UploadInputClass();
            DataSet ds = new DataSet();
            progrssBar.Value += progrssBar.Step;
                bool isSuccess = false;
                try
                {
                    siteID = objDBComponent.IsSiteExist();
                    // Zero means no site is stored locally, so the service assigns an id, and
                    // isNewSite lets UploadData record the site and DeleteSite remove it.
                    if (siteID == 0)
                    {
                        siteID = objWSClient.GetSiteID();
                        isNewSite = true;
                    }
                    else
                    {
                        isNewSite = false;
                        // With a stored id, CreateSite is called before uploading, whereas a new
                        // id is only recorded after a successful upload.
                        objDBComponent.CreateSite(siteID);
                    }

                    objUploadInputClass.SiteID = siteID;
                    progrssBar.Value += progrssBar.Step;
                    ds = objDBComponent.GetDataForServerUpload();
                    objUploadInputClass.WPT_SiteSettings = ds.Tables["WPT_SiteSettings"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_Nodes = ds.Tables["WPT_Nodes"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_FwdChannelData = ds.Tables["WPT_FwdChannelData"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_BwdChannelData = ds.Tables["WPT_BwdChannelData"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_NodeCurrentSetPoint = ds.Tables["WPT_NodeCurrentSetPoint"];
                    progrssBar.Value += progrssBar.Step;
                    // The monitor data comes from the table named tmpWPT_NodeMonitor, unlike the
                    // other tables, whose names match their properties.
                    objUploadInputClass.WPT_NodeMonitor = ds.Tables["tmpWPT_NodeMonitor"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_FwdChannelRawdata = ds.Tables["WPT_FwdChannelRawData"];
                    progrssBar.Value += progrssBar.Step;
                    objUploadInputClass.WPT_Repeaters = ds.Tables["WPT_Repeaters"];
                    progrssBar.Value += progrssBar.Step;
                    #region Wifi Upload file
                    objUploadInputClass.WPT_FCDNetworkStatus = ds.Tables["WPT_FCDNetworkStatus"];
                    progrssBar.Value += progrssBar.Step;
                    //UploadDataVersion2 method will update last upload date , make sure to always call this method, to confirm web service is receiving all data.
                    UploadData(objWSClient, objUploadInputClass, ds);
                    #endregion
                    isSuccess = true;
                    progrssBar.Value += progrssBar.Step;
                }
                catch (Exception objEx)
                {
                    // Swallowed so the retries below run.
                    if (objEx.Source == "mscorlib")
                        objEx = null;
                        
                }
                try
                {
                    if (!isSuccess)
                    {
                        isSuccess = false;
                        // Retries send objUploadInputClass and ds as the first attempt left them,
                        // without reading the site or the data again. Assigning Usable's result
                        // back to objWSClient lets the finally close the replacement client.
                        UploadData(objWSClient = Usable(objWSClient, "UploadServiceSoap1"), objUploadInputClass, ds);
                        isSuccess = true;
                        progrssBar.Value += progrssBar.Step;
                    }
                }
                catch (Exception objEx)
                {
                    if (objEx.Source == "mscorlib")
                        objEx = null;
                }
                try
                {
                    if (!isSuccess)
                    {
                        isSuccess = false;
                        UploadData(objWSClient = Usable(objWSClient, "UploadServiceSoap1"), objUploadInputClass, ds);
                        isSuccess = true;
                        progrssBar.Value += progrssBar.Step;
                    }

                }
                catch
                {
                    // Reached only after the third failure; DeleteSite removes the site only if
                    // this run marked it new.
                    DeleteSite();
                }
                finally
                {
                    CloseOrAbort(objWSClient);
                }
            return isSuccess;
        }
        #endregion

        /// <summary>
        /// Uses the second endpoint; any exception gives false, and the client is closed or aborted
        /// whether or not the call succeeded.
        /// </summary>
        public bool uploadReport(string reportXml)
        {
            bool _uploadStatus = false;
            UploadServiceSoapClient objWSClient = null;
            try
            {
                objWSClient = new UploadServiceSoapClient("UploadServiceSoap2");
                //return value is true if upload successful.
                _uploadStatus = objWSClient.UploadEvnoTecReport(reportXml);
                      }
            catch (Exception)
            {
                
            }
            finally
            {
                if (objWSClient != null)
                {
                    CloseOrAbort(objWSClient);
                }
            }
            return _uploadStatus;
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Method to automatically upload data. Does not have user interface.
        /// </summary>
        private void uploadData() {
            // Same three-attempt flow as the progress-bar overload, without the progress steps and
            // without a return value.
            UploadServiceSoapClient objWSClient = new UploadServiceSoapClient("UploadServiceSoap1");
            UploadInputClass objUploadInputClass = new UploadInputClass();
            DataSet ds = new DataSet(); 
            bool isSuccess = false;
            try {
                siteID = objDBComponent.IsSiteExist();
                if (siteID == 0) {
                    siteID = objWSClient.GetSiteID();
                    isNewSite = true;
                }
                else {
                    isNewSite = false;
                    objDBComponent.CreateSite(siteID);
                }

                objUploadInputClass.SiteID = siteID;
                ds = objDBComponent.GetDataForServerUpload();
                objUploadInputClass.WPT_SiteSettings = ds.Tables["WPT_SiteSettings"];
                objUploadInputClass.WPT_Nodes = ds.Tables["WPT_Nodes"];
                objUploadInputClass.WPT_FwdChannelData = ds.Tables["WPT_FwdChannelData"];
                objUploadInputClass.WPT_BwdChannelData = ds.Tables["WPT_BwdChannelData"];
                objUploadInputClass.WPT_NodeCurrentSetPoint = ds.Tables["WPT_NodeCurrentSetPoint"];
                objUploadInputClass.WPT_NodeMonitor = ds.Tables["tmpWPT_NodeMonitor"];
                objUploadInputClass.WPT_FwdChannelRawdata = ds.Tables["WPT_FwdChannelRawData"];
                objUploadInputClass.WPT_Repeaters = ds.Tables["WPT_Repeaters"];
                #region Wifi Upload file
                objUploadInputClass.WPT_FCDNetworkStatus = ds.Tables["WPT_FCDNetworkStatus"];
                //UploadDataVersion2 method will update last upload date , make sure to always call this method, to confirm web service is receiving all data.
                UploadData(objWSClient, objUploadInputClass, ds);
                #endregion 
                isSuccess = true;
            }
            catch (Exception objEx) {
                if (objEx.Source == "mscorlib")
                    objEx = null;
            }
            try {
                if (!isSuccess) {
                    isSuccess = false;
                    UploadData(objWSClient = Usable(objWSClient, "UploadServiceSoap1"), objUploadInputClass, ds);
                    isSuccess = true;
                }

            }
            catch (Exception objEx) {
                if (objEx.Source == "mscorlib")
                    objEx = null;
            }
            try {
                if (!isSuccess)
                {
                    isSuccess = false;
                    UploadData(objWSClient = Usable(objWSClient, "UploadServiceSoap1"), objUploadInputClass, ds);
                    isSuccess  = true;
                }


            }
            catch {
                DeleteSite();
            }
            finally {
                CloseOrAbort(objWSClient);
            }


        }

        private void UploadData(UploadServiceSoapClient objWSClient, UploadInputClass objUploadInputClass,DataSet ds){
            // A Status of 0 is taken as success: a new site is recorded locally, and the
            // last-upload time is set from the first cell of the LastUploadedDate table. Any other
            // status removes a new site but throws nothing, so the caller counts the attempt as
            // done and does not retry.
            UploadOutputClass objUploadOutputClass = objWSClient.UploadDataVersion2(objUploadInputClass);
            if (objUploadOutputClass.Status == 0)
            {
                if (isNewSite)
                {
                    objDBComponent.CreateSite(siteID);
                }
                objDBComponent.UpdateLastUploadedTime(ds.Tables["LastUploadedDate"].Rows[0][0].ToString());
            }
            else
            {
                DeleteSite();
            }
        }

        /// <summary>
        /// The client, or where a failed call left its channel faulted, which takes no more calls, a new one for the
        /// endpoint, the faulted one aborted.
        /// </summary>
        private static UploadServiceSoapClient Usable(UploadServiceSoapClient objWSClient, string endpointName) {
            if (objWSClient.State != CommunicationState.Faulted)
                return objWSClient;
            objWSClient.Abort();
            return new UploadServiceSoapClient(endpointName);
        }

        /// <summary>
        /// Closes the client; a faulted one cannot be closed and is aborted.
        /// </summary>
        private static void CloseOrAbort(UploadServiceSoapClient objWSClient) {
            if (objWSClient.State == CommunicationState.Faulted)
                objWSClient.Abort();
            else
                objWSClient.Close();
        }

        /// <summary>
        /// Depends on isNewSite from the latest site lookup; an existing site is never deleted
        /// here.
        /// </summary>
        private void DeleteSite(){
            if(isNewSite){
                objDBComponent.DeleteSite();
            }
        }
        #endregion
    }
}
