namespace de.ZalmeZo.ConsoleClient.SerialisierungsDemoService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SerialisierungsDemoService.SerialisierungsDemoService")]
    public interface SerialisierungsDemoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SerialisierungsDemoService/ErzeugeFehler", ReplyAction="http://tempuri.org/SerialisierungsDemoService/ErzeugeFehlerResponse")]
        bool ErzeugeFehler(bool JaNein);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SerialisierungsDemoService/GetKundenStack", ReplyAction="http://tempuri.org/SerialisierungsDemoService/GetKundenStackResponse")]
        System.Collections.Generic.Stack<Kunde> GetKundenStack();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SerialisierungsDemoService/GetKundenList", ReplyAction="http://tempuri.org/SerialisierungsDemoService/GetKundenListResponse")]
        Kunde[] GetKundenList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SerialisierungsDemoService/GetAnsprechpartner", ReplyAction="http://tempuri.org/SerialisierungsDemoService/GetAnsprechpartnerResponse")]
        System.Collections.Generic.Dictionary<int, Kunde> GetAnsprechpartner();
    }
}
