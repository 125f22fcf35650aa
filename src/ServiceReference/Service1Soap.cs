namespace Editor.ServiceReference {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.taltalia.com", ConfigurationName="ServiceReference.Service1Soap")]
    public interface Service1Soap {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/CollectionClientInfo", ReplyAction="*")]
        void CollectionClientInfo(string hostName, string ip, string cpuID, string hardDiskID, string softwareName, int versionNO);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/GetWebClientIp", ReplyAction="*")]
        string GetWebClientIp();
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/getVersionInfo", ReplyAction="*")]
        string getVersionInfo(string softName);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/updateMessageAndAddress", ReplyAction="*")]
        string updateMessageAndAddress(string softName);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/getCollectedData", ReplyAction="*")]
        System.Data.DataSet getCollectedData(System.DateTime dateStart, System.DateTime dateEnd);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/isSoftTG", ReplyAction="*")]
        string isSoftTG(string softName);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.taltalia.com/softTGList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] softTGList(string softName);
    }
}
