using de.ZalmeZo.TestService;
namespace de.ZalmeZo.WCF {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://de.ZentaVia.Samples.WCF", ConfigurationName="de.WWWings.WCF.IPingService")]
    public interface IPingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/IPingService/Ping", ReplyAction="http://de.ZentaVia.Samples.WCF/IPingService/PingResponse")]
        PingInfo Ping();
    }
}

namespace de.ZalmeZo.WCF {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://de.ZentaVia.Samples.WCF", ConfigurationName="de.WWWings.WCF.ITestService", CallbackContract=typeof(ITestServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITestService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/Add", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/AddResponse")]
        double Add(double n1, double n2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/Subtract", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/SubtractResponse")]
        double Subtract(double n1, double n2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/Multiply", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/MultiplyResponse")]
        double Multiply(double n1, double n2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/Divide", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/DivideResponse")]
        double Divide(double n1, double n2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetInstanceContextMode", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetInstanceContextModeResponse")]
        string GetInstanceContextMode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetInstanceId", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetInstanceIdResponse")]
        int GetInstanceId();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetServerIdentity", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetServerIdentityResponse")]
        string GetServerIdentity();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetServerIdentity_Impersonated", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetServerIdentity_ImpersonatedResponse")]
        string GetServerIdentity_Impersonated();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetServerName", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetServerNameResponse")]
        string GetServerName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/Ping", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/PingResponse")]
        PingInfo Ping();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://de.ZentaVia.Samples.WCF/ITestService/SendeLebenszeichen")]
        void SendeLebenszeichen(string Client);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://de.ZentaVia.Samples.WCF/ITestService/AsyncPing")]
        void AsyncPing(string Client);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetOperationCount", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetOperationCountResponse")]
        int GetOperationCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/GetOperationCount2", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/GetOperationCount2Response")]
        int GetOperationCount2();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, Action="http://de.ZentaVia.Samples.WCF/ITestService/SitzungBeenden", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/SitzungBeendenResponse")]
        void SitzungBeenden();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/NeueSitzung", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/NeueSitzungResponse")]
        void NeueSitzung();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/ParameterDemo", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/ParameterDemoResponse")]
        long ParameterDemo(long x, ref long y, out long z);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://de.ZentaVia.Samples.WCF/ITestService/ParameterDemo2", ReplyAction="http://de.ZentaVia.Samples.WCF/ITestService/ParameterDemo2Response")]
        long ParameterDemo2(long x, ref long y, out long z, long z2);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ITestServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://de.ZentaVia.Samples.WCF/ITestService/ClientPing")]
        void ClientPing(string Server);
    }
}
