namespace RalnoTo.STS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.caltefen.com/2008/12/STS", ConfigurationName="STS.STScontract")]
    public interface STScontract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.caltefen.com/2008/12/STS/STScontract/Issue", ReplyAction="http://schemas.caltefen.com/2008/12/STS/STScontract/IssueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.STS.FaultInfo), Action="http://schemas.caltefen.com/2008/12/STS/STScontract/IssueFaultInfoFault", Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
        string Issue(string Username, string Password, string Digest, System.Guid ApplicationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.caltefen.com/2008/12/STS/STScontract/Validate", ReplyAction="http://schemas.caltefen.com/2008/12/STS/STScontract/ValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.STS.FaultInfo), Action="http://schemas.caltefen.com/2008/12/STS/STScontract/ValidateFaultInfoFault", Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
        bool Validate(string STSToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.caltefen.com/2008/12/STS/STScontract/Renew", ReplyAction="http://schemas.caltefen.com/2008/12/STS/STScontract/RenewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.STS.FaultInfo), Action="http://schemas.caltefen.com/2008/12/STS/STScontract/RenewFaultInfoFault", Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
        void Renew(string STSToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.caltefen.com/2008/12/STS/STScontract/Cancel", ReplyAction="http://schemas.caltefen.com/2008/12/STS/STScontract/CancelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.STS.FaultInfo), Action="http://schemas.caltefen.com/2008/12/STS/STScontract/CancelFaultInfoFault", Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
        void Cancel(string STSToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.caltefen.com/2008/12/STS/STScontract/RetrieveUserProfileInfo", ReplyAction="http://schemas.caltefen.com/2008/12/STS/STScontract/RetrieveUserProfileInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.STS.FaultInfo), Action="http://schemas.caltefen.com/2008/12/STS/STScontract/RetrieveUserProfileInfoFaultInfoFault" +
            "", Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
        RalnoTo.STS.UserInfo RetrieveUserProfileInfo(string STSToken);
    }
}
