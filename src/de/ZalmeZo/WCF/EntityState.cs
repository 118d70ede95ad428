using System;
using System.CodeDom.Compiler;

namespace de.ZalmeZo.WCF {
    //Summary:
    //    Describes the state of an System.Data.Objects.ObjectStateEntry in the System.Data.Objects.ObjectStateManager.
    [Flags]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EntityState", Namespace = "http://schemas.datacontract.org/2004/07/System.Data")]
    public enum EntityState {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Detached = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Added = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modified = 16,
    }
}
