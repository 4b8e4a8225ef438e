namespace CrmWinSLLib.SLService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ServiceModel.Channels;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class Service1SoapClient : System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>, CrmWinSLLib.SLService.Service1Soap {
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginAddTableDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndAddTableDelegate;
        
        private System.Threading.SendOrPostCallback onAddTableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginGetFormTempleteDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndGetFormTempleteDelegate;
        
        private System.Threading.SendOrPostCallback onGetFormTempleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginGetValueByIDDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndGetValueByIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetValueByIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginGetFormContentDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndGetFormContentDelegate;
        
        private System.Threading.SendOrPostCallback onGetFormContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginSaveFormTempleteDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndSaveFormTempleteDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFormTempleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginSaveFormContentDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndSaveFormContentDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFormContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginUpdateFormContentDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndUpdateFormContentDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateFormContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public Service1SoapClient() {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public Service1SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("无法设置 CookieContainer。请确保绑定包含 HttpCookieContainerBindingElement。");
                }
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddTableCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.GetFormTempleteCompletedEventArgs> GetFormTempleteCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.GetValueByIDCompletedEventArgs> GetValueByIDCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.GetFormContentCompletedEventArgs> GetFormContentCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.SaveFormTempleteCompletedEventArgs> SaveFormTempleteCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.SaveFormContentCompletedEventArgs> SaveFormContentCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CrmWinSLLib.SLService.UpdateFormContentCompletedEventArgs> UpdateFormContentCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginAddTable(CrmWinSLLib.SLService.AddTableRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTable(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAddTable(CrmWinSLLib.SLService.TableForGen tg, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.AddTableRequest inValue = new CrmWinSLLib.SLService.AddTableRequest();
            inValue.Body = new CrmWinSLLib.SLService.AddTableRequestBody();
            inValue.Body.tg = tg;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginAddTable(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.AddTableResponse CrmWinSLLib.SLService.Service1Soap.EndAddTable(System.IAsyncResult result) {
            return base.Channel.EndAddTable(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndAddTable(System.IAsyncResult result) {
            CrmWinSLLib.SLService.AddTableResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndAddTable(result);
        }
        
        private System.IAsyncResult OnBeginAddTable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.TableForGen tg = ((CrmWinSLLib.SLService.TableForGen)(inValues[0]));
            return this.BeginAddTable(tg, callback, asyncState);
        }
        
        private object[] OnEndAddTable(System.IAsyncResult result) {
            this.EndAddTable(result);
            return null;
        }
        
        private void OnAddTableCompleted(object state) {
            if ((this.AddTableCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.AddTableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddTableAsync(CrmWinSLLib.SLService.TableForGen tg) {
            this.AddTableAsync(tg, null);
        }
        
        /// <remarks/>
        public void AddTableAsync(CrmWinSLLib.SLService.TableForGen tg, object userState) {
            if ((this.onBeginAddTableDelegate == null)) {
                this.onBeginAddTableDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginAddTable);
            }
            if ((this.onEndAddTableDelegate == null)) {
                this.onEndAddTableDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndAddTable);
            }
            if ((this.onAddTableCompletedDelegate == null)) {
                this.onAddTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTableCompleted);
            }
            base.InvokeAsync(this.onBeginAddTableDelegate, new object[] {
                        tg}, this.onEndAddTableDelegate, this.onAddTableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginGetFormTemplete(CrmWinSLLib.SLService.GetFormTempleteRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFormTemplete(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetFormTemplete(string formID, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.GetFormTempleteRequest inValue = new CrmWinSLLib.SLService.GetFormTempleteRequest();
            inValue.Body = new CrmWinSLLib.SLService.GetFormTempleteRequestBody();
            inValue.Body.formID = formID;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginGetFormTemplete(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.GetFormTempleteResponse CrmWinSLLib.SLService.Service1Soap.EndGetFormTemplete(System.IAsyncResult result) {
            return base.Channel.EndGetFormTemplete(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private CrmWinSLLib.SLService.FormTempleteSL EndGetFormTemplete(System.IAsyncResult result) {
            CrmWinSLLib.SLService.GetFormTempleteResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndGetFormTemplete(result);
            return retVal.Body.GetFormTempleteResult;
        }
        
        private System.IAsyncResult OnBeginGetFormTemplete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string formID = ((string)(inValues[0]));
            return this.BeginGetFormTemplete(formID, callback, asyncState);
        }
        
        private object[] OnEndGetFormTemplete(System.IAsyncResult result) {
            CrmWinSLLib.SLService.FormTempleteSL retVal = this.EndGetFormTemplete(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFormTempleteCompleted(object state) {
            if ((this.GetFormTempleteCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFormTempleteCompleted(this, new CrmWinSLLib.SLService.GetFormTempleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFormTempleteAsync(string formID) {
            this.GetFormTempleteAsync(formID, null);
        }
        
        /// <remarks/>
        public void GetFormTempleteAsync(string formID, object userState) {
            if ((this.onBeginGetFormTempleteDelegate == null)) {
                this.onBeginGetFormTempleteDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginGetFormTemplete);
            }
            if ((this.onEndGetFormTempleteDelegate == null)) {
                this.onEndGetFormTempleteDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndGetFormTemplete);
            }
            if ((this.onGetFormTempleteCompletedDelegate == null)) {
                this.onGetFormTempleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFormTempleteCompleted);
            }
            base.InvokeAsync(this.onBeginGetFormTempleteDelegate, new object[] {
                        formID}, this.onEndGetFormTempleteDelegate, this.onGetFormTempleteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginGetValueByID(CrmWinSLLib.SLService.GetValueByIDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetValueByID(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetValueByID(string formName, string ContentID, string controlID, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.GetValueByIDRequest inValue = new CrmWinSLLib.SLService.GetValueByIDRequest();
            inValue.Body = new CrmWinSLLib.SLService.GetValueByIDRequestBody();
            inValue.Body.formName = formName;
            inValue.Body.ContentID = ContentID;
            inValue.Body.controlID = controlID;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginGetValueByID(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.GetValueByIDResponse CrmWinSLLib.SLService.Service1Soap.EndGetValueByID(System.IAsyncResult result) {
            return base.Channel.EndGetValueByID(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetValueByID(System.IAsyncResult result) {
            CrmWinSLLib.SLService.GetValueByIDResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndGetValueByID(result);
            return retVal.Body.GetValueByIDResult;
        }
        
        private System.IAsyncResult OnBeginGetValueByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string formName = ((string)(inValues[0]));
            string ContentID = ((string)(inValues[1]));
            string controlID = ((string)(inValues[2]));
            return this.BeginGetValueByID(formName, ContentID, controlID, callback, asyncState);
        }
        
        private object[] OnEndGetValueByID(System.IAsyncResult result) {
            string retVal = this.EndGetValueByID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetValueByIDCompleted(object state) {
            if ((this.GetValueByIDCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetValueByIDCompleted(this, new CrmWinSLLib.SLService.GetValueByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetValueByIDAsync(string formName, string ContentID, string controlID) {
            this.GetValueByIDAsync(formName, ContentID, controlID, null);
        }
        
        /// <remarks/>
        public void GetValueByIDAsync(string formName, string ContentID, string controlID, object userState) {
            if ((this.onBeginGetValueByIDDelegate == null)) {
                this.onBeginGetValueByIDDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginGetValueByID);
            }
            if ((this.onEndGetValueByIDDelegate == null)) {
                this.onEndGetValueByIDDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndGetValueByID);
            }
            if ((this.onGetValueByIDCompletedDelegate == null)) {
                this.onGetValueByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetValueByIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetValueByIDDelegate, new object[] {
                        formName,
                        ContentID,
                        controlID}, this.onEndGetValueByIDDelegate, this.onGetValueByIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginGetFormContent(CrmWinSLLib.SLService.GetFormContentRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFormContent(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetFormContent(string contentID, string formID, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.GetFormContentRequest inValue = new CrmWinSLLib.SLService.GetFormContentRequest();
            inValue.Body = new CrmWinSLLib.SLService.GetFormContentRequestBody();
            inValue.Body.contentID = contentID;
            inValue.Body.formID = formID;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginGetFormContent(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.GetFormContentResponse CrmWinSLLib.SLService.Service1Soap.EndGetFormContent(System.IAsyncResult result) {
            return base.Channel.EndGetFormContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private CrmWinSLLib.SLService.ArrayOfString EndGetFormContent(System.IAsyncResult result) {
            CrmWinSLLib.SLService.GetFormContentResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndGetFormContent(result);
            return retVal.Body.GetFormContentResult;
        }
        
        private System.IAsyncResult OnBeginGetFormContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string contentID = ((string)(inValues[0]));
            string formID = ((string)(inValues[1]));
            return this.BeginGetFormContent(contentID, formID, callback, asyncState);
        }
        
        private object[] OnEndGetFormContent(System.IAsyncResult result) {
            CrmWinSLLib.SLService.ArrayOfString retVal = this.EndGetFormContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFormContentCompleted(object state) {
            if ((this.GetFormContentCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFormContentCompleted(this, new CrmWinSLLib.SLService.GetFormContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetFormContentAsync(string contentID, string formID) {
            this.GetFormContentAsync(contentID, formID, null);
        }
        
        /// <remarks/>
        public void GetFormContentAsync(string contentID, string formID, object userState) {
            if ((this.onBeginGetFormContentDelegate == null)) {
                this.onBeginGetFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginGetFormContent);
            }
            if ((this.onEndGetFormContentDelegate == null)) {
                this.onEndGetFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndGetFormContent);
            }
            if ((this.onGetFormContentCompletedDelegate == null)) {
                this.onGetFormContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFormContentCompleted);
            }
            base.InvokeAsync(this.onBeginGetFormContentDelegate, new object[] {
                        contentID,
                        formID}, this.onEndGetFormContentDelegate, this.onGetFormContentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginSaveFormTemplete(CrmWinSLLib.SLService.SaveFormTempleteRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFormTemplete(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveFormTemplete(CrmWinSLLib.SLService.FormTempleteSL ft, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.SaveFormTempleteRequest inValue = new CrmWinSLLib.SLService.SaveFormTempleteRequest();
            inValue.Body = new CrmWinSLLib.SLService.SaveFormTempleteRequestBody();
            inValue.Body.ft = ft;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginSaveFormTemplete(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.SaveFormTempleteResponse CrmWinSLLib.SLService.Service1Soap.EndSaveFormTemplete(System.IAsyncResult result) {
            return base.Channel.EndSaveFormTemplete(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndSaveFormTemplete(System.IAsyncResult result) {
            CrmWinSLLib.SLService.SaveFormTempleteResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndSaveFormTemplete(result);
            return retVal.Body.SaveFormTempleteResult;
        }
        
        private System.IAsyncResult OnBeginSaveFormTemplete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.FormTempleteSL ft = ((CrmWinSLLib.SLService.FormTempleteSL)(inValues[0]));
            return this.BeginSaveFormTemplete(ft, callback, asyncState);
        }
        
        private object[] OnEndSaveFormTemplete(System.IAsyncResult result) {
            string retVal = this.EndSaveFormTemplete(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveFormTempleteCompleted(object state) {
            if ((this.SaveFormTempleteCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveFormTempleteCompleted(this, new CrmWinSLLib.SLService.SaveFormTempleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveFormTempleteAsync(CrmWinSLLib.SLService.FormTempleteSL ft) {
            this.SaveFormTempleteAsync(ft, null);
        }
        
        /// <remarks/>
        public void SaveFormTempleteAsync(CrmWinSLLib.SLService.FormTempleteSL ft, object userState) {
            if ((this.onBeginSaveFormTempleteDelegate == null)) {
                this.onBeginSaveFormTempleteDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginSaveFormTemplete);
            }
            if ((this.onEndSaveFormTempleteDelegate == null)) {
                this.onEndSaveFormTempleteDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndSaveFormTemplete);
            }
            if ((this.onSaveFormTempleteCompletedDelegate == null)) {
                this.onSaveFormTempleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFormTempleteCompleted);
            }
            base.InvokeAsync(this.onBeginSaveFormTempleteDelegate, new object[] {
                        ft}, this.onEndSaveFormTempleteDelegate, this.onSaveFormTempleteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginSaveFormContent(CrmWinSLLib.SLService.SaveFormContentRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFormContent(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSaveFormContent(string formName, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls, string appId, string CorpId, string bID, string DID, string userID, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.SaveFormContentRequest inValue = new CrmWinSLLib.SLService.SaveFormContentRequest();
            inValue.Body = new CrmWinSLLib.SLService.SaveFormContentRequestBody();
            inValue.Body.formName = formName;
            inValue.Body.controls = controls;
            inValue.Body.appId = appId;
            inValue.Body.CorpId = CorpId;
            inValue.Body.bID = bID;
            inValue.Body.DID = DID;
            inValue.Body.userID = userID;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginSaveFormContent(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.SaveFormContentResponse CrmWinSLLib.SLService.Service1Soap.EndSaveFormContent(System.IAsyncResult result) {
            return base.Channel.EndSaveFormContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndSaveFormContent(System.IAsyncResult result) {
            CrmWinSLLib.SLService.SaveFormContentResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndSaveFormContent(result);
            return retVal.Body.SaveFormContentResult;
        }
        
        private System.IAsyncResult OnBeginSaveFormContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string formName = ((string)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls = ((System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls>)(inValues[1]));
            string appId = ((string)(inValues[2]));
            string CorpId = ((string)(inValues[3]));
            string bID = ((string)(inValues[4]));
            string DID = ((string)(inValues[5]));
            string userID = ((string)(inValues[6]));
            return this.BeginSaveFormContent(formName, controls, appId, CorpId, bID, DID, userID, callback, asyncState);
        }
        
        private object[] OnEndSaveFormContent(System.IAsyncResult result) {
            string retVal = this.EndSaveFormContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveFormContentCompleted(object state) {
            if ((this.SaveFormContentCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveFormContentCompleted(this, new CrmWinSLLib.SLService.SaveFormContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveFormContentAsync(string formName, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls, string appId, string CorpId, string bID, string DID, string userID) {
            this.SaveFormContentAsync(formName, controls, appId, CorpId, bID, DID, userID, null);
        }
        
        /// <remarks/>
        public void SaveFormContentAsync(string formName, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls, string appId, string CorpId, string bID, string DID, string userID, object userState) {
            if ((this.onBeginSaveFormContentDelegate == null)) {
                this.onBeginSaveFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginSaveFormContent);
            }
            if ((this.onEndSaveFormContentDelegate == null)) {
                this.onEndSaveFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndSaveFormContent);
            }
            if ((this.onSaveFormContentCompletedDelegate == null)) {
                this.onSaveFormContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFormContentCompleted);
            }
            base.InvokeAsync(this.onBeginSaveFormContentDelegate, new object[] {
                        formName,
                        controls,
                        appId,
                        CorpId,
                        bID,
                        DID,
                        userID}, this.onEndSaveFormContentDelegate, this.onSaveFormContentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CrmWinSLLib.SLService.Service1Soap.BeginUpdateFormContent(CrmWinSLLib.SLService.UpdateFormContentRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateFormContent(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateFormContent(string formName, string id, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls, System.AsyncCallback callback, object asyncState) {
            CrmWinSLLib.SLService.UpdateFormContentRequest inValue = new CrmWinSLLib.SLService.UpdateFormContentRequest();
            inValue.Body = new CrmWinSLLib.SLService.UpdateFormContentRequestBody();
            inValue.Body.formName = formName;
            inValue.Body.id = id;
            inValue.Body.controls = controls;
            return ((CrmWinSLLib.SLService.Service1Soap)(this)).BeginUpdateFormContent(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CrmWinSLLib.SLService.UpdateFormContentResponse CrmWinSLLib.SLService.Service1Soap.EndUpdateFormContent(System.IAsyncResult result) {
            return base.Channel.EndUpdateFormContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndUpdateFormContent(System.IAsyncResult result) {
            CrmWinSLLib.SLService.UpdateFormContentResponse retVal = ((CrmWinSLLib.SLService.Service1Soap)(this)).EndUpdateFormContent(result);
            return retVal.Body.UpdateFormContentResult;
        }
        
        private System.IAsyncResult OnBeginUpdateFormContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string formName = ((string)(inValues[0]));
            string id = ((string)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls = ((System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls>)(inValues[2]));
            return this.BeginUpdateFormContent(formName, id, controls, callback, asyncState);
        }
        
        private object[] OnEndUpdateFormContent(System.IAsyncResult result) {
            string retVal = this.EndUpdateFormContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateFormContentCompleted(object state) {
            if ((this.UpdateFormContentCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateFormContentCompleted(this, new CrmWinSLLib.SLService.UpdateFormContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateFormContentAsync(string formName, string id, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls) {
            this.UpdateFormContentAsync(formName, id, controls, null);
        }
        
        /// <remarks/>
        public void UpdateFormContentAsync(string formName, string id, System.Collections.ObjectModel.ObservableCollection<CrmWinSLLib.SLService.Controls> controls, object userState) {
            if ((this.onBeginUpdateFormContentDelegate == null)) {
                this.onBeginUpdateFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginUpdateFormContent);
            }
            if ((this.onEndUpdateFormContentDelegate == null)) {
                this.onEndUpdateFormContentDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndUpdateFormContent);
            }
            if ((this.onUpdateFormContentCompletedDelegate == null)) {
                this.onUpdateFormContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateFormContentCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateFormContentDelegate, new object[] {
                        formName,
                        id,
                        controls}, this.onEndUpdateFormContentDelegate, this.onUpdateFormContentCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override CrmWinSLLib.SLService.Service1Soap CreateChannel() {
            return new Service1SoapClientChannel(this);
        }
        
        private class Service1SoapClientChannel : System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap>.ChannelBase<CrmWinSLLib.SLService.Service1Soap>, CrmWinSLLib.SLService.Service1Soap {
            
            public Service1SoapClientChannel(System.ServiceModel.ClientBase<CrmWinSLLib.SLService.Service1Soap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginAddTable(CrmWinSLLib.SLService.AddTableRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AddTable", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.AddTableResponse EndAddTable(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.AddTableResponse _result = ((CrmWinSLLib.SLService.AddTableResponse)(base.EndInvoke("AddTable", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFormTemplete(CrmWinSLLib.SLService.GetFormTempleteRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFormTemplete", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.GetFormTempleteResponse EndGetFormTemplete(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.GetFormTempleteResponse _result = ((CrmWinSLLib.SLService.GetFormTempleteResponse)(base.EndInvoke("GetFormTemplete", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetValueByID(CrmWinSLLib.SLService.GetValueByIDRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetValueByID", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.GetValueByIDResponse EndGetValueByID(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.GetValueByIDResponse _result = ((CrmWinSLLib.SLService.GetValueByIDResponse)(base.EndInvoke("GetValueByID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFormContent(CrmWinSLLib.SLService.GetFormContentRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetFormContent", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.GetFormContentResponse EndGetFormContent(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.GetFormContentResponse _result = ((CrmWinSLLib.SLService.GetFormContentResponse)(base.EndInvoke("GetFormContent", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveFormTemplete(CrmWinSLLib.SLService.SaveFormTempleteRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveFormTemplete", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.SaveFormTempleteResponse EndSaveFormTemplete(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.SaveFormTempleteResponse _result = ((CrmWinSLLib.SLService.SaveFormTempleteResponse)(base.EndInvoke("SaveFormTemplete", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveFormContent(CrmWinSLLib.SLService.SaveFormContentRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SaveFormContent", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.SaveFormContentResponse EndSaveFormContent(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.SaveFormContentResponse _result = ((CrmWinSLLib.SLService.SaveFormContentResponse)(base.EndInvoke("SaveFormContent", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateFormContent(CrmWinSLLib.SLService.UpdateFormContentRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateFormContent", _args, callback, asyncState);
                return _result;
            }
            
            public CrmWinSLLib.SLService.UpdateFormContentResponse EndUpdateFormContent(System.IAsyncResult result) {
                object[] _args = new object[0];
                CrmWinSLLib.SLService.UpdateFormContentResponse _result = ((CrmWinSLLib.SLService.UpdateFormContentResponse)(base.EndInvoke("UpdateFormContent", _args, result)));
                return _result;
            }
        }
    }
}
