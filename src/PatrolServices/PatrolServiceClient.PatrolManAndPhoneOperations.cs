namespace K9PatrolManage.PatrolServices {
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    
    
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        /// <summary>
        /// Starts the photo upload without blocking the caller. userlogname goes at index 0 and
        /// userguid at index 1, and the begin handler for this operation must read them back at
        /// those same indexes. The outcome arrives through the completion callback, not as a return
        /// value.
        /// </summary>
        public void UploadPatrolManPhotoAsync(string userlogname, string userguid, object userState) {
            // Each of the three delegates is built on the first call only and then reused, so
            // later calls allocate no new delegate objects. Each field stays null until its
            // operation is first started.
            if ((this.onBeginUploadPatrolManPhotoDelegate == null)) {
                this.onBeginUploadPatrolManPhotoDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginUploadPatrolManPhoto);
            }
            if ((this.onEndUploadPatrolManPhotoDelegate == null)) {
                this.onEndUploadPatrolManPhotoDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndUploadPatrolManPhoto);
            }
            if ((this.onUploadPatrolManPhotoCompletedDelegate == null)) {
                this.onUploadPatrolManPhotoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadPatrolManPhotoCompleted);
            }
            // InvokeAsync calls the begin delegate with the argument array, then the end delegate
            // when the reply arrives. It then posts the completed callback through the
            // synchronization context captured at this call, so handlers run on the caller's
            // context, such as a UI thread.
            base.InvokeAsync(this.onBeginUploadPatrolManPhotoDelegate, new object[] {
                        userlogname, 
                        userguid}, this.onEndUploadPatrolManPhotoDelegate, this.onUploadPatrolManPhotoCompletedDelegate, userState);
        }
        /// <summary>
        /// This is marked Advanced to hide it from IntelliSense, because callers are meant to use
        /// DownloadPatrolManPhotoAsync. The IAsyncResult it returns must be handed to
        /// EndDownloadPatrolManPhoto on the same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginDownloadPatrolManPhoto(string userlogname, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadPatrolManPhoto(userlogname, callback, asyncState);
        }
        
        /// <summary>
        /// A fault from the service or the channel surfaces when this End call runs. Under
        /// InvokeAsync that exception is caught and reaches the completed event as Error instead of
        /// being thrown to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndDownloadPatrolManPhoto(out string path, System.IAsyncResult result) {
            return base.Channel.EndDownloadPatrolManPhoto(out path, result);
        }
        
        /// <summary>
        /// This receives the array built in DownloadPatrolManPhotoAsync, where index 0 is the login
        /// name. The cast to the interface is required because the Begin method is an explicit
        /// implementation and cannot be called through the class type.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadPatrolManPhoto(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A non-string element would throw InvalidCastException here, while null passes
            // through unchanged to the channel.
            string userlogname = ((string)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginDownloadPatrolManPhoto(userlogname, callback, asyncState);
        }
        
        /// <summary>
        /// The out value comes first and the ErrorMsg last. This array becomes e.Results for the
        /// completed event, so reordering it changes what the event args find at each position.
        /// </summary>
        private object[] OnEndDownloadPatrolManPhoto(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(string), which is null, and the out
            // argument of the End call replaces it.
            string path = base.GetDefaultValueForInitialization<string>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndDownloadPatrolManPhoto(out path, result);
            return new object[] {
                    path,
                    retVal};
        }
        
        /// <summary>
        /// This runs once the call finishes or fails. If nobody subscribed to
        /// DownloadPatrolManPhotoCompleted, the results and any error are dropped without notice.
        /// </summary>
        private void OnDownloadPatrolManPhotoCompleted(object state) {
            if ((this.DownloadPatrolManPhotoCompleted != null)) {
                // The cast holds because InvokeAsync always passes its own
                // InvokeAsyncCompletedEventArgs as the callback state.
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DownloadPatrolManPhotoCompleted(this, new DownloadPatrolManPhotoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so handlers cannot tell overlapping calls of this
        /// operation apart by UserState.
        /// </summary>
        public void DownloadPatrolManPhotoAsync(string userlogname) {
            this.DownloadPatrolManPhotoAsync(userlogname, null);
        }
        
        public void DownloadPatrolManPhotoAsync(string userlogname, object userState) {
            if ((this.onBeginDownloadPatrolManPhotoDelegate == null)) {
                this.onBeginDownloadPatrolManPhotoDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDownloadPatrolManPhoto);
            }
            if ((this.onEndDownloadPatrolManPhotoDelegate == null)) {
                this.onEndDownloadPatrolManPhotoDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDownloadPatrolManPhoto);
            }
            if ((this.onDownloadPatrolManPhotoCompletedDelegate == null)) {
                this.onDownloadPatrolManPhotoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadPatrolManPhotoCompleted);
            }
            // The single element here is what OnBeginDownloadPatrolManPhoto reads as inValues[0].
            base.InvokeAsync(this.onBeginDownloadPatrolManPhotoDelegate, new object[] {
                        userlogname}, this.onEndDownloadPatrolManPhotoDelegate, this.onDownloadPatrolManPhotoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This forwards straight to the channel and is meant to be called only through
        /// EditPatrolMenAsync or the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginEditPatrolMen(K9PatrolManage.PatrolServices.PatrolMenMod pmen, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditPatrolMen(pmen, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndEditPatrolMen(System.IAsyncResult result) {
            return base.Channel.EndEditPatrolMen(result);
        }
        
        private System.IAsyncResult OnBeginEditPatrolMen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This is a reference cast, so a null PatrolMenMod is forwarded to the channel as is.
            K9PatrolManage.PatrolServices.PatrolMenMod pmen = ((K9PatrolManage.PatrolServices.PatrolMenMod)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginEditPatrolMen(pmen, callback, asyncState);
        }
        
        /// <summary>
        /// Edit returns only an ErrorMsg, so Results holds one element at index 0.
        /// </summary>
        private object[] OnEndEditPatrolMen(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndEditPatrolMen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEditPatrolMenCompleted(object state) {
            if ((this.EditPatrolMenCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                // Error and Cancelled are copied along with Results, so a handler must check Error
                // before reading the ErrorMsg from the result.
                this.EditPatrolMenCompleted(this, new EditPatrolMenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditPatrolMenAsync(K9PatrolManage.PatrolServices.PatrolMenMod pmen) {
            this.EditPatrolMenAsync(pmen, null);
        }
        
        public void EditPatrolMenAsync(K9PatrolManage.PatrolServices.PatrolMenMod pmen, object userState) {
            // The same lazy, reuse-once pattern applies here: the fields are set on first use and
            // never cleared in this class.
            if ((this.onBeginEditPatrolMenDelegate == null)) {
                this.onBeginEditPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginEditPatrolMen);
            }
            if ((this.onEndEditPatrolMenDelegate == null)) {
                this.onEndEditPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndEditPatrolMen);
            }
            if ((this.onEditPatrolMenCompletedDelegate == null)) {
                this.onEditPatrolMenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditPatrolMenCompleted);
            }
            // The array holds exactly one element, pmen, to match inValues[0] in
            // OnBeginEditPatrolMen.
            base.InvokeAsync(this.onBeginEditPatrolMenDelegate, new object[] {
                        pmen}, this.onEndEditPatrolMenDelegate, this.onEditPatrolMenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginDelPatrolMen(int nPTMen_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDelPatrolMen(nPTMen_ID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndDelPatrolMen(System.IAsyncResult result) {
            return base.Channel.EndDelPatrolMen(result);
        }
        
        private System.IAsyncResult OnBeginDelPatrolMen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This unboxes an object, so the element must be a boxed int exactly. A boxed long or
            // short would throw InvalidCastException even though the value would fit.
            int nPTMen_ID = ((int)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginDelPatrolMen(nPTMen_ID, callback, asyncState);
        }
        
        private object[] OnEndDelPatrolMen(System.IAsyncResult result) {
            // Delete reports its outcome only through the ErrorMsg, so the results array has a
            // single entry.
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndDelPatrolMen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDelPatrolMenCompleted(object state) {
            if ((this.DelPatrolMenCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DelPatrolMenCompleted(this, new DelPatrolMenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DelPatrolMenAsync(int nPTMen_ID) {
            this.DelPatrolMenAsync(nPTMen_ID, null);
        }
        
        public void DelPatrolMenAsync(int nPTMen_ID, object userState) {
            if ((this.onBeginDelPatrolMenDelegate == null)) {
                this.onBeginDelPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDelPatrolMen);
            }
            if ((this.onEndDelPatrolMenDelegate == null)) {
                this.onEndDelPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDelPatrolMen);
            }
            if ((this.onDelPatrolMenCompletedDelegate == null)) {
                this.onDelPatrolMenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDelPatrolMenCompleted);
            }
            // nPTMen_ID is boxed into the array, and OnBeginDelPatrolMen unboxes it at index 0.
            base.InvokeAsync(this.onBeginDelPatrolMenDelegate, new object[] {
                        nPTMen_ID}, this.onEndDelPatrolMenDelegate, this.onDelPatrolMenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPatrolMen(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPatrolMen(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndGetPatrolMen(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolMenMod> patrolmens, System.IAsyncResult result) {
            return base.Channel.EndGetPatrolMen(out patrolmens, result);
        }
        
        /// <summary>
        /// GetPatrolMen takes no arguments, so inValues is null here and is never read.
        /// </summary>
        private System.IAsyncResult OnBeginGetPatrolMen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PatrolServices.IPatrolService)(this)).BeginGetPatrolMen(callback, asyncState);
        }
        
        private object[] OnEndGetPatrolMen(System.IAsyncResult result) {
            // This starts as null, the default for a List, and holds the list from the End call
            // afterwards. It is placed before retVal in the results array.
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolMenMod> patrolmens = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolMenMod>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndGetPatrolMen(out patrolmens, result);
            return new object[] {
                    patrolmens,
                    retVal};
        }
        
        private void OnGetPatrolMenCompleted(object state) {
            if ((this.GetPatrolMenCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPatrolMenCompleted(this, new GetPatrolMenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPatrolMenAsync() {
            this.GetPatrolMenAsync(null);
        }
        
        public void GetPatrolMenAsync(object userState) {
            if ((this.onBeginGetPatrolMenDelegate == null)) {
                this.onBeginGetPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetPatrolMen);
            }
            if ((this.onEndGetPatrolMenDelegate == null)) {
                this.onEndGetPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetPatrolMen);
            }
            if ((this.onGetPatrolMenCompletedDelegate == null)) {
                this.onGetPatrolMenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPatrolMenCompleted);
            }
            // Passing null instead of an argument array works only because OnBeginGetPatrolMen
            // never touches inValues. Adding a parameter to this operation would require building
            // an array here.
            base.InvokeAsync(this.onBeginGetPatrolMenDelegate, null, this.onEndGetPatrolMenDelegate, this.onGetPatrolMenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPatrolMen_BY_ID(int nPTMen_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPatrolMen_BY_ID(nPTMen_ID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndGetPatrolMen_BY_ID(out K9PatrolManage.PatrolServices.PatrolMenMod patrolmen, System.IAsyncResult result) {
            return base.Channel.EndGetPatrolMen_BY_ID(out patrolmen, result);
        }
        
        private System.IAsyncResult OnBeginGetPatrolMen_BY_ID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 must be the boxed int supplied by GetPatrolMen_BY_IDAsync.
            int nPTMen_ID = ((int)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginGetPatrolMen_BY_ID(nPTMen_ID, callback, asyncState);
        }
        
        private object[] OnEndGetPatrolMen_BY_ID(System.IAsyncResult result) {
            // default(PatrolMenMod) starts as null until the End call assigns the out value.
            K9PatrolManage.PatrolServices.PatrolMenMod patrolmen = base.GetDefaultValueForInitialization<K9PatrolManage.PatrolServices.PatrolMenMod>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndGetPatrolMen_BY_ID(out patrolmen, result);
            // The single record comes first and the ErrorMsg second, the same order as the other
            // operations with an out value.
            return new object[] {
                    patrolmen,
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber the looked-up record is discarded.
        /// </summary>
        private void OnGetPatrolMen_BY_IDCompleted(object state) {
            if ((this.GetPatrolMen_BY_IDCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPatrolMen_BY_IDCompleted(this, new GetPatrolMen_BY_IDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPatrolMen_BY_IDAsync(int nPTMen_ID) {
            this.GetPatrolMen_BY_IDAsync(nPTMen_ID, null);
        }
        
        public void GetPatrolMen_BY_IDAsync(int nPTMen_ID, object userState) {
            if ((this.onBeginGetPatrolMen_BY_IDDelegate == null)) {
                this.onBeginGetPatrolMen_BY_IDDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetPatrolMen_BY_ID);
            }
            if ((this.onEndGetPatrolMen_BY_IDDelegate == null)) {
                this.onEndGetPatrolMen_BY_IDDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetPatrolMen_BY_ID);
            }
            if ((this.onGetPatrolMen_BY_IDCompletedDelegate == null)) {
                this.onGetPatrolMen_BY_IDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPatrolMen_BY_IDCompleted);
            }
            // The id is the only element, read back as inValues[0].
            base.InvokeAsync(this.onBeginGetPatrolMen_BY_IDDelegate, new object[] {
                        nPTMen_ID}, this.onEndGetPatrolMen_BY_IDDelegate, this.onGetPatrolMen_BY_IDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginAddPhone(K9PatrolManage.PatrolServices.PhoneMod phone, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddPhone(phone, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndAddPhone(System.IAsyncResult result) {
            return base.Channel.EndAddPhone(result);
        }
        
        private System.IAsyncResult OnBeginAddPhone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null phone passes the cast and reaches the channel unchanged.
            K9PatrolManage.PatrolServices.PhoneMod phone = ((K9PatrolManage.PatrolServices.PhoneMod)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginAddPhone(phone, callback, asyncState);
        }
        
        /// <summary>
        /// AddPhone yields only an ErrorMsg, so the results array has length 1.
        /// </summary>
        private object[] OnEndAddPhone(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndAddPhone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddPhoneCompleted(object state) {
            if ((this.AddPhoneCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddPhoneCompleted(this, new AddPhoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddPhoneAsync(K9PatrolManage.PatrolServices.PhoneMod phone) {
            this.AddPhoneAsync(phone, null);
        }
        
        /// <summary>
        /// The same delegate caching as the other operations: built once, then shared by every
        /// later AddPhone call.
        /// </summary>
        public void AddPhoneAsync(K9PatrolManage.PatrolServices.PhoneMod phone, object userState) {
            if ((this.onBeginAddPhoneDelegate == null)) {
                this.onBeginAddPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginAddPhone);
            }
            if ((this.onEndAddPhoneDelegate == null)) {
                this.onEndAddPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndAddPhone);
            }
            if ((this.onAddPhoneCompletedDelegate == null)) {
                this.onAddPhoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddPhoneCompleted);
            }
            base.InvokeAsync(this.onBeginAddPhoneDelegate, new object[] {
                        phone}, this.onEndAddPhoneDelegate, this.onAddPhoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginEditPhone(K9PatrolManage.PatrolServices.PhoneMod phone, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditPhone(phone, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndEditPhone(System.IAsyncResult result) {
            return base.Channel.EndEditPhone(result);
        }
        
        private System.IAsyncResult OnBeginEditPhone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The element at index 0 must be a PhoneMod or null, otherwise the cast throws.
            K9PatrolManage.PatrolServices.PhoneMod phone = ((K9PatrolManage.PatrolServices.PhoneMod)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginEditPhone(phone, callback, asyncState);
        }
        
        private object[] OnEndEditPhone(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndEditPhone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEditPhoneCompleted(object state) {
            if ((this.EditPhoneCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.EditPhoneCompleted(this, new EditPhoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditPhoneAsync(K9PatrolManage.PatrolServices.PhoneMod phone) {
            this.EditPhoneAsync(phone, null);
        }
        
        public void EditPhoneAsync(K9PatrolManage.PatrolServices.PhoneMod phone, object userState) {
            if ((this.onBeginEditPhoneDelegate == null)) {
                this.onBeginEditPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginEditPhone);
            }
            if ((this.onEndEditPhoneDelegate == null)) {
                this.onEndEditPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndEditPhone);
            }
            if ((this.onEditPhoneCompletedDelegate == null)) {
                this.onEditPhoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditPhoneCompleted);
            }
            // The array holds one element, phone, matching the read in OnBeginEditPhone.
            base.InvokeAsync(this.onBeginEditPhoneDelegate, new object[] {
                        phone}, this.onEndEditPhoneDelegate, this.onEditPhoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginDelPhone(int nPhoneId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDelPhone(nPhoneId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndDelPhone(System.IAsyncResult result) {
            return base.Channel.EndDelPhone(result);
        }
        
        private System.IAsyncResult OnBeginDelPhone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This unboxes the phone id, which must be a boxed int.
            int nPhoneId = ((int)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginDelPhone(nPhoneId, callback, asyncState);
        }
        
        private object[] OnEndDelPhone(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndDelPhone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDelPhoneCompleted(object state) {
            if ((this.DelPhoneCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DelPhoneCompleted(this, new DelPhoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DelPhoneAsync(int nPhoneId) {
            this.DelPhoneAsync(nPhoneId, null);
        }
        
        public void DelPhoneAsync(int nPhoneId, object userState) {
            if ((this.onBeginDelPhoneDelegate == null)) {
                this.onBeginDelPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDelPhone);
            }
            if ((this.onEndDelPhoneDelegate == null)) {
                this.onEndDelPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDelPhone);
            }
            if ((this.onDelPhoneCompletedDelegate == null)) {
                this.onDelPhoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDelPhoneCompleted);
            }
            base.InvokeAsync(this.onBeginDelPhoneDelegate, new object[] {
                        nPhoneId}, this.onEndDelPhoneDelegate, this.onDelPhoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPhone(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhone(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndGetPhone(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.PhoneMod> phones, System.IAsyncResult result) {
            return base.Channel.EndGetPhone(out phones, result);
        }
        
        private System.IAsyncResult OnBeginGetPhone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // GetPhone has no inputs, so inValues is ignored and is null when it comes from
            // GetPhoneAsync.
            return ((PatrolServices.IPatrolService)(this)).BeginGetPhone(callback, asyncState);
        }
        
        private object[] OnEndGetPhone(System.IAsyncResult result) {
            // The list is null by default and the End call replaces it. phones precedes retVal in
            // the results.
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.PhoneMod> phones = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.PhoneMod>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndGetPhone(out phones, result);
            return new object[] {
                    phones,
                    retVal};
        }
        
        private void OnGetPhoneCompleted(object state) {
            if ((this.GetPhoneCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhoneCompleted(this, new GetPhoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPhoneAsync() {
            this.GetPhoneAsync(null);
        }
        
        public void GetPhoneAsync(object userState) {
            if ((this.onBeginGetPhoneDelegate == null)) {
                this.onBeginGetPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetPhone);
            }
            if ((this.onEndGetPhoneDelegate == null)) {
                this.onEndGetPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetPhone);
            }
            if ((this.onGetPhoneCompletedDelegate == null)) {
                this.onGetPhoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhoneCompleted);
            }
            // null is passed as the argument array because OnBeginGetPhone reads nothing from it.
            base.InvokeAsync(this.onBeginGetPhoneDelegate, null, this.onEndGetPhoneDelegate, this.onGetPhoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginSetPatrolPhone(int nPTMen_ID, int nPhoneId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPatrolPhone(nPTMen_ID, nPhoneId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndSetPatrolPhone(System.IAsyncResult result) {
            return base.Channel.EndSetPatrolPhone(result);
        }
        
        /// <summary>
        /// The two ids are read by position: index 0 is the patrol man id and index 1 is the phone
        /// id.
        /// </summary>
        private System.IAsyncResult OnBeginSetPatrolPhone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int nPTMen_ID = ((int)(inValues[0]));
            // Both values are int, so swapping the indexes would not fail the casts. It would
            // silently send the ids in each other's place.
            int nPhoneId = ((int)(inValues[1]));
            return ((PatrolServices.IPatrolService)(this)).BeginSetPatrolPhone(nPTMen_ID, nPhoneId, callback, asyncState);
        }
        
        private object[] OnEndSetPatrolPhone(System.IAsyncResult result) {
            // SetPatrolPhone returns only an ErrorMsg, so Results has one element.
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndSetPatrolPhone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetPatrolPhoneCompleted(object state) {
            if ((this.SetPatrolPhoneCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPatrolPhoneCompleted(this, new SetPatrolPhoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPatrolPhoneAsync(int nPTMen_ID, int nPhoneId) {
            this.SetPatrolPhoneAsync(nPTMen_ID, nPhoneId, null);
        }
        
        /// <summary>
        /// The cached delegates are shared across calls, and each call carries its own argument
        /// array and userState.
        /// </summary>
        public void SetPatrolPhoneAsync(int nPTMen_ID, int nPhoneId, object userState) {
            if ((this.onBeginSetPatrolPhoneDelegate == null)) {
                this.onBeginSetPatrolPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginSetPatrolPhone);
            }
            if ((this.onEndSetPatrolPhoneDelegate == null)) {
                this.onEndSetPatrolPhoneDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndSetPatrolPhone);
            }
            if ((this.onSetPatrolPhoneCompletedDelegate == null)) {
                this.onSetPatrolPhoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPatrolPhoneCompleted);
            }
            // The order must stay patrol man id first and phone id second to match
            // OnBeginSetPatrolPhone.
            base.InvokeAsync(this.onBeginSetPatrolPhoneDelegate, new object[] {
                        nPTMen_ID,
                        nPhoneId}, this.onEndSetPatrolPhoneDelegate, this.onSetPatrolPhoneCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetCurrentUserDept(int userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentUserDept(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg PatrolServices.IPatrolService.EndGetCurrentUserDept(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.DeptMod> depts, System.IAsyncResult result) {
            return base.Channel.EndGetCurrentUserDept(out depts, result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentUserDept(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // userID is unboxed from index 0 and must be a boxed int.
            int userID = ((int)(inValues[0]));
            return ((PatrolServices.IPatrolService)(this)).BeginGetCurrentUserDept(userID, callback, asyncState);
        }
        
        private object[] OnEndGetCurrentUserDept(System.IAsyncResult result) {
            // The list starts as null until EndGetCurrentUserDept assigns its out value. depts is
            // placed before retVal in the results.
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.DeptMod> depts = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.DeptMod>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((PatrolServices.IPatrolService)(this)).EndGetCurrentUserDept(out depts, result);
            return new object[] {
                    depts,
                    retVal};
        }
        
        private void OnGetCurrentUserDeptCompleted(object state) {
            // Results, Error, Cancelled and UserState are forwarded unchanged to the typed event
            // args.
            if ((this.GetCurrentUserDeptCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentUserDeptCompleted(this, new GetCurrentUserDeptCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This passes null as userState, so completions cannot be matched to callers by state.
        /// </summary>
        public void GetCurrentUserDeptAsync(int userID) {
            this.GetCurrentUserDeptAsync(userID, null);
        }
    }
}
