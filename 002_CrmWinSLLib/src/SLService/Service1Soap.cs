namespace CrmWinSLLib.SLService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SLService.Service1Soap")]
    public interface Service1Soap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AddTable", ReplyAction="*")]
        System.IAsyncResult BeginAddTable(CrmWinSLLib.SLService.AddTableRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.AddTableResponse EndAddTable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetFormTemplete", ReplyAction="*")]
        System.IAsyncResult BeginGetFormTemplete(CrmWinSLLib.SLService.GetFormTempleteRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.GetFormTempleteResponse EndGetFormTemplete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetValueByID", ReplyAction="*")]
        System.IAsyncResult BeginGetValueByID(CrmWinSLLib.SLService.GetValueByIDRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.GetValueByIDResponse EndGetValueByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetFormContent", ReplyAction="*")]
        System.IAsyncResult BeginGetFormContent(CrmWinSLLib.SLService.GetFormContentRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.GetFormContentResponse EndGetFormContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SaveFormTemplete", ReplyAction="*")]
        System.IAsyncResult BeginSaveFormTemplete(CrmWinSLLib.SLService.SaveFormTempleteRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.SaveFormTempleteResponse EndSaveFormTemplete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SaveFormContent", ReplyAction="*")]
        System.IAsyncResult BeginSaveFormContent(CrmWinSLLib.SLService.SaveFormContentRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.SaveFormContentResponse EndSaveFormContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UpdateFormContent", ReplyAction="*")]
        System.IAsyncResult BeginUpdateFormContent(CrmWinSLLib.SLService.UpdateFormContentRequest request, System.AsyncCallback callback, object asyncState);
        
        CrmWinSLLib.SLService.UpdateFormContentResponse EndUpdateFormContent(System.IAsyncResult result);
    }
}
