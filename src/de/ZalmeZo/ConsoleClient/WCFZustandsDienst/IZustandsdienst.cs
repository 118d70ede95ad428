namespace de.ZalmeZo.ConsoleClient.WCFZustandsDienst {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WCFZustandsDienst.IZustandsdienst")]
    public interface IZustandsdienst {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZustandsdienst/Clear", ReplyAction="http://tempuri.org/IZustandsdienst/ClearResponse")]
        void Clear();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZustandsdienst/Count", ReplyAction="http://tempuri.org/IZustandsdienst/CountResponse")]
        int Count();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZustandsdienst/GetLastAccess", ReplyAction="http://tempuri.org/IZustandsdienst/GetLastAccessResponse")]
        System.DateTime GetLastAccess();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZustandsdienst/SendData", ReplyAction="http://tempuri.org/IZustandsdienst/SendDataResponse")]
        void SendData(int NewValue);
    }
}
