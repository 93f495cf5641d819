namespace Ixrorio.AppAndViews.Interfaces.Bickr {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="BickrAPI", Namespace="BickrAPI")]
    public class BickrAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateRationaleWidgetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRationaleCouponOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailFromHiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRationaleWidgetCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback RationaleCouponDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback RationaleDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback RationaleUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadToHiveOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BickrAPI() {
            this.Url = global::Ixrorio.AppAndViews.Interfaces.Properties.Settings.Default.IApp_Bickr_BickrAPI;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CreateRationaleWidgetCompletedEventHandler CreateRationaleWidgetCompleted;
        
        /// <remarks/>
        public event DeleteRationaleCouponCompletedEventHandler DeleteRationaleCouponCompleted;
        
        /// <remarks/>
        public event EmailFromHiveCompletedEventHandler EmailFromHiveCompleted;
        
        /// <remarks/>
        public event GetRationaleWidgetCountCompletedEventHandler GetRationaleWidgetCountCompleted;
        
        /// <remarks/>
        public event RationaleCouponDownloadCompletedEventHandler RationaleCouponDownloadCompleted;
        
        /// <remarks/>
        public event RationaleDownloadCompletedEventHandler RationaleDownloadCompleted;
        
        /// <remarks/>
        public event RationaleUploadCompletedEventHandler RationaleUploadCompleted;
        
        /// <remarks/>
        public event UploadToHiveCompletedEventHandler UploadToHiveCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CreateRationaleWidget", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateRationaleWidgetResponse", Namespace="BickrAPI")]
        public CreateRationaleWidgetResponse CreateRationaleWidget([System.Xml.Serialization.XmlElementAttribute("CreateRationaleWidget", Namespace="BickrAPI")] CreateRationaleWidget CreateRationaleWidget1) {
            object[] results = this.Invoke("CreateRationaleWidget", new object[] {
                        CreateRationaleWidget1});
            return ((CreateRationaleWidgetResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateRationaleWidgetAsync(CreateRationaleWidget CreateRationaleWidget1) {
            this.CreateRationaleWidgetAsync(CreateRationaleWidget1, null);
        }
        
        /// <remarks/>
        public void CreateRationaleWidgetAsync(CreateRationaleWidget CreateRationaleWidget1, object userState) {
            if ((this.CreateRationaleWidgetOperationCompleted == null)) {
                this.CreateRationaleWidgetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateRationaleWidgetOperationCompleted);
            }
            this.InvokeAsync("CreateRationaleWidget", new object[] {
                        CreateRationaleWidget1}, this.CreateRationaleWidgetOperationCompleted, userState);
        }
        
        private void OnCreateRationaleWidgetOperationCompleted(object arg) {
            if ((this.CreateRationaleWidgetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateRationaleWidgetCompleted(this, new CreateRationaleWidgetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DeleteRationaleCoupon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteRationaleCouponResponse", Namespace="BickrAPI")]
        public DeleteRationaleCouponResponse DeleteRationaleCoupon([System.Xml.Serialization.XmlElementAttribute("DeleteRationaleCoupon", Namespace="BickrAPI")] DeleteRationaleCoupon DeleteRationaleCoupon1) {
            object[] results = this.Invoke("DeleteRationaleCoupon", new object[] {
                        DeleteRationaleCoupon1});
            return ((DeleteRationaleCouponResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteRationaleCouponAsync(DeleteRationaleCoupon DeleteRationaleCoupon1) {
            this.DeleteRationaleCouponAsync(DeleteRationaleCoupon1, null);
        }
        
        /// <remarks/>
        public void DeleteRationaleCouponAsync(DeleteRationaleCoupon DeleteRationaleCoupon1, object userState) {
            if ((this.DeleteRationaleCouponOperationCompleted == null)) {
                this.DeleteRationaleCouponOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRationaleCouponOperationCompleted);
            }
            this.InvokeAsync("DeleteRationaleCoupon", new object[] {
                        DeleteRationaleCoupon1}, this.DeleteRationaleCouponOperationCompleted, userState);
        }
        
        private void OnDeleteRationaleCouponOperationCompleted(object arg) {
            if ((this.DeleteRationaleCouponCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRationaleCouponCompleted(this, new DeleteRationaleCouponCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("EmailFromHive", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("EmailFromHiveResponse", Namespace="BickrAPI")]
        public EmailFromHiveResponse EmailFromHive([System.Xml.Serialization.XmlElementAttribute("EmailFromHive", Namespace="BickrAPI")] EmailFromHive EmailFromHive1) {
            object[] results = this.Invoke("EmailFromHive", new object[] {
                        EmailFromHive1});
            return ((EmailFromHiveResponse)(results[0]));
        }
        
        /// <remarks/>
        public void EmailFromHiveAsync(EmailFromHive EmailFromHive1) {
            this.EmailFromHiveAsync(EmailFromHive1, null);
        }
        
        /// <remarks/>
        public void EmailFromHiveAsync(EmailFromHive EmailFromHive1, object userState) {
            if ((this.EmailFromHiveOperationCompleted == null)) {
                this.EmailFromHiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmailFromHiveOperationCompleted);
            }
            this.InvokeAsync("EmailFromHive", new object[] {
                        EmailFromHive1}, this.EmailFromHiveOperationCompleted, userState);
        }
        
        private void OnEmailFromHiveOperationCompleted(object arg) {
            if ((this.EmailFromHiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmailFromHiveCompleted(this, new EmailFromHiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("GetRationaleWidgetCount", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRationaleWidgetCountResponse", Namespace="BickrAPI")]
        public GetRationaleWidgetCountResponse GetRationaleWidgetCount([System.Xml.Serialization.XmlElementAttribute("GetRationaleWidgetCount", Namespace="BickrAPI")] GetRationaleWidgetCount GetRationaleWidgetCount1) {
            object[] results = this.Invoke("GetRationaleWidgetCount", new object[] {
                        GetRationaleWidgetCount1});
            return ((GetRationaleWidgetCountResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRationaleWidgetCountAsync(GetRationaleWidgetCount GetRationaleWidgetCount1) {
            this.GetRationaleWidgetCountAsync(GetRationaleWidgetCount1, null);
        }
        
        /// <remarks/>
        public void GetRationaleWidgetCountAsync(GetRationaleWidgetCount GetRationaleWidgetCount1, object userState) {
            if ((this.GetRationaleWidgetCountOperationCompleted == null)) {
                this.GetRationaleWidgetCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRationaleWidgetCountOperationCompleted);
            }
            this.InvokeAsync("GetRationaleWidgetCount", new object[] {
                        GetRationaleWidgetCount1}, this.GetRationaleWidgetCountOperationCompleted, userState);
        }
        
        private void OnGetRationaleWidgetCountOperationCompleted(object arg) {
            if ((this.GetRationaleWidgetCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRationaleWidgetCountCompleted(this, new GetRationaleWidgetCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("RationaleCouponDownload", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RationaleCouponDownloadResponse", Namespace="BickrAPI")]
        public RationaleCouponDownloadResponse RationaleCouponDownload([System.Xml.Serialization.XmlElementAttribute("RationaleCouponDownload", Namespace="BickrAPI")] RationaleCouponDownload RationaleCouponDownload1) {
            object[] results = this.Invoke("RationaleCouponDownload", new object[] {
                        RationaleCouponDownload1});
            return ((RationaleCouponDownloadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RationaleCouponDownloadAsync(RationaleCouponDownload RationaleCouponDownload1) {
            this.RationaleCouponDownloadAsync(RationaleCouponDownload1, null);
        }
        
        /// <remarks/>
        public void RationaleCouponDownloadAsync(RationaleCouponDownload RationaleCouponDownload1, object userState) {
            if ((this.RationaleCouponDownloadOperationCompleted == null)) {
                this.RationaleCouponDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRationaleCouponDownloadOperationCompleted);
            }
            this.InvokeAsync("RationaleCouponDownload", new object[] {
                        RationaleCouponDownload1}, this.RationaleCouponDownloadOperationCompleted, userState);
        }
        
        private void OnRationaleCouponDownloadOperationCompleted(object arg) {
            if ((this.RationaleCouponDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RationaleCouponDownloadCompleted(this, new RationaleCouponDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("RationaleDownload", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RationaleDownloadResponse", Namespace="BickrAPI")]
        public RationaleDownloadResponse RationaleDownload([System.Xml.Serialization.XmlElementAttribute("RationaleDownload", Namespace="BickrAPI")] RationaleDownload RationaleDownload1) {
            object[] results = this.Invoke("RationaleDownload", new object[] {
                        RationaleDownload1});
            return ((RationaleDownloadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RationaleDownloadAsync(RationaleDownload RationaleDownload1) {
            this.RationaleDownloadAsync(RationaleDownload1, null);
        }
        
        /// <remarks/>
        public void RationaleDownloadAsync(RationaleDownload RationaleDownload1, object userState) {
            if ((this.RationaleDownloadOperationCompleted == null)) {
                this.RationaleDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRationaleDownloadOperationCompleted);
            }
            this.InvokeAsync("RationaleDownload", new object[] {
                        RationaleDownload1}, this.RationaleDownloadOperationCompleted, userState);
        }
        
        private void OnRationaleDownloadOperationCompleted(object arg) {
            if ((this.RationaleDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RationaleDownloadCompleted(this, new RationaleDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("RationaleUpload", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RationaleUploadResponse", Namespace="BickrAPI")]
        public RationaleUploadResponse RationaleUpload([System.Xml.Serialization.XmlElementAttribute("RationaleUpload", Namespace="BickrAPI")] RationaleUpload RationaleUpload1) {
            object[] results = this.Invoke("RationaleUpload", new object[] {
                        RationaleUpload1});
            return ((RationaleUploadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RationaleUploadAsync(RationaleUpload RationaleUpload1) {
            this.RationaleUploadAsync(RationaleUpload1, null);
        }
        
        /// <remarks/>
        public void RationaleUploadAsync(RationaleUpload RationaleUpload1, object userState) {
            if ((this.RationaleUploadOperationCompleted == null)) {
                this.RationaleUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRationaleUploadOperationCompleted);
            }
            this.InvokeAsync("RationaleUpload", new object[] {
                        RationaleUpload1}, this.RationaleUploadOperationCompleted, userState);
        }
        
        private void OnRationaleUploadOperationCompleted(object arg) {
            if ((this.RationaleUploadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RationaleUploadCompleted(this, new RationaleUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("UploadToHive", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UploadToHiveResponse", Namespace="BickrAPI")]
        public UploadToHiveResponse UploadToHive([System.Xml.Serialization.XmlElementAttribute("UploadToHive", Namespace="BickrAPI")] UploadToHive UploadToHive1) {
            object[] results = this.Invoke("UploadToHive", new object[] {
                        UploadToHive1});
            return ((UploadToHiveResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UploadToHiveAsync(UploadToHive UploadToHive1) {
            this.UploadToHiveAsync(UploadToHive1, null);
        }
        
        /// <remarks/>
        public void UploadToHiveAsync(UploadToHive UploadToHive1, object userState) {
            if ((this.UploadToHiveOperationCompleted == null)) {
                this.UploadToHiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadToHiveOperationCompleted);
            }
            this.InvokeAsync("UploadToHive", new object[] {
                        UploadToHive1}, this.UploadToHiveOperationCompleted, userState);
        }
        
        private void OnUploadToHiveOperationCompleted(object arg) {
            if ((this.UploadToHiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadToHiveCompleted(this, new UploadToHiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
