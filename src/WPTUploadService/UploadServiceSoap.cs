namespace EvnoTec.WPTUploadService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WPTUploadService.UploadServiceSoap")]
    public interface UploadServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSiteID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int GetSiteID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EvnoTec.WPTUploadService.UploadOutputClass UploadData(EvnoTec.WPTUploadService.UploadInputClass objUploadInputClass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Add", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int Add(int a, int b);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadDataVersion2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EvnoTec.WPTUploadService.UploadOutputClass UploadDataVersion2(EvnoTec.WPTUploadService.UploadInputClass objUploadInputClass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadDataVersion2_BackUp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EvnoTec.WPTUploadService.UploadOutputClass UploadDataVersion2_BackUp(EvnoTec.WPTUploadService.UploadInputClass objUploadInputClass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadEvnoTecReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        bool UploadEvnoTecReport(string reportXml);
    }
}
