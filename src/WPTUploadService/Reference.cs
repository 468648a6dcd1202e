namespace EvnoTec.WPTUploadService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UploadInputClass : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int siteIDField;
        
        private System.Data.DataTable wPT_FwdChannelDataField;
        
        private System.Data.DataTable wPT_BwdChannelDataField;
        
        private System.Data.DataTable wPT_NodeCurrentSetPointField;
        
        private System.Data.DataTable wPT_NodesField;
        
        private System.Data.DataTable wPT_SiteSettingsField;
        
        private System.Data.DataTable wPT_NodeMonitorField;
        
        private System.Data.DataTable wPT_FwdChannelRawdataField;
        
        private System.Data.DataTable wPT_RepeatersField;
        
        private System.Data.DataTable wPT_FCDNetworkStatusField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int SiteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
                this.RaisePropertyChanged("SiteID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.Data.DataTable WPT_FwdChannelData {
            get {
                return this.wPT_FwdChannelDataField;
            }
            set {
                this.wPT_FwdChannelDataField = value;
                this.RaisePropertyChanged("WPT_FwdChannelData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.Data.DataTable WPT_BwdChannelData {
            get {
                return this.wPT_BwdChannelDataField;
            }
            set {
                this.wPT_BwdChannelDataField = value;
                this.RaisePropertyChanged("WPT_BwdChannelData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.Data.DataTable WPT_NodeCurrentSetPoint {
            get {
                return this.wPT_NodeCurrentSetPointField;
            }
            set {
                this.wPT_NodeCurrentSetPointField = value;
                this.RaisePropertyChanged("WPT_NodeCurrentSetPoint");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.Data.DataTable WPT_Nodes {
            get {
                return this.wPT_NodesField;
            }
            set {
                this.wPT_NodesField = value;
                this.RaisePropertyChanged("WPT_Nodes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.Data.DataTable WPT_SiteSettings {
            get {
                return this.wPT_SiteSettingsField;
            }
            set {
                this.wPT_SiteSettingsField = value;
                this.RaisePropertyChanged("WPT_SiteSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.Data.DataTable WPT_NodeMonitor {
            get {
                return this.wPT_NodeMonitorField;
            }
            set {
                this.wPT_NodeMonitorField = value;
                this.RaisePropertyChanged("WPT_NodeMonitor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.Data.DataTable WPT_FwdChannelRawdata {
            get {
                return this.wPT_FwdChannelRawdataField;
            }
            set {
                this.wPT_FwdChannelRawdataField = value;
                this.RaisePropertyChanged("WPT_FwdChannelRawdata");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.Data.DataTable WPT_Repeaters {
            get {
                return this.wPT_RepeatersField;
            }
            set {
                this.wPT_RepeatersField = value;
                this.RaisePropertyChanged("WPT_Repeaters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.Data.DataTable WPT_FCDNetworkStatus {
            get {
                return this.wPT_FCDNetworkStatusField;
            }
            set {
                this.wPT_FCDNetworkStatusField = value;
                this.RaisePropertyChanged("WPT_FCDNetworkStatus");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UploadOutputClass : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int siteIDField;
        
        private string errorMessageField;
        
        private int statusField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int SiteID {
            get {
                return this.siteIDField;
            }
            set {
                this.siteIDField = value;
                this.RaisePropertyChanged("SiteID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UploadServiceSoapClient : System.ServiceModel.ClientBase<UploadServiceSoap>, UploadServiceSoap {
        
        public UploadServiceSoapClient() {
        }
        
        public UploadServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int GetSiteID() {
            return base.Channel.GetSiteID();
        }
        
        public UploadOutputClass UploadData(UploadInputClass objUploadInputClass) {
            return base.Channel.UploadData(objUploadInputClass);
        }
        
        public int Add(int a, int b) {
            return base.Channel.Add(a, b);
        }
        
        public UploadOutputClass UploadDataVersion2(UploadInputClass objUploadInputClass) {
            return base.Channel.UploadDataVersion2(objUploadInputClass);
        }
        
        public UploadOutputClass UploadDataVersion2_BackUp(UploadInputClass objUploadInputClass) {
            return base.Channel.UploadDataVersion2_BackUp(objUploadInputClass);
        }
        
        public bool UploadEvnoTecReport(string reportXml) {
            return base.Channel.UploadEvnoTecReport(reportXml);
        }
    }
}

namespace EvnoTec.WPTUploadService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class GetSiteIDRequest {
        public GetSiteIDRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetSiteIDResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int @int;
        
        public GetSiteIDResponse() {
        }
        
        public GetSiteIDResponse(int @int) {
            this.@int = @int;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class AddRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string a;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string b;
        
        public AddRequest() {
        }
        
        public AddRequest(string a, string b) {
            this.a = a;
            this.b = b;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class AddResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int @int;
        
        public AddResponse() {
        }
        
        public AddResponse(int @int) {
            this.@int = @int;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class UploadEvnoTecReportRequest {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string reportXml;
        
        public UploadEvnoTecReportRequest() {
        }
        
        public UploadEvnoTecReportRequest(string reportXml) {
            this.reportXml = reportXml;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class UploadEvnoTecReportResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool boolean;
        
        public UploadEvnoTecReportResponse() {
        }
        
        public UploadEvnoTecReportResponse(bool boolean) {
            this.boolean = boolean;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UploadServiceHttpGetClient : System.ServiceModel.ClientBase<UploadServiceHttpGet>, UploadServiceHttpGet {
        
        public UploadServiceHttpGetClient() {
        }
        
        public UploadServiceHttpGetClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadServiceHttpGetClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceHttpGetClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceHttpGetClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSiteIDResponse UploadServiceHttpGet.GetSiteID(GetSiteIDRequest request) {
            return base.Channel.GetSiteID(request);
        }
        
        public int GetSiteID() {
            GetSiteIDRequest inValue = new GetSiteIDRequest();
            GetSiteIDResponse retVal = ((UploadServiceHttpGet)(this)).GetSiteID(inValue);
            return retVal.@int;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddResponse UploadServiceHttpGet.Add(AddRequest request) {
            return base.Channel.Add(request);
        }
        
        public int Add(string a, string b) {
            AddRequest inValue = new AddRequest();
            inValue.a = a;
            inValue.b = b;
            AddResponse retVal = ((UploadServiceHttpGet)(this)).Add(inValue);
            return retVal.@int;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadEvnoTecReportResponse UploadServiceHttpGet.UploadEvnoTecReport(UploadEvnoTecReportRequest request) {
            return base.Channel.UploadEvnoTecReport(request);
        }
        
        public bool UploadEvnoTecReport(string reportXml) {
            UploadEvnoTecReportRequest inValue = new UploadEvnoTecReportRequest();
            inValue.reportXml = reportXml;
            UploadEvnoTecReportResponse retVal = ((UploadServiceHttpGet)(this)).UploadEvnoTecReport(inValue);
            return retVal.boolean;
        }
    }
}

namespace EvnoTec.WPTUploadService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class GetSiteIDRequest1 {
        public GetSiteIDRequest1() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetSiteIDResponse1 {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int @int;
        
        public GetSiteIDResponse1() {
        }
        
        public GetSiteIDResponse1(int @int) {
            this.@int = @int;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class AddRequest1 {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string a;
        
        [MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string b;
        
        public AddRequest1() {
        }
        
        public AddRequest1(string a, string b) {
            this.a = a;
            this.b = b;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class AddResponse1 {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int @int;
        
        public AddResponse1() {
        }
        
        public AddResponse1(int @int) {
            this.@int = @int;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    public class UploadEvnoTecReportRequest1 {
        
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string reportXml;
        
        public UploadEvnoTecReportRequest1() {
        }
        
        public UploadEvnoTecReportRequest1(string reportXml) {
            this.reportXml = reportXml;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class UploadEvnoTecReportResponse1 {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool boolean;
        
        public UploadEvnoTecReportResponse1() {
        }
        
        public UploadEvnoTecReportResponse1(bool boolean) {
            this.boolean = boolean;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UploadServiceHttpPostClient : System.ServiceModel.ClientBase<UploadServiceHttpPost>, UploadServiceHttpPost {
        
        public UploadServiceHttpPostClient() {
        }
        
        public UploadServiceHttpPostClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UploadServiceHttpPostClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceHttpPostClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UploadServiceHttpPostClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSiteIDResponse1 UploadServiceHttpPost.GetSiteID(GetSiteIDRequest1 request) {
            return base.Channel.GetSiteID(request);
        }
        
        public int GetSiteID() {
            GetSiteIDRequest1 inValue = new GetSiteIDRequest1();
            GetSiteIDResponse1 retVal = ((UploadServiceHttpPost)(this)).GetSiteID(inValue);
            return retVal.@int;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddResponse1 UploadServiceHttpPost.Add(AddRequest1 request) {
            return base.Channel.Add(request);
        }
        
        public int Add(string a, string b) {
            AddRequest1 inValue = new AddRequest1();
            inValue.a = a;
            inValue.b = b;
            AddResponse1 retVal = ((UploadServiceHttpPost)(this)).Add(inValue);
            return retVal.@int;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadEvnoTecReportResponse1 UploadServiceHttpPost.UploadEvnoTecReport(UploadEvnoTecReportRequest1 request) {
            return base.Channel.UploadEvnoTecReport(request);
        }
        
        public bool UploadEvnoTecReport(string reportXml) {
            UploadEvnoTecReportRequest1 inValue = new UploadEvnoTecReportRequest1();
            inValue.reportXml = reportXml;
            UploadEvnoTecReportResponse1 retVal = ((UploadServiceHttpPost)(this)).UploadEvnoTecReport(inValue);
            return retVal.boolean;
        }
    }
}
