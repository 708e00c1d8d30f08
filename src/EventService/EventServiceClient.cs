#pragma warning disable 1591

namespace K9PatrolManage.EventService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EventServiceClient : System.ServiceModel.ClientBase<IEventService>, IEventService {
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetUndoingEventsDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetUndoingEventsDelegate;
        
        private System.Threading.SendOrPostCallback OnGetUndoingEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetAllDoneEventsDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetAllDoneEventsDelegate;
        
        private System.Threading.SendOrPostCallback OnGetAllDoneEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetDetailByCaseNoDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetDetailByCaseNoDelegate;
        
        private System.Threading.SendOrPostCallback OnGetDetailByCaseNoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginUpdateEventDetailOrRoadDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndUpdateEventDetailOrRoadDelegate;
        
        private System.Threading.SendOrPostCallback OnUpdateEventDetailOrRoadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginDeleteEventByCaseNoDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndDeleteEventByCaseNoDelegate;
        
        private System.Threading.SendOrPostCallback OnDeleteEventByCaseNoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetFlowNamesByUserIDDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetFlowNamesByUserIDDelegate;
        
        private System.Threading.SendOrPostCallback OnGetFlowNamesByUserIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginAddEventDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndAddEventDelegate;
        
        private System.Threading.SendOrPostCallback OnAddEventCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetAllDoingEventsDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetAllDoingEventsDelegate;
        
        private System.Threading.SendOrPostCallback OnGetAllDoingEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetStepHandoverInfoDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetStepHandoverInfoDelegate;
        
        private System.Threading.SendOrPostCallback OnGetStepHandoverInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginGetStepHandoverToUsersDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndGetStepHandoverToUsersDelegate;
        
        private System.Threading.SendOrPostCallback OnGetStepHandoverToUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginHandoverCaseDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndHandoverCaseDelegate;
        
        private System.Threading.SendOrPostCallback OnHandoverCaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginArchiveCaseDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndArchiveCaseDelegate;
        
        private System.Threading.SendOrPostCallback OnArchiveCaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback OnOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate OnBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate OnEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback OnCloseCompletedDelegate;
        
        public EventServiceClient() {
        }
        
        public EventServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        public event System.EventHandler<GetUndoingEventsCompletedEventArgs> GetUndoingEventsCompleted;
        
        public event System.EventHandler<GetAllDoneEventsCompletedEventArgs> GetAllDoneEventsCompleted;
        
        public event System.EventHandler<GetDetailByCaseNoCompletedEventArgs> GetDetailByCaseNoCompleted;
        
        public event System.EventHandler<UpdateEventDetailOrRoadCompletedEventArgs> UpdateEventDetailOrRoadCompleted;
        
        public event System.EventHandler<DeleteEventByCaseNoCompletedEventArgs> DeleteEventByCaseNoCompleted;
        
        public event System.EventHandler<GetFlowNamesByUserIDCompletedEventArgs> GetFlowNamesByUserIDCompleted;
        
        public event System.EventHandler<AddEventCompletedEventArgs> AddEventCompleted;
        
        public event System.EventHandler<GetAllDoingEventsCompletedEventArgs> GetAllDoingEventsCompleted;
        
        public event System.EventHandler<GetStepHandoverInfoCompletedEventArgs> GetStepHandoverInfoCompleted;
        
        public event System.EventHandler<GetStepHandoverToUsersCompletedEventArgs> GetStepHandoverToUsersCompleted;
        
        public event System.EventHandler<HandoverCaseCompletedEventArgs> HandoverCaseCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ArchiveCaseCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetUndoingEvents(string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUndoingEvents(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<EventInfo> IEventService.EndGetUndoingEvents(System.IAsyncResult result) {
            return base.Channel.EndGetUndoingEvents(result);
        }
        
        private System.IAsyncResult OnBeginGetUndoingEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userID = ((string)(inValues[0]));
            return ((IEventService)(this)).BeginGetUndoingEvents(userID, callback, asyncState);
        }
        
        private object[] OnEndGetUndoingEvents(System.IAsyncResult result) {
            System.Collections.Generic.List<EventInfo> retVal = ((IEventService)(this)).EndGetUndoingEvents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUndoingEventsCompleted(object state) {
            if ((this.GetUndoingEventsCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUndoingEventsCompleted(this, new GetUndoingEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUndoingEventsAsync(string userID) {
            this.GetUndoingEventsAsync(userID, null);
        }
        
        public void GetUndoingEventsAsync(string userID, object userState) {
            if ((this.OnBeginGetUndoingEventsDelegate == null)) {
                this.OnBeginGetUndoingEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetUndoingEvents);
            }
            if ((this.OnEndGetUndoingEventsDelegate == null)) {
                this.OnEndGetUndoingEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetUndoingEvents);
            }
            if ((this.OnGetUndoingEventsCompletedDelegate == null)) {
                this.OnGetUndoingEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUndoingEventsCompleted);
            }
            base.InvokeAsync(this.OnBeginGetUndoingEventsDelegate, new object[] {
                        userID}, this.OnEndGetUndoingEventsDelegate, this.OnGetUndoingEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetAllDoneEvents(string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllDoneEvents(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<DoneEvent> IEventService.EndGetAllDoneEvents(System.IAsyncResult result) {
            return base.Channel.EndGetAllDoneEvents(result);
        }
        
        private System.IAsyncResult OnBeginGetAllDoneEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userID = ((string)(inValues[0]));
            return ((IEventService)(this)).BeginGetAllDoneEvents(userID, callback, asyncState);
        }
        
        private object[] OnEndGetAllDoneEvents(System.IAsyncResult result) {
            System.Collections.Generic.List<DoneEvent> retVal = ((IEventService)(this)).EndGetAllDoneEvents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllDoneEventsCompleted(object state) {
            if ((this.GetAllDoneEventsCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDoneEventsCompleted(this, new GetAllDoneEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllDoneEventsAsync(string userID) {
            this.GetAllDoneEventsAsync(userID, null);
        }
        
        public void GetAllDoneEventsAsync(string userID, object userState) {
            if ((this.OnBeginGetAllDoneEventsDelegate == null)) {
                this.OnBeginGetAllDoneEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetAllDoneEvents);
            }
            if ((this.OnEndGetAllDoneEventsDelegate == null)) {
                this.OnEndGetAllDoneEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetAllDoneEvents);
            }
            if ((this.OnGetAllDoneEventsCompletedDelegate == null)) {
                this.OnGetAllDoneEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDoneEventsCompleted);
            }
            base.InvokeAsync(this.OnBeginGetAllDoneEventsDelegate, new object[] {
                        userID}, this.OnEndGetAllDoneEventsDelegate, this.OnGetAllDoneEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetDetailByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDetailByCaseNo(caseNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Detail IEventService.EndGetDetailByCaseNo(System.IAsyncResult result) {
            return base.Channel.EndGetDetailByCaseNo(result);
        }
        
        private System.IAsyncResult OnBeginGetDetailByCaseNo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string caseNo = ((string)(inValues[0]));
            return ((IEventService)(this)).BeginGetDetailByCaseNo(caseNo, callback, asyncState);
        }
        
        private object[] OnEndGetDetailByCaseNo(System.IAsyncResult result) {
            Detail retVal = ((IEventService)(this)).EndGetDetailByCaseNo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDetailByCaseNoCompleted(object state) {
            if ((this.GetDetailByCaseNoCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDetailByCaseNoCompleted(this, new GetDetailByCaseNoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDetailByCaseNoAsync(string caseNo) {
            this.GetDetailByCaseNoAsync(caseNo, null);
        }
        
        public void GetDetailByCaseNoAsync(string caseNo, object userState) {
            if ((this.OnBeginGetDetailByCaseNoDelegate == null)) {
                this.OnBeginGetDetailByCaseNoDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetDetailByCaseNo);
            }
            if ((this.OnEndGetDetailByCaseNoDelegate == null)) {
                this.OnEndGetDetailByCaseNoDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetDetailByCaseNo);
            }
            if ((this.OnGetDetailByCaseNoCompletedDelegate == null)) {
                this.OnGetDetailByCaseNoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDetailByCaseNoCompleted);
            }
            base.InvokeAsync(this.OnBeginGetDetailByCaseNoDelegate, new object[] {
                        caseNo}, this.OnEndGetDetailByCaseNoDelegate, this.OnGetDetailByCaseNoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginUpdateEventDetailOrRoad(string caseNo, string detail, string road, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateEventDetailOrRoad(caseNo, detail, road, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IEventService.EndUpdateEventDetailOrRoad(System.IAsyncResult result) {
            return base.Channel.EndUpdateEventDetailOrRoad(result);
        }
        
        private System.IAsyncResult OnBeginUpdateEventDetailOrRoad(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string caseNo = ((string)(inValues[0]));
            string detail = ((string)(inValues[1]));
            string road = ((string)(inValues[2]));
            return ((IEventService)(this)).BeginUpdateEventDetailOrRoad(caseNo, detail, road, callback, asyncState);
        }
        
        private object[] OnEndUpdateEventDetailOrRoad(System.IAsyncResult result) {
            bool retVal = ((IEventService)(this)).EndUpdateEventDetailOrRoad(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateEventDetailOrRoadCompleted(object state) {
            if ((this.UpdateEventDetailOrRoadCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateEventDetailOrRoadCompleted(this, new UpdateEventDetailOrRoadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateEventDetailOrRoadAsync(string caseNo, string detail, string road) {
            this.UpdateEventDetailOrRoadAsync(caseNo, detail, road, null);
        }
        
        public void UpdateEventDetailOrRoadAsync(string caseNo, string detail, string road, object userState) {
            if ((this.OnBeginUpdateEventDetailOrRoadDelegate == null)) {
                this.OnBeginUpdateEventDetailOrRoadDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginUpdateEventDetailOrRoad);
            }
            if ((this.OnEndUpdateEventDetailOrRoadDelegate == null)) {
                this.OnEndUpdateEventDetailOrRoadDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndUpdateEventDetailOrRoad);
            }
            if ((this.OnUpdateEventDetailOrRoadCompletedDelegate == null)) {
                this.OnUpdateEventDetailOrRoadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateEventDetailOrRoadCompleted);
            }
            base.InvokeAsync(this.OnBeginUpdateEventDetailOrRoadDelegate, new object[] {
                        caseNo,
                        detail,
                        road}, this.OnEndUpdateEventDetailOrRoadDelegate, this.OnUpdateEventDetailOrRoadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginDeleteEventByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteEventByCaseNo(caseNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IEventService.EndDeleteEventByCaseNo(System.IAsyncResult result) {
            return base.Channel.EndDeleteEventByCaseNo(result);
        }
        
        private System.IAsyncResult OnBeginDeleteEventByCaseNo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string caseNo = ((string)(inValues[0]));
            return ((IEventService)(this)).BeginDeleteEventByCaseNo(caseNo, callback, asyncState);
        }
        
        private object[] OnEndDeleteEventByCaseNo(System.IAsyncResult result) {
            bool retVal = ((IEventService)(this)).EndDeleteEventByCaseNo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteEventByCaseNoCompleted(object state) {
            if ((this.DeleteEventByCaseNoCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteEventByCaseNoCompleted(this, new DeleteEventByCaseNoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteEventByCaseNoAsync(string caseNo) {
            this.DeleteEventByCaseNoAsync(caseNo, null);
        }
        
        public void DeleteEventByCaseNoAsync(string caseNo, object userState) {
            if ((this.OnBeginDeleteEventByCaseNoDelegate == null)) {
                this.OnBeginDeleteEventByCaseNoDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginDeleteEventByCaseNo);
            }
            if ((this.OnEndDeleteEventByCaseNoDelegate == null)) {
                this.OnEndDeleteEventByCaseNoDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndDeleteEventByCaseNo);
            }
            if ((this.OnDeleteEventByCaseNoCompletedDelegate == null)) {
                this.OnDeleteEventByCaseNoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteEventByCaseNoCompleted);
            }
            base.InvokeAsync(this.OnBeginDeleteEventByCaseNoDelegate, new object[] {
                        caseNo}, this.OnEndDeleteEventByCaseNoDelegate, this.OnDeleteEventByCaseNoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetFlowNamesByUserID(int userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFlowNamesByUserID(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.Dictionary<string, int> IEventService.EndGetFlowNamesByUserID(System.IAsyncResult result) {
            return base.Channel.EndGetFlowNamesByUserID(result);
        }
        
        private System.IAsyncResult OnBeginGetFlowNamesByUserID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            return ((IEventService)(this)).BeginGetFlowNamesByUserID(userID, callback, asyncState);
        }
        
        private object[] OnEndGetFlowNamesByUserID(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, int> retVal = ((IEventService)(this)).EndGetFlowNamesByUserID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFlowNamesByUserIDCompleted(object state) {
            if ((this.GetFlowNamesByUserIDCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFlowNamesByUserIDCompleted(this, new GetFlowNamesByUserIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFlowNamesByUserIDAsync(int userID) {
            this.GetFlowNamesByUserIDAsync(userID, null);
        }
        
        public void GetFlowNamesByUserIDAsync(int userID, object userState) {
            if ((this.OnBeginGetFlowNamesByUserIDDelegate == null)) {
                this.OnBeginGetFlowNamesByUserIDDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetFlowNamesByUserID);
            }
            if ((this.OnEndGetFlowNamesByUserIDDelegate == null)) {
                this.OnEndGetFlowNamesByUserIDDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetFlowNamesByUserID);
            }
            if ((this.OnGetFlowNamesByUserIDCompletedDelegate == null)) {
                this.OnGetFlowNamesByUserIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFlowNamesByUserIDCompleted);
            }
            base.InvokeAsync(this.OnBeginGetFlowNamesByUserIDDelegate, new object[] {
                        userID}, this.OnEndGetFlowNamesByUserIDDelegate, this.OnGetFlowNamesByUserIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginAddEvent(CaseInfo caseInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddEvent(caseInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IEventService.EndAddEvent(System.IAsyncResult result) {
            return base.Channel.EndAddEvent(result);
        }
        
        private System.IAsyncResult OnBeginAddEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CaseInfo caseInfo = ((CaseInfo)(inValues[0]));
            return ((IEventService)(this)).BeginAddEvent(caseInfo, callback, asyncState);
        }
        
        private object[] OnEndAddEvent(System.IAsyncResult result) {
            string retVal = ((IEventService)(this)).EndAddEvent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddEventCompleted(object state) {
            if ((this.AddEventCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddEventCompleted(this, new AddEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddEventAsync(CaseInfo caseInfo) {
            this.AddEventAsync(caseInfo, null);
        }
        
        public void AddEventAsync(CaseInfo caseInfo, object userState) {
            if ((this.OnBeginAddEventDelegate == null)) {
                this.OnBeginAddEventDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginAddEvent);
            }
            if ((this.OnEndAddEventDelegate == null)) {
                this.OnEndAddEventDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndAddEvent);
            }
            if ((this.OnAddEventCompletedDelegate == null)) {
                this.OnAddEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddEventCompleted);
            }
            base.InvokeAsync(this.OnBeginAddEventDelegate, new object[] {
                        caseInfo}, this.OnEndAddEventDelegate, this.OnAddEventCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetAllDoingEvents(int userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllDoingEvents(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<DoneEvent> IEventService.EndGetAllDoingEvents(System.IAsyncResult result) {
            return base.Channel.EndGetAllDoingEvents(result);
        }
        
        private System.IAsyncResult OnBeginGetAllDoingEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            return ((IEventService)(this)).BeginGetAllDoingEvents(userID, callback, asyncState);
        }
        
        private object[] OnEndGetAllDoingEvents(System.IAsyncResult result) {
            System.Collections.Generic.List<DoneEvent> retVal = ((IEventService)(this)).EndGetAllDoingEvents(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllDoingEventsCompleted(object state) {
            if ((this.GetAllDoingEventsCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDoingEventsCompleted(this, new GetAllDoingEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllDoingEventsAsync(int userID) {
            this.GetAllDoingEventsAsync(userID, null);
        }
        
        public void GetAllDoingEventsAsync(int userID, object userState) {
            if ((this.OnBeginGetAllDoingEventsDelegate == null)) {
                this.OnBeginGetAllDoingEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetAllDoingEvents);
            }
            if ((this.OnEndGetAllDoingEventsDelegate == null)) {
                this.OnEndGetAllDoingEventsDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetAllDoingEvents);
            }
            if ((this.OnGetAllDoingEventsCompletedDelegate == null)) {
                this.OnGetAllDoingEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDoingEventsCompleted);
            }
            base.InvokeAsync(this.OnBeginGetAllDoingEventsDelegate, new object[] {
                        userID}, this.OnEndGetAllDoingEventsDelegate, this.OnGetAllDoingEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetStepHandoverInfo(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStepHandoverInfo(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StepHandoverInfo IEventService.EndGetStepHandoverInfo(System.IAsyncResult result) {
            return base.Channel.EndGetStepHandoverInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetStepHandoverInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return ((IEventService)(this)).BeginGetStepHandoverInfo(id, callback, asyncState);
        }
        
        private object[] OnEndGetStepHandoverInfo(System.IAsyncResult result) {
            StepHandoverInfo retVal = ((IEventService)(this)).EndGetStepHandoverInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStepHandoverInfoCompleted(object state) {
            if ((this.GetStepHandoverInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetStepHandoverInfoCompleted(this, new GetStepHandoverInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStepHandoverInfoAsync(long id) {
            this.GetStepHandoverInfoAsync(id, null);
        }
        
        public void GetStepHandoverInfoAsync(long id, object userState) {
            if ((this.OnBeginGetStepHandoverInfoDelegate == null)) {
                this.OnBeginGetStepHandoverInfoDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetStepHandoverInfo);
            }
            if ((this.OnEndGetStepHandoverInfoDelegate == null)) {
                this.OnEndGetStepHandoverInfoDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetStepHandoverInfo);
            }
            if ((this.OnGetStepHandoverInfoCompletedDelegate == null)) {
                this.OnGetStepHandoverInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStepHandoverInfoCompleted);
            }
            base.InvokeAsync(this.OnBeginGetStepHandoverInfoDelegate, new object[] {
                        id}, this.OnEndGetStepHandoverInfoDelegate, this.OnGetStepHandoverInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginGetStepHandoverToUsers(long id, HandoverDirection direction, bool filter, string option, int backID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStepHandoverToUsers(id, direction, filter, option, backID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MapGISClientControl.MemberRuntime.TreeNodeSerializable IEventService.EndGetStepHandoverToUsers(System.IAsyncResult result) {
            return base.Channel.EndGetStepHandoverToUsers(result);
        }
        
        private System.IAsyncResult OnBeginGetStepHandoverToUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            HandoverDirection direction = ((HandoverDirection)(inValues[1]));
            bool filter = ((bool)(inValues[2]));
            string option = ((string)(inValues[3]));
            int backID = ((int)(inValues[4]));
            return ((IEventService)(this)).BeginGetStepHandoverToUsers(id, direction, filter, option, backID, callback, asyncState);
        }
        
        private object[] OnEndGetStepHandoverToUsers(System.IAsyncResult result) {
            MapGISClientControl.MemberRuntime.TreeNodeSerializable retVal = ((IEventService)(this)).EndGetStepHandoverToUsers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStepHandoverToUsersCompleted(object state) {
            if ((this.GetStepHandoverToUsersCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetStepHandoverToUsersCompleted(this, new GetStepHandoverToUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStepHandoverToUsersAsync(long id, HandoverDirection direction, bool filter, string option, int backID) {
            this.GetStepHandoverToUsersAsync(id, direction, filter, option, backID, null);
        }
        
        public void GetStepHandoverToUsersAsync(long id, HandoverDirection direction, bool filter, string option, int backID, object userState) {
            if ((this.OnBeginGetStepHandoverToUsersDelegate == null)) {
                this.OnBeginGetStepHandoverToUsersDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginGetStepHandoverToUsers);
            }
            if ((this.OnEndGetStepHandoverToUsersDelegate == null)) {
                this.OnEndGetStepHandoverToUsersDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndGetStepHandoverToUsers);
            }
            if ((this.OnGetStepHandoverToUsersCompletedDelegate == null)) {
                this.OnGetStepHandoverToUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStepHandoverToUsersCompleted);
            }
            base.InvokeAsync(this.OnBeginGetStepHandoverToUsersDelegate, new object[] {
                        id,
                        direction,
                        filter,
                        option,
                        backID}, this.OnEndGetStepHandoverToUsersDelegate, this.OnGetStepHandoverToUsersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginHandoverCase(int id, int userID, HandoverDirection direction, string option, System.Collections.Generic.List<ActivityAndUserPolymer> au, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHandoverCase(id, userID, direction, option, au, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IEventService.EndHandoverCase(System.IAsyncResult result) {
            return base.Channel.EndHandoverCase(result);
        }
        
        private System.IAsyncResult OnBeginHandoverCase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int id = ((int)(inValues[0]));
            int userID = ((int)(inValues[1]));
            HandoverDirection direction = ((HandoverDirection)(inValues[2]));
            string option = ((string)(inValues[3]));
            System.Collections.Generic.List<ActivityAndUserPolymer> au = ((System.Collections.Generic.List<ActivityAndUserPolymer>)(inValues[4]));
            return ((IEventService)(this)).BeginHandoverCase(id, userID, direction, option, au, callback, asyncState);
        }
        
        private object[] OnEndHandoverCase(System.IAsyncResult result) {
            string retVal = ((IEventService)(this)).EndHandoverCase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHandoverCaseCompleted(object state) {
            if ((this.HandoverCaseCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.HandoverCaseCompleted(this, new HandoverCaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HandoverCaseAsync(int id, int userID, HandoverDirection direction, string option, System.Collections.Generic.List<ActivityAndUserPolymer> au) {
            this.HandoverCaseAsync(id, userID, direction, option, au, null);
        }
        
        public void HandoverCaseAsync(int id, int userID, HandoverDirection direction, string option, System.Collections.Generic.List<ActivityAndUserPolymer> au, object userState) {
            if ((this.OnBeginHandoverCaseDelegate == null)) {
                this.OnBeginHandoverCaseDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginHandoverCase);
            }
            if ((this.OnEndHandoverCaseDelegate == null)) {
                this.OnEndHandoverCaseDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndHandoverCase);
            }
            if ((this.OnHandoverCaseCompletedDelegate == null)) {
                this.OnHandoverCaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHandoverCaseCompleted);
            }
            base.InvokeAsync(this.OnBeginHandoverCaseDelegate, new object[] {
                        id,
                        userID,
                        direction,
                        option,
                        au}, this.OnEndHandoverCaseDelegate, this.OnHandoverCaseCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEventService.BeginArchiveCase(string caseNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginArchiveCase(caseNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IEventService.EndArchiveCase(System.IAsyncResult result) {
            base.Channel.EndArchiveCase(result);
        }
        
        private System.IAsyncResult OnBeginArchiveCase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string caseNo = ((string)(inValues[0]));
            return ((IEventService)(this)).BeginArchiveCase(caseNo, callback, asyncState);
        }
        
        private object[] OnEndArchiveCase(System.IAsyncResult result) {
            ((IEventService)(this)).EndArchiveCase(result);
            return null;
        }
        
        private void OnArchiveCaseCompleted(object state) {
            if ((this.ArchiveCaseCompleted != null)) {
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.ArchiveCaseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ArchiveCaseAsync(string caseNo) {
            this.ArchiveCaseAsync(caseNo, null);
        }
        
        public void ArchiveCaseAsync(string caseNo, object userState) {
            if ((this.OnBeginArchiveCaseDelegate == null)) {
                this.OnBeginArchiveCaseDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginArchiveCase);
            }
            if ((this.OnEndArchiveCaseDelegate == null)) {
                this.OnEndArchiveCaseDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndArchiveCase);
            }
            if ((this.OnArchiveCaseCompletedDelegate == null)) {
                this.OnArchiveCaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnArchiveCaseCompleted);
            }
            base.InvokeAsync(this.OnBeginArchiveCaseDelegate, new object[] {
                        caseNo}, this.OnEndArchiveCaseDelegate, this.OnArchiveCaseCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.OnBeginOpenDelegate == null)) {
                this.OnBeginOpenDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.OnEndOpenDelegate == null)) {
                this.OnEndOpenDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.OnOpenCompletedDelegate == null)) {
                this.OnOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.OnBeginOpenDelegate, null, this.OnEndOpenDelegate, this.OnOpenCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IEventService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.OnBeginCloseDelegate == null)) {
                this.OnBeginCloseDelegate = new System.ServiceModel.ClientBase<IEventService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.OnEndCloseDelegate == null)) {
                this.OnEndCloseDelegate = new System.ServiceModel.ClientBase<IEventService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.OnCloseCompletedDelegate == null)) {
                this.OnCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.OnBeginCloseDelegate, null, this.OnEndCloseDelegate, this.OnCloseCompletedDelegate, userState);
        }
        
        protected override IEventService CreateChannel() {
            return new EventServiceClientChannel(this);
        }
        
        private class EventServiceClientChannel : System.ServiceModel.ClientBase<IEventService>.ChannelBase<IEventService>, IEventService {
            
            public EventServiceClientChannel(System.ServiceModel.ClientBase<IEventService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetUndoingEvents(string userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetUndoingEvents", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<EventInfo> EndGetUndoingEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<EventInfo> _result = ((System.Collections.Generic.List<EventInfo>)(base.EndInvoke("GetUndoingEvents", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllDoneEvents(string userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetAllDoneEvents", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<DoneEvent> EndGetAllDoneEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<DoneEvent> _result = ((System.Collections.Generic.List<DoneEvent>)(base.EndInvoke("GetAllDoneEvents", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDetailByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = caseNo;
                System.IAsyncResult _result = base.BeginInvoke("GetDetailByCaseNo", _args, callback, asyncState);
                return _result;
            }
            
            public Detail EndGetDetailByCaseNo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Detail _result = ((Detail)(base.EndInvoke("GetDetailByCaseNo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateEventDetailOrRoad(string caseNo, string detail, string road, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = caseNo;
                _args[1] = detail;
                _args[2] = road;
                System.IAsyncResult _result = base.BeginInvoke("UpdateEventDetailOrRoad", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndUpdateEventDetailOrRoad(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("UpdateEventDetailOrRoad", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteEventByCaseNo(string caseNo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = caseNo;
                System.IAsyncResult _result = base.BeginInvoke("DeleteEventByCaseNo", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndDeleteEventByCaseNo(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("DeleteEventByCaseNo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFlowNamesByUserID(int userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetFlowNamesByUserID", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.Dictionary<string, int> EndGetFlowNamesByUserID(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.Dictionary<string, int> _result = ((System.Collections.Generic.Dictionary<string, int>)(base.EndInvoke("GetFlowNamesByUserID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddEvent(CaseInfo caseInfo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = caseInfo;
                System.IAsyncResult _result = base.BeginInvoke("AddEvent", _args, callback, asyncState);
                return _result;
            }
            
            public string EndAddEvent(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("AddEvent", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllDoingEvents(int userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetAllDoingEvents", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<DoneEvent> EndGetAllDoingEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<DoneEvent> _result = ((System.Collections.Generic.List<DoneEvent>)(base.EndInvoke("GetAllDoingEvents", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetStepHandoverInfo(long id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetStepHandoverInfo", _args, callback, asyncState);
                return _result;
            }
            
            public StepHandoverInfo EndGetStepHandoverInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                StepHandoverInfo _result = ((StepHandoverInfo)(base.EndInvoke("GetStepHandoverInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetStepHandoverToUsers(long id, HandoverDirection direction, bool filter, string option, int backID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = id;
                _args[1] = direction;
                _args[2] = filter;
                _args[3] = option;
                _args[4] = backID;
                System.IAsyncResult _result = base.BeginInvoke("GetStepHandoverToUsers", _args, callback, asyncState);
                return _result;
            }
            
            public MapGISClientControl.MemberRuntime.TreeNodeSerializable EndGetStepHandoverToUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                MapGISClientControl.MemberRuntime.TreeNodeSerializable _result = ((MapGISClientControl.MemberRuntime.TreeNodeSerializable)(base.EndInvoke("GetStepHandoverToUsers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginHandoverCase(int id, int userID, HandoverDirection direction, string option, System.Collections.Generic.List<ActivityAndUserPolymer> au, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = id;
                _args[1] = userID;
                _args[2] = direction;
                _args[3] = option;
                _args[4] = au;
                System.IAsyncResult _result = base.BeginInvoke("HandoverCase", _args, callback, asyncState);
                return _result;
            }
            
            public string EndHandoverCase(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("HandoverCase", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginArchiveCase(string caseNo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = caseNo;
                System.IAsyncResult _result = base.BeginInvoke("ArchiveCase", _args, callback, asyncState);
                return _result;
            }
            
            public void EndArchiveCase(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ArchiveCase", _args, result);
            }
        }
    }
}

#pragma warning restore 1591
