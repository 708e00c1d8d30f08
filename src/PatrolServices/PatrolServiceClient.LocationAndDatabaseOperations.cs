namespace K9PatrolManage.PatrolServices {
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        
        /// <summary>
        /// This uses the same lazy, per-instance delegate caching as the other Async methods.
        /// userID is boxed into a one-element array that OnBeginGetCurrentUserDept reads back at
        /// index 0.
        /// </summary>
        public void GetCurrentUserDeptAsync(int userID, object userState) {
            if ((this.onBeginGetCurrentUserDeptDelegate == null)) {
                this.onBeginGetCurrentUserDeptDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentUserDept);
            }
            if ((this.onEndGetCurrentUserDeptDelegate == null)) {
                this.onEndGetCurrentUserDeptDelegate = new EndOperationDelegate(this.OnEndGetCurrentUserDept);
            }
            if ((this.onGetCurrentUserDeptCompletedDelegate == null)) {
                this.onGetCurrentUserDeptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentUserDeptCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentUserDeptDelegate, new object[] {
                        userID}, this.onEndGetCurrentUserDeptDelegate, this.onGetCurrentUserDeptCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The explicit Begin/End implementations forward straight to the channel and are hidden
        /// from IntelliSense. Calling them directly through IPatrolService bypasses InvokeAsync, so
        /// no GetAllPatrolDeptCompleted event is raised and the caller must call End itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetAllPatrolDept(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPatrolDept(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetAllPatrolDept(out System.Collections.Generic.List<string> depts, System.IAsyncResult result) {
            return base.Channel.EndGetAllPatrolDept(out depts, result);
        }
        
        /// <summary>
        /// This operation takes no arguments, and GetAllPatrolDeptAsync passes null, so inValues is
        /// not read.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPatrolDept(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPatrolService)(this)).BeginGetAllPatrolDept(callback, asyncState);
        }
        
        /// <summary>
        /// The returned array becomes e.Results and is handed unchanged to
        /// GetAllPatrolDeptCompletedEventArgs, so its order is the contract with that type. Index 0
        /// is the department list and index 1 the ErrorMsg. Reordering it here without matching the
        /// event args gives callers the wrong object.
        /// </summary>
        private object[] OnEndGetAllPatrolDept(System.IAsyncResult result) {
            // The out argument of EndGetAllPatrolDept overwrites this default. It only gives the
            // local a value before the call.
            System.Collections.Generic.List<string> _depts = base.GetDefaultValueForInitialization<System.Collections.Generic.List<string>>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetAllPatrolDept(out _depts, result);
            return new object[] {
                    _depts,
                    _err};
        }
        
        /// <summary>
        /// This runs through the SendOrPostCallback that ClientBase.InvokeAsync posts. Where a
        /// SynchronizationContext exists, it runs on the context captured when
        /// GetAllPatrolDeptAsync was called. With no subscriber, the results, including any
        /// exception in e.Error, are dropped without notice.
        /// </summary>
        private void OnGetAllPatrolDeptCompleted(object state) {
            if ((this.GetAllPatrolDeptCompleted != null)) {
                // ClientBase.InvokeAsync passes an InvokeAsyncCompletedEventArgs as the state,
                // which is why the cast is unchecked.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPatrolDeptCompleted(this, new GetAllPatrolDeptCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// With this overload, completion arrives with e.UserState null.
        /// </summary>
        public void GetAllPatrolDeptAsync() {
            this.GetAllPatrolDeptAsync(null);
        }
        
        /// <summary>
        /// The three delegates are built on first use and cached on this client instance, so later
        /// calls reuse them. Every call to this operation raises the same GetAllPatrolDeptCompleted
        /// event. A distinct userState, returned as e.UserState, is the way to tell overlapping
        /// calls apart.
        /// </summary>
        public void GetAllPatrolDeptAsync(object userState) {
            if ((this.onBeginGetAllPatrolDeptDelegate == null)) {
                this.onBeginGetAllPatrolDeptDelegate = new BeginOperationDelegate(this.OnBeginGetAllPatrolDept);
            }
            if ((this.onEndGetAllPatrolDeptDelegate == null)) {
                this.onEndGetAllPatrolDeptDelegate = new EndOperationDelegate(this.OnEndGetAllPatrolDept);
            }
            if ((this.onGetAllPatrolDeptCompletedDelegate == null)) {
                this.onGetAllPatrolDeptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPatrolDeptCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllPatrolDeptDelegate, null, this.onEndGetAllPatrolDeptDelegate, this.onGetAllPatrolDeptCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetUsedPatrolMen(int userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsedPatrolMen(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetUsedPatrolMen(out System.Collections.Generic.List<PatrolMenMod> patrolmen, System.IAsyncResult result) {
            return base.Channel.EndGetUsedPatrolMen(out patrolmen, result);
        }
        
        private System.IAsyncResult OnBeginGetUsedPatrolMen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetUsedPatrolMen(userID, callback, asyncState);
        }
        
        /// <summary>
        /// This uses the same layout as the other list-returning operations: the out list at 0, the
        /// ErrorMsg at 1.
        /// </summary>
        private object[] OnEndGetUsedPatrolMen(System.IAsyncResult result) {
            System.Collections.Generic.List<PatrolMenMod> _patrolmen = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolMenMod>>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetUsedPatrolMen(out _patrolmen, result);
            return new object[] {
                    _patrolmen,
                    _err};
        }
        
        private void OnGetUsedPatrolMenCompleted(object state) {
            if ((this.GetUsedPatrolMenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUsedPatrolMenCompleted(this, new GetUsedPatrolMenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUsedPatrolMenAsync(int userID) {
            this.GetUsedPatrolMenAsync(userID, null);
        }
        
        /// <summary>
        /// The cached delegates are shared by every call on this instance, so concurrent calls
        /// differ only by their argument array and userState.
        /// </summary>
        public void GetUsedPatrolMenAsync(int userID, object userState) {
            if ((this.onBeginGetUsedPatrolMenDelegate == null)) {
                this.onBeginGetUsedPatrolMenDelegate = new BeginOperationDelegate(this.OnBeginGetUsedPatrolMen);
            }
            if ((this.onEndGetUsedPatrolMenDelegate == null)) {
                this.onEndGetUsedPatrolMenDelegate = new EndOperationDelegate(this.OnEndGetUsedPatrolMen);
            }
            if ((this.onGetUsedPatrolMenCompletedDelegate == null)) {
                this.onGetUsedPatrolMenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsedPatrolMenCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsedPatrolMenDelegate, new object[] {
                        userID}, this.onEndGetUsedPatrolMenDelegate, this.onGetUsedPatrolMenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetAllCurLocation(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllCurLocation(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetAllCurLocation(out System.Collections.Generic.List<CurLocationMod> curLocations, System.IAsyncResult result) {
            return base.Channel.EndGetAllCurLocation(out curLocations, result);
        }
        
        /// <summary>
        /// inValues is null for this parameterless operation and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllCurLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPatrolService)(this)).BeginGetAllCurLocation(callback, asyncState);
        }
        
        /// <summary>
        /// The current-location list goes at index 0 and the ErrorMsg at 1, matching what
        /// GetAllCurLocationCompletedEventArgs receives as Results.
        /// </summary>
        private object[] OnEndGetAllCurLocation(System.IAsyncResult result) {
            System.Collections.Generic.List<CurLocationMod> _curLocations = base.GetDefaultValueForInitialization<System.Collections.Generic.List<CurLocationMod>>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetAllCurLocation(out _curLocations, result);
            return new object[] {
                    _curLocations,
                    _err};
        }
        
        private void OnGetAllCurLocationCompleted(object state) {
            if ((this.GetAllCurLocationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllCurLocationCompleted(this, new GetAllCurLocationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload sets no userState, so handlers cannot distinguish overlapping calls made
        /// through it.
        /// </summary>
        public void GetAllCurLocationAsync() {
            this.GetAllCurLocationAsync(null);
        }
        
        public void GetAllCurLocationAsync(object userState) {
            if ((this.onBeginGetAllCurLocationDelegate == null)) {
                this.onBeginGetAllCurLocationDelegate = new BeginOperationDelegate(this.OnBeginGetAllCurLocation);
            }
            if ((this.onEndGetAllCurLocationDelegate == null)) {
                this.onEndGetAllCurLocationDelegate = new EndOperationDelegate(this.OnEndGetAllCurLocation);
            }
            if ((this.onGetAllCurLocationCompletedDelegate == null)) {
                this.onGetAllCurLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllCurLocationCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllCurLocationDelegate, null, this.onEndGetAllCurLocationDelegate, this.onGetAllCurLocationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetCurLoction(int PTManID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurLoction(PTManID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IPatrolService.EndGetCurLoction(System.IAsyncResult result) {
            return base.Channel.EndGetCurLoction(result);
        }
        
        /// <summary>
        /// PTManID comes from index 0 of the array built in GetCurLoctionAsync and must stay a
        /// boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurLoction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int PTManID = ((int)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetCurLoction(PTManID, callback, asyncState);
        }
        
        /// <summary>
        /// The result has a single slot: index 0 is the string returned by EndGetCurLoction. The
        /// event args read no ErrorMsg for this operation.
        /// </summary>
        private object[] OnEndGetCurLoction(System.IAsyncResult result) {
            string _strXY = ((IPatrolService)(this)).EndGetCurLoction(result);
            return new object[] {
                    _strXY};
        }
        
        private void OnGetCurLoctionCompleted(object state) {
            if ((this.GetCurLoctionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurLoctionCompleted(this, new GetCurLoctionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurLoctionAsync(int PTManID) {
            this.GetCurLoctionAsync(PTManID, null);
        }
        
        /// <summary>
        /// PTManID is boxed as an int, which matches the int unboxing cast in OnBeginGetCurLoction.
        /// </summary>
        public void GetCurLoctionAsync(int PTManID, object userState) {
            if ((this.onBeginGetCurLoctionDelegate == null)) {
                this.onBeginGetCurLoctionDelegate = new BeginOperationDelegate(this.OnBeginGetCurLoction);
            }
            if ((this.onEndGetCurLoctionDelegate == null)) {
                this.onEndGetCurLoctionDelegate = new EndOperationDelegate(this.OnEndGetCurLoction);
            }
            if ((this.onGetCurLoctionCompletedDelegate == null)) {
                this.onGetCurLoctionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurLoctionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurLoctionDelegate, new object[] {
                        PTManID}, this.onEndGetCurLoctionDelegate, this.onGetCurLoctionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetHisLoction(int PTManID, System.DateTime startTime, System.DateTime endTime, int type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHisLoction(PTManID, startTime, endTime, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.Dictionary<System.DateTime, string> IPatrolService.EndGetHisLoction(System.IAsyncResult result) {
            return base.Channel.EndGetHisLoction(result);
        }
        
        /// <summary>
        /// Each cast unboxes to the exact declared type. A slot holding a different boxed type,
        /// such as a long at index 0, throws InvalidCastException before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetHisLoction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int PTManID = ((int)(inValues[0]));
            System.DateTime startTime = ((System.DateTime)(inValues[1]));
            System.DateTime endTime = ((System.DateTime)(inValues[2]));
            int type = ((int)(inValues[3]));
            return ((IPatrolService)(this)).BeginGetHisLoction(PTManID, startTime, endTime, type, callback, asyncState);
        }
        
        /// <summary>
        /// The whole dictionary goes in the single slot at index 0.
        /// </summary>
        private object[] OnEndGetHisLoction(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<System.DateTime, string> _curLocations = ((IPatrolService)(this)).EndGetHisLoction(result);
            return new object[] {
                    _curLocations};
        }
        
        private void OnGetHisLoctionCompleted(object state) {
            if ((this.GetHisLoctionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHisLoctionCompleted(this, new GetHisLoctionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHisLoctionAsync(int PTManID, System.DateTime startTime, System.DateTime endTime, int type) {
            this.GetHisLoctionAsync(PTManID, startTime, endTime, type, null);
        }
        
        /// <summary>
        /// The five-argument overload builds the four-slot array. userState stays out of it and
        /// travels separately to e.UserState.
        /// </summary>
        public void GetHisLoctionAsync(int PTManID, System.DateTime startTime, System.DateTime endTime, int type, object userState) {
            if ((this.onBeginGetHisLoctionDelegate == null)) {
                this.onBeginGetHisLoctionDelegate = new BeginOperationDelegate(this.OnBeginGetHisLoction);
            }
            if ((this.onEndGetHisLoctionDelegate == null)) {
                this.onEndGetHisLoctionDelegate = new EndOperationDelegate(this.OnEndGetHisLoction);
            }
            if ((this.onGetHisLoctionCompletedDelegate == null)) {
                this.onGetHisLoctionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHisLoctionCompleted);
            }
            // The array order is the contract with OnBeginGetHisLoction, which unboxes by index: 0
            // is PTManID, 1 startTime, 2 endTime, 3 type. startTime and endTime are both DateTime,
            // so swapping them here or in the reader would not throw. The range would simply go
            // out reversed.
            base.InvokeAsync(this.onBeginGetHisLoctionDelegate, new object[] {
                        PTManID,
                        startTime,
                        endTime,
                        type}, this.onEndGetHisLoctionDelegate, this.onGetHisLoctionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginSendPatrolMessage(PatrolMessage message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendPatrolMessage(message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndSendPatrolMessage(System.IAsyncResult result) {
            return base.Channel.EndSendPatrolMessage(result);
        }
        
        private System.IAsyncResult OnBeginSendPatrolMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PatrolMessage message = ((PatrolMessage)(inValues[0]));
            return ((IPatrolService)(this)).BeginSendPatrolMessage(message, callback, asyncState);
        }
        
        /// <summary>
        /// SendPatrolMessage returns only an ErrorMsg, so the result array has one slot.
        /// </summary>
        private object[] OnEndSendPatrolMessage(System.IAsyncResult result) {
            ErrorMsg _err = ((IPatrolService)(this)).EndSendPatrolMessage(result);
            return new object[] {
                    _err};
        }
        
        private void OnSendPatrolMessageCompleted(object state) {
            if ((this.SendPatrolMessageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendPatrolMessageCompleted(this, new SendPatrolMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendPatrolMessageAsync(PatrolMessage message) {
            this.SendPatrolMessageAsync(message, null);
        }
        
        /// <summary>
        /// message is stored in the argument array and read back at index 0 by
        /// OnBeginSendPatrolMessage. A null message is carried through unchanged because the
        /// reference cast accepts null.
        /// </summary>
        public void SendPatrolMessageAsync(PatrolMessage message, object userState) {
            if ((this.onBeginSendPatrolMessageDelegate == null)) {
                this.onBeginSendPatrolMessageDelegate = new BeginOperationDelegate(this.OnBeginSendPatrolMessage);
            }
            if ((this.onEndSendPatrolMessageDelegate == null)) {
                this.onEndSendPatrolMessageDelegate = new EndOperationDelegate(this.OnEndSendPatrolMessage);
            }
            if ((this.onSendPatrolMessageCompletedDelegate == null)) {
                this.onSendPatrolMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendPatrolMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSendPatrolMessageDelegate, new object[] {
                        message}, this.onEndSendPatrolMessageDelegate, this.onSendPatrolMessageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetHisError(int PTManID, System.DateTime startTime, System.DateTime endTime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHisError(PTManID, startTime, endTime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.Dictionary<System.DateTime, System.DateTime> IPatrolService.EndGetHisError(System.IAsyncResult result) {
            return base.Channel.EndGetHisError(result);
        }
        
        /// <summary>
        /// Reads the three slots GetHisErrorAsync packs. startTime and endTime share a type, so
        /// swapped indexes compile and run without error.
        /// </summary>
        private System.IAsyncResult OnBeginGetHisError(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int PTManID = ((int)(inValues[0]));
            System.DateTime startTime = ((System.DateTime)(inValues[1]));
            System.DateTime endTime = ((System.DateTime)(inValues[2]));
            return ((IPatrolService)(this)).BeginGetHisError(PTManID, startTime, endTime, callback, asyncState);
        }
        
        /// <summary>
        /// The dictionary sits alone at index 0 of Results.
        /// </summary>
        private object[] OnEndGetHisError(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<System.DateTime, System.DateTime> _curLocations = ((IPatrolService)(this)).EndGetHisError(result);
            return new object[] {
                    _curLocations};
        }
        
        private void OnGetHisErrorCompleted(object state) {
            if ((this.GetHisErrorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHisErrorCompleted(this, new GetHisErrorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHisErrorAsync(int PTManID, System.DateTime startTime, System.DateTime endTime) {
            this.GetHisErrorAsync(PTManID, startTime, endTime, null);
        }
        
        public void GetHisErrorAsync(int PTManID, System.DateTime startTime, System.DateTime endTime, object userState) {
            if ((this.onBeginGetHisErrorDelegate == null)) {
                this.onBeginGetHisErrorDelegate = new BeginOperationDelegate(this.OnBeginGetHisError);
            }
            if ((this.onEndGetHisErrorDelegate == null)) {
                this.onEndGetHisErrorDelegate = new EndOperationDelegate(this.OnEndGetHisError);
            }
            if ((this.onGetHisErrorCompletedDelegate == null)) {
                this.onGetHisErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHisErrorCompleted);
            }
            // This follows the GetHisLoction contract without the type slot: 0 is PTManID, 1
            // startTime, 2 endTime, read back by index in OnBeginGetHisError.
            base.InvokeAsync(this.onBeginGetHisErrorDelegate, new object[] {
                        PTManID,
                        startTime,
                        endTime}, this.onEndGetHisErrorDelegate, this.onGetHisErrorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetDataBaseType(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataBaseType(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetDataBaseType(out string DataBaseType, System.IAsyncResult result) {
            return base.Channel.EndGetDataBaseType(out DataBaseType, result);
        }
        
        /// <summary>
        /// inValues is null here because GetDataBaseTypeAsync passes null. It is never read.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataBaseType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPatrolService)(this)).BeginGetDataBaseType(callback, asyncState);
        }
        
        /// <summary>
        /// The DataBaseType string goes at index 0 and the ErrorMsg at 1.
        /// </summary>
        private object[] OnEndGetDataBaseType(System.IAsyncResult result) {
            string _DataBaseType = base.GetDefaultValueForInitialization<string>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetDataBaseType(out _DataBaseType, result);
            return new object[] {
                    _DataBaseType,
                    _err};
        }
        
        private void OnGetDataBaseTypeCompleted(object state) {
            if ((this.GetDataBaseTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataBaseTypeCompleted(this, new GetDataBaseTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataBaseTypeAsync() {
            this.GetDataBaseTypeAsync(null);
        }
        
        public void GetDataBaseTypeAsync(object userState) {
            if ((this.onBeginGetDataBaseTypeDelegate == null)) {
                this.onBeginGetDataBaseTypeDelegate = new BeginOperationDelegate(this.OnBeginGetDataBaseType);
            }
            if ((this.onEndGetDataBaseTypeDelegate == null)) {
                this.onEndGetDataBaseTypeDelegate = new EndOperationDelegate(this.OnEndGetDataBaseType);
            }
            if ((this.onGetDataBaseTypeCompletedDelegate == null)) {
                this.onGetDataBaseTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataBaseTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataBaseTypeDelegate, null, this.onEndGetDataBaseTypeDelegate, this.onGetDataBaseTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetOpeResult(string oprstr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOpeResult(oprstr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetOpeResult(out int OpeResult, System.IAsyncResult result) {
            return base.Channel.EndGetOpeResult(out OpeResult, result);
        }
        
        /// <summary>
        /// This is a reference cast, so a null oprstr passes to the channel unchanged rather than
        /// throwing here.
        /// </summary>
        private System.IAsyncResult OnBeginGetOpeResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string oprstr = ((string)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetOpeResult(oprstr, callback, asyncState);
        }
        
        /// <summary>
        /// OpeResult starts as 0 and is boxed as an int at index 0 once the out argument sets it.
        /// The ErrorMsg goes at 1.
        /// </summary>
        private object[] OnEndGetOpeResult(System.IAsyncResult result) {
            int _OpeResult = base.GetDefaultValueForInitialization<int>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetOpeResult(out _OpeResult, result);
            return new object[] {
                    _OpeResult,
                    _err};
        }
        
        private void OnGetOpeResultCompleted(object state) {
            if ((this.GetOpeResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOpeResultCompleted(this, new GetOpeResultCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOpeResultAsync(string oprstr) {
            this.GetOpeResultAsync(oprstr, null);
        }
        
        /// <summary>
        /// A null oprstr is packed and forwarded like any other value. This method does not check
        /// it.
        /// </summary>
        public void GetOpeResultAsync(string oprstr, object userState) {
            if ((this.onBeginGetOpeResultDelegate == null)) {
                this.onBeginGetOpeResultDelegate = new BeginOperationDelegate(this.OnBeginGetOpeResult);
            }
            if ((this.onEndGetOpeResultDelegate == null)) {
                this.onEndGetOpeResultDelegate = new EndOperationDelegate(this.OnEndGetOpeResult);
            }
            if ((this.onGetOpeResultCompletedDelegate == null)) {
                this.onGetOpeResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOpeResultCompleted);
            }
            base.InvokeAsync(this.onBeginGetOpeResultDelegate, new object[] {
                        oprstr}, this.onEndGetOpeResultDelegate, this.onGetOpeResultCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetXmlDataSet(string oprstr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetXmlDataSet(oprstr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetXmlDataSet(out string XmlDataSet, System.IAsyncResult result) {
            return base.Channel.EndGetXmlDataSet(out XmlDataSet, result);
        }
        
        /// <summary>
        /// oprstr is read from index 0, the only slot GetXmlDataSetAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginGetXmlDataSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string oprstr = ((string)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetXmlDataSet(oprstr, callback, asyncState);
        }
        
        /// <summary>
        /// The XmlDataSet string goes at index 0 and the ErrorMsg at 1, the same layout as
        /// GetOpeResult except for the payload type.
        /// </summary>
        private object[] OnEndGetXmlDataSet(System.IAsyncResult result) {
            string _XmlDataSet = base.GetDefaultValueForInitialization<string>();
            ErrorMsg _err = ((IPatrolService)(this)).EndGetXmlDataSet(out _XmlDataSet, result);
            return new object[] {
                    _XmlDataSet,
                    _err};
        }
        
        private void OnGetXmlDataSetCompleted(object state) {
            if ((this.GetXmlDataSetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetXmlDataSetCompleted(this, new GetXmlDataSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetXmlDataSetAsync(string oprstr) {
            this.GetXmlDataSetAsync(oprstr, null);
        }
        
        public void GetXmlDataSetAsync(string oprstr, object userState) {
            if ((this.onBeginGetXmlDataSetDelegate == null)) {
                this.onBeginGetXmlDataSetDelegate = new BeginOperationDelegate(this.OnBeginGetXmlDataSet);
            }
            if ((this.onEndGetXmlDataSetDelegate == null)) {
                this.onEndGetXmlDataSetDelegate = new EndOperationDelegate(this.OnEndGetXmlDataSet);
            }
            if ((this.onGetXmlDataSetCompletedDelegate == null)) {
                this.onGetXmlDataSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetXmlDataSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetXmlDataSetDelegate, new object[] {
                        oprstr}, this.onEndGetXmlDataSetDelegate, this.onGetXmlDataSetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This pair is reached only through IPatrolService. It forwards all ten arguments to the
        /// channel in declaration order, and the three lists are sent as they stand when the call
        /// is made.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginExecuteCreateProcess(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, System.Collections.Generic.List<EventLinkWord> linkWords, System.Collections.Generic.List<FeedBackRow> feedBacks, System.Collections.Generic.List<TableColumn> tableColumns, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteCreateProcess(newTypeName, baseTypeName, areaType, equipName, layerId, hasChildren, isFeedBack, linkWords, feedBacks, tableColumns, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndExecuteCreateProcess(System.IAsyncResult result) {
            return base.Channel.EndExecuteCreateProcess(result);
        }
    }
}
