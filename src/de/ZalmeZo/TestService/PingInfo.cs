namespace de.ZalmeZo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo.Dienste")]
    [System.SerializableAttribute()]
    public partial class PingInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComputerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::de.ZalmeZo.TestService.DBInfo DBInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerIdentityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ServerTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Version VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerName {
            get {
                return this.ComputerNameField;
            }
            set {
                this.ComputerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::de.ZalmeZo.TestService.DBInfo DBInfo {
            get {
                return this.DBInfoField;
            }
            set {
                this.DBInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerIdentity {
            get {
                return this.ServerIdentityField;
            }
            set {
                this.ServerIdentityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ServerTime {
            get {
                return this.ServerTimeField;
            }
            set {
                this.ServerTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Session {
            get {
                return this.SessionField;
            }
            set {
                this.SessionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/de.ZalmeZo.Dienste")]
    [System.SerializableAttribute()]
    public partial class DBInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long AnzBuchungenField;
        
        private long AnzFluegeField;
        
        private long AnzPassagiereField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long AnzBuchungen {
            get {
                return this.AnzBuchungenField;
            }
            set {
                this.AnzBuchungenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long AnzFluege {
            get {
                return this.AnzFluegeField;
            }
            set {
                this.AnzFluegeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long AnzPassagiere {
            get {
                return this.AnzPassagiereField;
            }
            set {
                this.AnzPassagiereField = value;
            }
        }
    }
}
