namespace EvnoTec.WPTUploadService {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WPTUploadService.UploadServiceHttpGet")]
    public interface UploadServiceHttpGet {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpGet/GetSiteIDRequest", ReplyAction="http://tempuri.org/UploadServiceHttpGet/GetSiteIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetSiteIDResponse GetSiteID(GetSiteIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpGet/AddRequest", ReplyAction="http://tempuri.org/UploadServiceHttpGet/AddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AddResponse Add(AddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpGet/UploadEvnoTecReportRequest", ReplyAction="http://tempuri.org/UploadServiceHttpGet/UploadEvnoTecReportResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UploadEvnoTecReportResponse UploadEvnoTecReport(UploadEvnoTecReportRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WPTUploadService.UploadServiceHttpPost")]
    public interface UploadServiceHttpPost {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpPost/GetSiteIDRequest", ReplyAction="http://tempuri.org/UploadServiceHttpPost/GetSiteIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetSiteIDResponse1 GetSiteID(GetSiteIDRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpPost/AddRequest", ReplyAction="http://tempuri.org/UploadServiceHttpPost/AddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AddResponse1 Add(AddRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadServiceHttpPost/UploadEvnoTecReportRequest", ReplyAction="http://tempuri.org/UploadServiceHttpPost/UploadEvnoTecReportResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UploadEvnoTecReportResponse1 UploadEvnoTecReport(UploadEvnoTecReportRequest1 request);
    }
}
