namespace RalnoTo.ProductVersions {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProductVersions.IProductVersions")]
    public interface IProductVersions {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProductVersions/GetVersion", ReplyAction="http://tempuri.org/IProductVersions/GetVersionResponse")]
        string GetVersion(string ProductName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProductVersions/GetDownloadLocation", ReplyAction="http://tempuri.org/IProductVersions/GetDownloadLocationResponse")]
        string GetDownloadLocation(string ProductName);
    }
}
