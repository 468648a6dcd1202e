/*
 * Holds the server section of a diagnostic report: Windows service states, scheduled tasks,
 * SQL/IIS service status and central-server connectivity. Each sub-result carries its own
 * acknowledgement flag, result code and summary. The parent creates all four eagerly, while their
 * detail lists start null. None of these lists is mapped by MainResult.GetAll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Result
{
    [Serializable]
	public class ServerResult
	{
		public int DiagnosticResult;
        
        public bool ReviewChecked;

        public ServiceResult ServiceDiagnostic = new ServiceResult();
        
        public TaskResult TaskDiagnostic = new TaskResult();
        
        public SQLIISResult SQLIISDiagnostic = new SQLIISResult();
        
        public CentralServerResult CentralServerDiagnostic = new CentralServerResult();

        public ServerResult()
        {

        }
	}

    [Serializable]
    public class ServiceStatusResult
    {
        public string Name;
        
        public bool Running;

        public ServiceStatusResult()
        {

        }
    }

    [Serializable]
    public class ServiceResult
    {
        public bool Warning;
        public bool Error;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        /// <summary>
        /// Serialized as &lt;Status&gt; holding &lt;Service&gt; elements. Only ServiceStatusResult
        /// items can be written, and XmlSerializer rejects any other type.
        /// </summary>
        [XmlArrayItem("Service", typeof(ServiceStatusResult))]
        [XmlArray("Status")]
        public ArrayList Services = new ArrayList();

        public ServiceResult()
        {

        }
    }

    [Serializable]
    public class TaskResult
    {
        /// <summary>
        /// Holds TaskStatus entries, each of which carries both a string and an enum overall
        /// status.
        /// </summary>
        public List<TaskStatus> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        public string Summary;
        /// <summary>
        /// WarningExists is set independently of DiagnosticResult.
        /// </summary>
        public bool WarningExists;

        public TaskResult()
        {

        }
    }

    [Serializable]
    public class SQLIISResult
    {
        /// <summary>
        /// Uses ServiceStatus items, a different type from the ServiceStatusResult entries in
        /// ServiceResult.Services.
        /// </summary>
        public List<ServiceStatus> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        public SQLIISResult()
        {
            
        }
    }

    [Serializable]
    public class CentralServerResult
    {
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        /// <summary>
        /// A plain connection flag; nothing here ties it to DiagnosticResult.
        /// </summary>
        public bool IsConnected;

        public CentralServerResult()
        {

        }
    }
}
