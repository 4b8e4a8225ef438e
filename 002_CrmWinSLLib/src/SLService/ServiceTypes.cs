// 002 的服务代理中缺少的类型（数据契约、消息契约、*CompletedEventArgs），按调用方写成，与 004 的 ASMX 服务 Service1Soap（http://tempuri.org/，SOAP 1.1）对应。
namespace CrmWinSLLib.SLService {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    public partial class Controls {
        [DataMember()] public double CanvasLeft { get; set; }
        [DataMember()] public double CanvasTop { get; set; }
        [DataMember()] public double ControlOpacity { get; set; }
        [DataMember()] public string Expression { get; set; }
        [DataMember()] public string LableMessage { get; set; }
        [DataMember()] public double MsgHeight { get; set; }
    }
    
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class FormTempleteSL {
        [DataMember()] public string BgColor { get; set; }
        [DataMember()] public ObservableCollection<Controls> Controls { get; set; }
        [DataMember()] public string FormID { get; set; }
        [DataMember()] public string FormName { get; set; }
        [DataMember()] public ObservableCollection<ImageSL> Images { get; set; }
        [DataMember()] public ObservableCollection<LineSL> Lines { get; set; }
    }
    
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class ImageSL {
        [DataMember()] public double CanvasLeft { get; set; }
        [DataMember()] public double CanvasTop { get; set; }
        [DataMember()] public string ControlName { get; set; }
        [DataMember()] public double ControlOpacity { get; set; }
        [DataMember()] public string ImgSource { get; set; }
    }
    
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class LineSL {
        [DataMember()] public double CanvasLeft { get; set; }
        [DataMember()] public double CanvasTop { get; set; }
        [DataMember()] public string ControlName { get; set; }
        [DataMember()] public double ControlOpacity { get; set; }
        [DataMember()] public string StringColor { get; set; }
        [DataMember()] public int StrokeThickness { get; set; }
        [DataMember()] public double X1 { get; set; }
        [DataMember()] public double X2 { get; set; }
        [DataMember()] public double Y1 { get; set; }
        [DataMember()] public double Y2 { get; set; }
    }
    
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class ColumnInfo {
        [DataMember()] public string ColumnName { get; set; }
        [DataMember()] public string ColumnSize { get; set; }
        [DataMember()] public string ColumnType { get; set; }
        [DataMember()] public bool IsNull { get; set; }
    }
    
    [CollectionDataContract(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : List<string> {
    }
    
    // 消息契约：SOAP 1.1 document/literal wrapped，包装元素即操作名 / 操作名+Response
    [MessageContract(IsWrapped=false)]
    public partial class AddTableRequest {
        [MessageBodyMember(Name="AddTable", Namespace="http://tempuri.org/", Order=0)] public AddTableRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class AddTableRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public TableForGen tg;
    }
    [MessageContract(IsWrapped=false)]
    public partial class AddTableResponse {
        [MessageBodyMember(Name="AddTableResponse", Namespace="http://tempuri.org/", Order=0)] public AddTableResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class AddTableResponseBody {
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class GetFormTempleteRequest {
        [MessageBodyMember(Name="GetFormTemplete", Namespace="http://tempuri.org/", Order=0)] public GetFormTempleteRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetFormTempleteRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string formID;
    }
    [MessageContract(IsWrapped=false)]
    public partial class GetFormTempleteResponse {
        [MessageBodyMember(Name="GetFormTempleteResponse", Namespace="http://tempuri.org/", Order=0)] public GetFormTempleteResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetFormTempleteResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public FormTempleteSL GetFormTempleteResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class GetValueByIDRequest {
        [MessageBodyMember(Name="GetValueByID", Namespace="http://tempuri.org/", Order=0)] public GetValueByIDRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetValueByIDRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string formName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string ContentID;
        [DataMember(EmitDefaultValue=false, Order=2)] public string controlID;
    }
    [MessageContract(IsWrapped=false)]
    public partial class GetValueByIDResponse {
        [MessageBodyMember(Name="GetValueByIDResponse", Namespace="http://tempuri.org/", Order=0)] public GetValueByIDResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetValueByIDResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string GetValueByIDResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class GetFormContentRequest {
        [MessageBodyMember(Name="GetFormContent", Namespace="http://tempuri.org/", Order=0)] public GetFormContentRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetFormContentRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string contentID;
        [DataMember(EmitDefaultValue=false, Order=1)] public string formID;
    }
    [MessageContract(IsWrapped=false)]
    public partial class GetFormContentResponse {
        [MessageBodyMember(Name="GetFormContentResponse", Namespace="http://tempuri.org/", Order=0)] public GetFormContentResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class GetFormContentResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString GetFormContentResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class SaveFormTempleteRequest {
        [MessageBodyMember(Name="SaveFormTemplete", Namespace="http://tempuri.org/", Order=0)] public SaveFormTempleteRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class SaveFormTempleteRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public FormTempleteSL ft;
    }
    [MessageContract(IsWrapped=false)]
    public partial class SaveFormTempleteResponse {
        [MessageBodyMember(Name="SaveFormTempleteResponse", Namespace="http://tempuri.org/", Order=0)] public SaveFormTempleteResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class SaveFormTempleteResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string SaveFormTempleteResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class SaveFormContentRequest {
        [MessageBodyMember(Name="SaveFormContent", Namespace="http://tempuri.org/", Order=0)] public SaveFormContentRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class SaveFormContentRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string formName;
        [DataMember(EmitDefaultValue=false, Order=1)] public ObservableCollection<Controls> controls;
        [DataMember(EmitDefaultValue=false, Order=2)] public string appId;
        [DataMember(EmitDefaultValue=false, Order=3)] public string CorpId;
        [DataMember(EmitDefaultValue=false, Order=4)] public string bID;
        [DataMember(EmitDefaultValue=false, Order=5)] public string DID;
        [DataMember(EmitDefaultValue=false, Order=6)] public string userID;
    }
    [MessageContract(IsWrapped=false)]
    public partial class SaveFormContentResponse {
        [MessageBodyMember(Name="SaveFormContentResponse", Namespace="http://tempuri.org/", Order=0)] public SaveFormContentResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class SaveFormContentResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string SaveFormContentResult;
    }
    
    [MessageContract(IsWrapped=false)]
    public partial class UpdateFormContentRequest {
        [MessageBodyMember(Name="UpdateFormContent", Namespace="http://tempuri.org/", Order=0)] public UpdateFormContentRequestBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class UpdateFormContentRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string formName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string id;
        [DataMember(EmitDefaultValue=false, Order=2)] public ObservableCollection<Controls> controls;
    }
    [MessageContract(IsWrapped=false)]
    public partial class UpdateFormContentResponse {
        [MessageBodyMember(Name="UpdateFormContentResponse", Namespace="http://tempuri.org/", Order=0)] public UpdateFormContentResponseBody Body;
    }
    [DataContract(Namespace="http://tempuri.org/")]
    public partial class UpdateFormContentResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string UpdateFormContentResult;
    }
    
    // 异步调用完成事件参数：Result 取 results[0]
    public partial class GetFormTempleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetFormTempleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public FormTempleteSL Result { get { base.RaiseExceptionIfNecessary(); return ((FormTempleteSL)(this.results[0])); } }
    }
    
    public partial class GetValueByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetValueByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class GetFormContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetFormContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ArrayOfString Result { get { base.RaiseExceptionIfNecessary(); return ((ArrayOfString)(this.results[0])); } }
    }
    
    public partial class SaveFormTempleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveFormTempleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class SaveFormContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveFormContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    public partial class UpdateFormContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateFormContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
