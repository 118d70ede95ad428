namespace de.ZalmeZo.WCF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="WWWings", ConfigurationName="de.WWWings.WCF.IFlugplanServiceEF")]
    public interface IFlugplanServiceEF {
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFluege", ReplyAction="WWWings/IFlugplanServiceEF/GetFluegeResponse")]
        System.Collections.Generic.List<de.ZalmeZo.GO.Flug> GetFluege();
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFluege_Paging", ReplyAction="WWWings/IFlugplanServiceEF/GetFluege_PagingResponse")]
        System.Collections.Generic.List<de.ZalmeZo.GO.Flug> GetFluege_Paging(string Sortierung, int PagingAnzahl, int PagingStart);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFluegeVonOrt", ReplyAction="WWWings/IFlugplanServiceEF/GetFluegeVonOrtResponse")]
        System.Collections.Generic.List<de.ZalmeZo.GO.Flug> GetFluegeVonOrt(string Ort);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFluegeVonOrt_Paging", ReplyAction="WWWings/IFlugplanServiceEF/GetFluegeVonOrt_PagingResponse")]
        System.Collections.Generic.List<de.ZalmeZo.GO.Flug> GetFluegeVonOrt_Paging(string Sortierung, string Ort, int PagingAnzahl, int PagingStart);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFluegeRoute", ReplyAction="WWWings/IFlugplanServiceEF/GetFluegeRouteResponse")]
        System.Collections.Generic.List<de.ZalmeZo.GO.Flug> GetFluegeRoute(string Abflugort, string Zielort);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFlug", ReplyAction="WWWings/IFlugplanServiceEF/GetFlugResponse")]
        de.ZalmeZo.GO.Flug GetFlug(long FlugNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/GetFlug_EntityBag", ReplyAction="WWWings/IFlugplanServiceEF/GetFlug_EntityBagResponse")]
        EntityBagOfFlugQq9ex0qV GetFlug_EntityBag(long FlugNr);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/SaveFlug", ReplyAction="WWWings/IFlugplanServiceEF/SaveFlugResponse")]
        bool SaveFlug(de.ZalmeZo.GO.Flug flug);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/AddFlug", ReplyAction="WWWings/IFlugplanServiceEF/AddFlugResponse")]
        de.ZalmeZo.GO.Flug AddFlug(de.ZalmeZo.GO.Flug flug);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/DeleteFlug", ReplyAction="WWWings/IFlugplanServiceEF/DeleteFlugResponse")]
        void DeleteFlug(de.ZalmeZo.GO.Flug flug);
        
        [System.ServiceModel.OperationContractAttribute(Action="WWWings/IFlugplanServiceEF/SaveFluege", ReplyAction="WWWings/IFlugplanServiceEF/SaveFluegeResponse")]
        string SaveFluege(System.Collections.Generic.List<de.ZalmeZo.GO.Flug> fluege);
    }
}
