namespace de.ZalmeZo.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo")]
    public class Flug : System.MarshalByRefObject, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int MitarbeiterNrField;
        
        private ObjektStatus StatusField;
        
        private System.DateTime _DatumField;
        
        private string abflugOrtField;
        
        private long flugNrField;
        
        private long freiePlaetzeField;
        
        private bool nichtraucherflugField;
        
        private Pilot pilotField;
        
        private long plaetzeField;
        
        private string zielOrtField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MitarbeiterNr {
            get {
                return this.MitarbeiterNrField;
            }
            set {
                this.MitarbeiterNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public de.ZalmeZo.WCF.ObjektStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime _Datum {
            get {
                return this._DatumField;
            }
            set {
                this._DatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string abflugOrt {
            get {
                return this.abflugOrtField;
            }
            set {
                this.abflugOrtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long flugNr {
            get {
                return this.flugNrField;
            }
            set {
                this.flugNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long freiePlaetze {
            get {
                return this.freiePlaetzeField;
            }
            set {
                this.freiePlaetzeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool nichtraucherflug {
            get {
                return this.nichtraucherflugField;
            }
            set {
                this.nichtraucherflugField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public de.ZalmeZo.WCF.Pilot pilot {
            get {
                return this.pilotField;
            }
            set {
                this.pilotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long plaetze {
            get {
                return this.plaetzeField;
            }
            set {
                this.plaetzeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string zielOrt {
            get {
                return this.zielOrtField;
            }
            set {
                this.zielOrtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(de.ZalmeZo.WCF.Pilot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(de.ZalmeZo.WCF.Passagier))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(de.ZalmeZo.WCF.Mitarbeiter))]
    public class Person : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime _GeburtsdatumField;
        
        private string _NachnameField;
        
        private string _PersonalausweisNrField;
        
        private string _VornameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime _Geburtsdatum {
            get {
                return this._GeburtsdatumField;
            }
            set {
                this._GeburtsdatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _Nachname {
            get {
                return this._NachnameField;
            }
            set {
                this._NachnameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _PersonalausweisNr {
            get {
                return this._PersonalausweisNrField;
            }
            set {
                this._PersonalausweisNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _Vorname {
            get {
                return this._VornameField;
            }
            set {
                this._VornameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo.MitarbeiterSystem")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(de.ZalmeZo.WCF.Pilot))]
    public class Mitarbeiter : de.ZalmeZo.WCF.Person {
        
        private de.ZalmeZo.WCF.Flug AktuellerFlugField;
        
        private System.DateTime EinstellungsdatumField;
        
        private long MitarbeiterNrField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public de.ZalmeZo.WCF.Flug AktuellerFlug {
            get {
                return this.AktuellerFlugField;
            }
            set {
                this.AktuellerFlugField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime Einstellungsdatum {
            get {
                return this.EinstellungsdatumField;
            }
            set {
                this.EinstellungsdatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long MitarbeiterNr {
            get {
                return this.MitarbeiterNrField;
            }
            set {
                this.MitarbeiterNrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo.MitarbeiterSystem")]
    public class Pilot : de.ZalmeZo.WCF.Mitarbeiter {
        
        private System.DateTime _FlugscheinSeitField;
        
        private string _FlugscheinTypField;
        
        private long _FlugstundenField;
        
        private string fluglehrerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime _FlugscheinSeit {
            get {
                return this._FlugscheinSeitField;
            }
            set {
                this._FlugscheinSeitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _FlugscheinTyp {
            get {
                return this._FlugscheinTypField;
            }
            set {
                this._FlugscheinTypField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long _Flugstunden {
            get {
                return this._FlugstundenField;
            }
            set {
                this._FlugstundenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string fluglehrer {
            get {
                return this.fluglehrerField;
            }
            set {
                this.fluglehrerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo.PassagierSystem")]
    public class Passagier : de.ZalmeZo.WCF.Person {
        
        private System.Collections.Generic.Dictionary<long, de.ZalmeZo.WCF.Flug> FluegeField;
        
        private long PIDField;
        
        private de.ZalmeZo.WCF.Flug _AktuellerFlugField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<long, de.ZalmeZo.WCF.Flug> Fluege {
            get {
                return this.FluegeField;
            }
            set {
                this.FluegeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long PID {
            get {
                return this.PIDField;
            }
            set {
                this.PIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public de.ZalmeZo.WCF.Flug _AktuellerFlug {
            get {
                return this._AktuellerFlugField;
            }
            set {
                this._AktuellerFlugField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FlugplanServiceClient : System.ServiceModel.ClientBase<IFlugplanService>, IFlugplanService {
        
        public FlugplanServiceClient() {
        }
        
        public FlugplanServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FlugplanServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FlugplanServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FlugplanServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public de.ZalmeZo.WCF.Flug[] HoleAlle() {
            return base.Channel.HoleAlle();
        }
        
        public de.ZalmeZo.WCF.Flug[] HoleAlleRoute(string von, string nach) {
            return base.Channel.HoleAlleRoute(von, nach);
        }

        public de.ZalmeZo.WCF.Flug HoleFlug(long FlugNr) {
            return base.Channel.HoleFlug(FlugNr);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FlugplanverwaltungServiceClient : System.ServiceModel.ClientBase<IFlugplanverwaltungService>, IFlugplanverwaltungService
    {

        public FlugplanverwaltungServiceClient()
        {
        }

        public FlugplanverwaltungServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public FlugplanverwaltungServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public FlugplanverwaltungServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public FlugplanverwaltungServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public de.ZalmeZo.WCF.Flug[] HoleAlle()
        {
            return base.Channel.HoleAlle();
        }

        public de.ZalmeZo.WCF.Flug[] HoleAlleRoute(string von, string nach)
        {
            return base.Channel.HoleAlleRoute(von, nach);
        }

        public de.ZalmeZo.WCF.Flug HoleFlug(long FlugNr)
        {
            return base.Channel.HoleFlug(FlugNr);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BuchungsServiceClient : System.ServiceModel.ClientBase<BuchungsService>, BuchungsService
    {

        public BuchungsServiceClient()
        {
        }

        public BuchungsServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public BuchungsServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public BuchungsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public BuchungsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public long BuchungErstellenMitIDs(long PassagierNr, long FlugNr)
        {
            return base.Channel.BuchungErstellenMitIDs(PassagierNr, FlugNr);
        }

        public Buchung BuchungErstellenMitObjekten(Flug f, Passagier p)
        {
            return base.Channel.BuchungErstellenMitObjekten(f, p);
        }

        public Buchung[] HoleBuchungenFuerPassagier(long PassagierID)
        {
            return base.Channel.HoleBuchungenFuerPassagier(PassagierID);
        }

        public void AlleBuchungenLoeschenFuerPassagier(long PassagierID)
        {
            base.Channel.AlleBuchungenLoeschenFuerPassagier(PassagierID);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PassagierverwaltungServiceClient : System.ServiceModel.ClientBase<PassagierverwaltungService>, PassagierverwaltungService {
        
        public PassagierverwaltungServiceClient() {
        }
        
        public PassagierverwaltungServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PassagierverwaltungServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PassagierverwaltungServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PassagierverwaltungServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public de.ZalmeZo.WCF.Passagier HolePassagier(int Nummer) {
            return base.Channel.HolePassagier(Nummer);
        }
    }
}
