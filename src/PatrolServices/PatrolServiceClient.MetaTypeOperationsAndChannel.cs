/*
 * Exposes calls to a remote patrol service in two layers: event-based XxxAsync methods with
 * matching Completed events, built on Begin/End method pairs. Each XxxAsync call packs its
 * arguments into an object array and passes ClientBase.InvokeAsync three delegates, created on
 * first use. OnBeginXxx unpacks the array by index and calls the interface Begin method. OnEndXxx
 * calls the End method and packs out values plus the ErrorMsg return into a result array, and
 * OnXxxCompleted wraps that array in typed event args. The explicit interface Begin/End methods
 * forward to base.Channel, which CreateChannel supplies as the nested PatrolServiceClientChannel;
 * it names each remote operation by string and marshals arguments through ChannelBase.BeginInvoke
 * and EndInvoke.
 */
namespace K9PatrolManage.PatrolServices {
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        
        /// <summary>
        /// Unpacks the ten arguments by position, so indexes 0 to 9 must stay in the same order as
        /// the array built in ExecuteCreateProcessAsync. If they drift, a cast throws
        /// InvalidCastException or a value lands in the wrong parameter. Indexes 4 to 6 are unboxed
        /// to int and bool, which works because the caller boxes real int and bool values into
        /// those slots.
        /// </summary>
        private System.IAsyncResult OnBeginExecuteCreateProcess(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string newTypeName = ((string)(inValues[0]));
            string baseTypeName = ((string)(inValues[1]));
            string areaType = ((string)(inValues[2]));
            string equipName = ((string)(inValues[3]));
            int layerId = ((int)(inValues[4]));
            bool hasChildren = ((bool)(inValues[5]));
            bool isFeedBack = ((bool)(inValues[6]));
            System.Collections.Generic.List<EventLinkWord> linkWords = ((System.Collections.Generic.List<EventLinkWord>)(inValues[7]));
            System.Collections.Generic.List<FeedBackRow> feedBacks = ((System.Collections.Generic.List<FeedBackRow>)(inValues[8]));
            System.Collections.Generic.List<TableColumn> tableColumns = ((System.Collections.Generic.List<TableColumn>)(inValues[9]));
            // Calls through the interface so the explicit Begin implementation decides how the
            // request reaches the channel. The callback and asyncState come from InvokeAsync and
            // must be passed on unchanged, or the End step and the completed event never run.
            return ((IPatrolService)(this)).BeginExecuteCreateProcess(newTypeName, baseTypeName, areaType, equipName, layerId, hasChildren, isFeedBack, linkWords, feedBacks, tableColumns, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no out parameters, so the result array holds only the ErrorMsg, at
        /// index 0.
        /// </summary>
        private object[] OnEndExecuteCreateProcess(System.IAsyncResult result) {
            ErrorMsg retVal = ((IPatrolService)(this)).EndExecuteCreateProcess(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation finishes. state
        /// carries the array from OnEndExecuteCreateProcess, or an Error if Begin or End threw.
        /// When nothing is subscribed to the event, the result is simply dropped.
        /// </summary>
        private void OnExecuteCreateProcessCompleted(object state) {
            if ((this.ExecuteCreateProcessCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass through unchanged, so a handler
                // should check Error before reading the result.
                this.ExecuteCreateProcessCompleted(this, new ExecuteCreateProcessCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passing null as userState means overlapping calls cannot be told apart by UserState in
        /// the completed handler; use the other overload for that.
        /// </summary>
        public void ExecuteCreateProcessAsync(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, System.Collections.Generic.List<EventLinkWord> linkWords, System.Collections.Generic.List<FeedBackRow> feedBacks, System.Collections.Generic.List<TableColumn> tableColumns) {
            this.ExecuteCreateProcessAsync(newTypeName, baseTypeName, areaType, equipName, layerId, hasChildren, isFeedBack, linkWords, feedBacks, tableColumns, null);
        }
        
        public void ExecuteCreateProcessAsync(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, System.Collections.Generic.List<EventLinkWord> linkWords, System.Collections.Generic.List<FeedBackRow> feedBacks, System.Collections.Generic.List<TableColumn> tableColumns, object userState) {
            // The three delegates are created once and cached in fields, so repeat calls reuse
            // them. Each call still gets its own argument array and userState.
            if ((this.onBeginExecuteCreateProcessDelegate == null)) {
                this.onBeginExecuteCreateProcessDelegate = new BeginOperationDelegate(this.OnBeginExecuteCreateProcess);
            }
            if ((this.onEndExecuteCreateProcessDelegate == null)) {
                this.onEndExecuteCreateProcessDelegate = new EndOperationDelegate(this.OnEndExecuteCreateProcess);
            }
            if ((this.onExecuteCreateProcessCompletedDelegate == null)) {
                this.onExecuteCreateProcessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteCreateProcessCompleted);
            }
            // This array order defines the indexes OnBeginExecuteCreateProcess reads back. Adding
            // or moving a parameter means changing both places together.
            base.InvokeAsync(this.onBeginExecuteCreateProcessDelegate, new object[] {
                        newTypeName,
                        baseTypeName,
                        areaType,
                        equipName,
                        layerId,
                        hasChildren,
                        isFeedBack,
                        linkWords,
                        feedBacks,
                        tableColumns},
                    this.onEndExecuteCreateProcessDelegate, this.onExecuteCreateProcessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards straight to the channel. EditorBrowsable Advanced hides the Begin/End pair from
        /// ordinary editor listings in favour of GetPatrolMetaTypesAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPatrolMetaTypes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPatrolMetaTypes(callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. The out list is
        /// filled from the reply and the ErrorMsg is the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg PatrolServices.IPatrolService.EndGetPatrolMetaTypes(out System.Collections.Generic.List<K9PatrolMetaType> K9MetaTypes, System.IAsyncResult result) {
            return base.Channel.EndGetPatrolMetaTypes(out K9MetaTypes, result);
        }
        
        /// <summary>
        /// The operation takes no inputs; GetPatrolMetaTypesAsync passes null as the array, so
        /// inValues is never read here.
        /// </summary>
        private System.IAsyncResult OnBeginGetPatrolMetaTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPatrolService)(this)).BeginGetPatrolMetaTypes(callback, asyncState);
        }
        
        private object[] OnEndGetPatrolMetaTypes(System.IAsyncResult result) {
            // GetDefaultValueForInitialization yields default for the type (null for a list), only
            // to give the variable a value before the out call overwrites it.
            System.Collections.Generic.List<K9PatrolMetaType> K9MetaTypes = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolMetaType>>();
            ErrorMsg retVal = ((IPatrolService)(this)).EndGetPatrolMetaTypes(out K9MetaTypes, result);
            // Out value first, ErrorMsg second. Code reading Results by position depends on this
            // order, so the two must not be swapped.
            return new object[] {
                    K9MetaTypes,
                    retVal};
        }
        
        /// <summary>
        /// Wraps the two-element result array in typed args. If the call failed, Error is set and
        /// the list should not be read.
        /// </summary>
        private void OnGetPatrolMetaTypesCompleted(object state) {
            if ((this.GetPatrolMetaTypesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPatrolMetaTypesCompleted(this, new GetPatrolMetaTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPatrolMetaTypesAsync() {
            this.GetPatrolMetaTypesAsync(null);
        }
        
        /// <summary>
        /// Creates and caches the begin, end and completed delegates on the first call only, then
        /// starts the operation with the caller's userState.
        /// </summary>
        public void GetPatrolMetaTypesAsync(object userState) {
            if ((this.onBeginGetPatrolMetaTypesDelegate == null)) {
                this.onBeginGetPatrolMetaTypesDelegate = new BeginOperationDelegate(this.OnBeginGetPatrolMetaTypes);
            }
            if ((this.onEndGetPatrolMetaTypesDelegate == null)) {
                this.onEndGetPatrolMetaTypesDelegate = new EndOperationDelegate(this.OnEndGetPatrolMetaTypes);
            }
            if ((this.onGetPatrolMetaTypesCompletedDelegate == null)) {
                this.onGetPatrolMetaTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPatrolMetaTypesCompleted);
            }
            // Passes null for the argument array because OnBeginGetPatrolMetaTypes reads none.
            base.InvokeAsync(this.onBeginGetPatrolMetaTypesDelegate, null, this.onEndGetPatrolMetaTypesDelegate, this.onGetPatrolMetaTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the table name unchanged. Any check on its value is left to the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetTableColumns(string tableName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTableColumns(tableName, callback, asyncState);
        }
        
        /// <summary>
        /// The Columns list comes from the reply; the ErrorMsg return reports the service-side
        /// outcome.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg PatrolServices.IPatrolService.EndGetTableColumns(out System.Collections.Generic.List<TableColumn> Columns, System.IAsyncResult result) {
            return base.Channel.EndGetTableColumns(out Columns, result);
        }
        
        /// <summary>
        /// Index 0 matches the single-element array built in GetTableColumnsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTableColumns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetTableColumns(tableName, callback, asyncState);
        }
        
        private object[] OnEndGetTableColumns(System.IAsyncResult result) {
            // Starts as default (null) purely to satisfy the out call, which replaces it.
            System.Collections.Generic.List<TableColumn> Columns = base.GetDefaultValueForInitialization<System.Collections.Generic.List<TableColumn>>();
            ErrorMsg retVal = ((IPatrolService)(this)).EndGetTableColumns(out Columns, result);
            // Columns first and ErrorMsg second, the same layout the other list-returning
            // operations use.
            return new object[] {
                    Columns,
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context InvokeAsync captured when GetTableColumnsAsync was called, with
        /// the two-element result array inside the event args.
        /// </summary>
        private void OnGetTableColumnsCompleted(object state) {
            if ((this.GetTableColumnsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTableColumnsCompleted(this, new GetTableColumnsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTableColumnsAsync(string tableName) {
            this.GetTableColumnsAsync(tableName, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods. The one-element array holds only
        /// tableName.
        /// </summary>
        public void GetTableColumnsAsync(string tableName, object userState) {
            if ((this.onBeginGetTableColumnsDelegate == null)) {
                this.onBeginGetTableColumnsDelegate = new BeginOperationDelegate(this.OnBeginGetTableColumns);
            }
            if ((this.onEndGetTableColumnsDelegate == null)) {
                this.onEndGetTableColumnsDelegate = new EndOperationDelegate(this.OnEndGetTableColumns);
            }
            if ((this.onGetTableColumnsCompletedDelegate == null)) {
                this.onGetTableColumnsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTableColumnsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTableColumnsDelegate, new object[] {
                        tableName}, 
                    this.onEndGetTableColumnsDelegate, 
                    this.onGetTableColumnsCompletedDelegate, 
                    userState);
        }
        
        /// <summary>
        /// Forwards tableName to the channel's operation of the same name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPlanListFromTable(string tableName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlanListFromTable(tableName, callback, asyncState);
        }
        
        /// <summary>
        /// pieces is filled from the reply; the return carries the ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg PatrolServices.IPatrolService.EndGetPlanListFromTable(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result) {
            return base.Channel.EndGetPlanListFromTable(out pieces, result);
        }
        
        /// <summary>
        /// Reads tableName back from index 0 of the array GetPlanListFromTableAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlanListFromTable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetPlanListFromTable(tableName, callback, asyncState);
        }
        
        /// <summary>
        /// Result array is pieces then ErrorMsg, mirroring the other list operations.
        /// </summary>
        private object[] OnEndGetPlanListFromTable(System.IAsyncResult result) {
            System.Collections.Generic.List<PatrolPieceModel> pieces = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolPieceModel>>();
            ErrorMsg retVal = ((IPatrolService)(this)).EndGetPlanListFromTable(out pieces, result);
            return new object[] {
                    pieces,
                    retVal};
        }
        
        /// <summary>
        /// Runs only if a handler is attached; otherwise the fetched list is discarded.
        /// </summary>
        private void OnGetPlanListFromTableCompleted(object state) {
            if ((this.GetPlanListFromTableCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPlanListFromTableCompleted(this, new GetPlanListFromTableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPlanListFromTableAsync(string tableName) {
            this.GetPlanListFromTableAsync(tableName, null);
        }
        
        /// <summary>
        /// Caches its delegates in fields separate from GetPlanListFromTableByPatrolManIDAsync, so
        /// the two plan-list calls can be pending at once.
        /// </summary>
        public void GetPlanListFromTableAsync(string tableName, object userState) {
            if ((this.onBeginGetPlanListFromTableDelegate == null)) {
                this.onBeginGetPlanListFromTableDelegate = new BeginOperationDelegate(this.OnBeginGetPlanListFromTable);
            }
            if ((this.onEndGetPlanListFromTableDelegate == null)) {
                this.onEndGetPlanListFromTableDelegate = new EndOperationDelegate(this.OnEndGetPlanListFromTable);
            }
            if ((this.onGetPlanListFromTableCompletedDelegate == null)) {
                this.onGetPlanListFromTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlanListFromTableCompleted);
            }
            base.InvokeAsync(this.onBeginGetPlanListFromTableDelegate, new object[] {
                        tableName}, 
                    this.onEndGetPlanListFromTableDelegate, 
                    this.onGetPlanListFromTableCompletedDelegate, 
                    userState);
        }
        
        /// <summary>
        /// Passes both strings to the channel in declaration order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PatrolServices.IPatrolService.BeginGetPlanListFromTableByPatrolManID(string tableName, string patrolmanid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlanListFromTableByPatrolManID(tableName, patrolmanid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same PatrolPieceModel list shape as EndGetPlanListFromTable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg PatrolServices.IPatrolService.EndGetPlanListFromTableByPatrolManID(out System.Collections.Generic.List<PatrolPieceModel> pieces, System.IAsyncResult result) {
            return base.Channel.EndGetPlanListFromTableByPatrolManID(out pieces, result);
        }
        
        /// <summary>
        /// Both inputs are strings, so swapping indexes 0 and 1 would not throw. The service would
        /// silently receive the table name as patrolmanid; keep this order in step with the array
        /// built below.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlanListFromTableByPatrolManID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            string patrolmanid = ((string)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetPlanListFromTableByPatrolManID(tableName, patrolmanid, callback, asyncState);
        }
        
        /// <summary>
        /// pieces starts as default (null) and is overwritten by the out call.
        /// </summary>
        private object[] OnEndGetPlanListFromTableByPatrolManID(System.IAsyncResult result) {
            System.Collections.Generic.List<PatrolPieceModel> pieces = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolPieceModel>>();
            ErrorMsg retVal = ((IPatrolService)(this)).EndGetPlanListFromTableByPatrolManID(out pieces, result);
            return new object[] {
                    pieces,
                    retVal};
        }
        
        /// <summary>
        /// Passes through Error, Cancelled and UserState, so a handler can match the reply to the
        /// call that started it.
        /// </summary>
        private void OnGetPlanListFromTableByPatrolManIDCompleted(object state) {
            if ((this.GetPlanListFromTableByPatrolManIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPlanListFromTableByPatrolManIDCompleted(this, new GetPlanListFromTableByPatrolManIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPlanListFromTableByPatrolManIDAsync(string tableName, string patrolmanid) {
            this.GetPlanListFromTableByPatrolManIDAsync(tableName, patrolmanid, null);
        }
        
        /// <summary>
        /// The array is tableName then patrolmanid, which OnBeginGetPlanListFromTableByPatrolManID
        /// reads back at indexes 0 and 1.
        /// </summary>
        public void GetPlanListFromTableByPatrolManIDAsync(string tableName, string patrolmanid, object userState) {
            if ((this.onBeginGetPlanListFromTableByPatrolManIDDelegate == null)) {
                this.onBeginGetPlanListFromTableByPatrolManIDDelegate = new BeginOperationDelegate(this.OnBeginGetPlanListFromTableByPatrolManID);
            }
            if ((this.onEndGetPlanListFromTableByPatrolManIDDelegate == null)) {
                this.onEndGetPlanListFromTableByPatrolManIDDelegate = new EndOperationDelegate(this.OnEndGetPlanListFromTableByPatrolManID);
            }
            if ((this.onGetPlanListFromTableByPatrolManIDCompletedDelegate == null)) {
                this.onGetPlanListFromTableByPatrolManIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlanListFromTableByPatrolManIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetPlanListFromTableByPatrolManIDDelegate, new object[] {
                        tableName,
                        patrolmanid}, 
                    this.onEndGetPlanListFromTableByPatrolManIDDelegate, 
                    this.onGetPlanListFromTableByPatrolManIDCompletedDelegate, 
                    userState);
        }
        
        /// <summary>
        /// Casting to ICommunicationObject reaches ClientBase's own BeginOpen, which opens the
        /// communication object. inValues is ignored because OpenAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Open yields no values, so returning null leaves no Results. That is why OnOpenCompleted
        /// builds a plain AsyncCompletedEventArgs instead of a typed one.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Reports only Error, Cancelled and UserState, since opening produces no data.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Opens the client through the same InvokeAsync path as the service operations, so
        /// OpenCompleted arrives like any other completed event.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Reaches ClientBase's BeginClose through ICommunicationObject, just as OnBeginOpen does
        /// for opening.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Closing produces no values, so null is returned and the completed handler gets no
        /// Results.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Like OnOpenCompleted, wraps only Error, Cancelled and UserState.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Runs Close asynchronously through InvokeAsync, so CloseCompleted is raised on the
        /// captured context like the operation events.
        /// </summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this to build the object behind base.Channel. Returning the nested
        /// channel routes every explicit Begin/End method in this file through
        /// ChannelBase.BeginInvoke and EndInvoke.
        /// </summary>
        protected override IPatrolService CreateChannel() {
            return new PatrolServiceClientChannel(this);
        }
        
        private partial class PatrolServiceClientChannel : ChannelBase<IPatrolService>, IPatrolService {
            /// <summary>
            /// Hands the owning client to ChannelBase so invocations run on that client's channel.
            /// </summary>
            public PatrolServiceClientChannel(System.ServiceModel.ClientBase<IPatrolService> client) : 
                    base(client) {
            }
            /// <summary>
            /// Packs the inputs in declaration order. The operation name string must match the
            /// contract operation, and the array length must equal its input count (two here).
            /// </summary>
            public System.IAsyncResult BeginGetPlanListItemFromTableByID(string tableName, int id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetPlanListItemFromTableByID", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke fills _args with out values in order, so the one-element array receives
            /// ItemDetail at index 0. The ErrorMsg comes back as the return value.
            /// </summary>
            public ErrorMsg EndGetPlanListItemFromTableByID(out string ItemDetail, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPlanListItemFromTableByID", _args, result)));
                ItemDetail = ((string)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// No inputs, so an empty array rather than null goes to BeginInvoke.
            /// </summary>
            public System.IAsyncResult BeginGetMetaTypePlans(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetMetaTypePlans", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// One out parameter means a one-element array; the list is read back from index 0
            /// after EndInvoke.
            /// </summary>
            public ErrorMsg EndGetMetaTypePlans(out System.Collections.Generic.List<PTMTTBL> metaTypePlans, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetMetaTypePlans", _args, result)));
                metaTypePlans = ((System.Collections.Generic.List<PTMTTBL>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Same tableName and id pair as GetPlanListItemFromTableByID, sent to the
            /// GetRowPlanDetail operation.
            /// </summary>
            public System.IAsyncResult BeginGetRowPlanDetail(string tableName, int id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetRowPlanDetail", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// rowPlanDetail is read from index 0 once EndInvoke has filled the array.
            /// </summary>
            public ErrorMsg EndGetRowPlanDetail(out System.Collections.Generic.List<TableColumn> rowPlanDetail, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetRowPlanDetail", _args, result)));
                rowPlanDetail = ((System.Collections.Generic.List<TableColumn>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends tableName and id in that order to GetRowPlanFeedBack.
            /// </summary>
            public System.IAsyncResult BeginGetRowPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetRowPlanFeedBack", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The feedback list arrives as the single out value at index 0.
            /// </summary>
            public ErrorMsg EndGetRowPlanFeedBack(out System.Collections.Generic.List<FeedBackRow> feedBackDetail, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetRowPlanFeedBack", _args, result)));
                feedBackDetail = ((System.Collections.Generic.List<FeedBackRow>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Differs from BeginGetRowPlanFeedBack only in the operation name string, so that
            /// string alone selects which remote operation runs.
            /// </summary>
            public System.IAsyncResult BeginGetPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetPlanFeedBack", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads its list the same way as EndGetRowPlanFeedBack, under the GetPlanFeedBack
            /// operation name.
            /// </summary>
            public ErrorMsg EndGetPlanFeedBack(out System.Collections.Generic.List<FeedBackRow> feedBackDetail, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPlanFeedBack", _args, result)));
                feedBackDetail = ((System.Collections.Generic.List<FeedBackRow>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// receivedPlans is sent as one string alongside the table name.
            /// </summary>
            public System.IAsyncResult BeginImportRowPlanToTable(string tableName, string receivedPlans, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = receivedPlans;
                System.IAsyncResult _result = base.BeginInvoke("ImportRowPlanToTable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// No out parameters, so EndInvoke gets an empty array and only the ErrorMsg is
            /// returned.
            /// </summary>
            public ErrorMsg EndImportRowPlanToTable(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("ImportRowPlanToTable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three inputs in declaration order: tableName, the list of row ids and AreaType.
            /// </summary>
            public System.IAsyncResult BeginDeleteRowPlanFromTable(string tableName, System.Collections.Generic.List<int> rowPlanIDs, string AreaType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = tableName;
                _args[1] = rowPlanIDs;
                _args[2] = AreaType;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRowPlanFromTable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Like EndImportRowPlanToTable, only an ErrorMsg comes back.
            /// </summary>
            public ErrorMsg EndDeleteRowPlanFromTable(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DeleteRowPlanFromTable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The AssignPointPlan object is sent as the second argument after the table name.
            /// </summary>
            public System.IAsyncResult BeginAssignPointRowPlan(string tableName, AssignPointPlan pointPlan, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = pointPlan;
                System.IAsyncResult _result = base.BeginInvoke("AssignPointRowPlan", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// changedRowCount is unboxed from _args[0] after EndInvoke fills it with the reply's
            /// value.
            /// </summary>
            public ErrorMsg EndAssignPointRowPlan(out int changedRowCount, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("AssignPointRowPlan", _args, result)));
                changedRowCount = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// userID is boxed into the one-element argument array.
            /// </summary>
            public System.IAsyncResult BeginGetFlowNameCodeList(int userID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userID;
                System.IAsyncResult _result = base.BeginInvoke("GetFlowNameCodeList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The flows list is read from index 0 after EndInvoke.
            /// </summary>
            public ErrorMsg EndGetFlowNameCodeList(out System.Collections.Generic.List<FlowNameCode> flows, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetFlowNameCodeList", _args, result)));
                flows = ((System.Collections.Generic.List<FlowNameCode>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends the LinePlanRow and its LinePoints list together in one request.
            /// </summary>
            public System.IAsyncResult BeginInsertLinePlanRow(LinePlanRow linePlan, System.Collections.Generic.List<LinePoint> LinePoints, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = linePlan;
                _args[1] = LinePoints;
                System.IAsyncResult _result = base.BeginInvoke("InsertLinePlanRow", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// pointCount is unboxed from the single out slot once EndInvoke returns.
            /// </summary>
            public ErrorMsg EndInsertLinePlanRow(out int pointCount, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("InsertLinePlanRow", _args, result)));
                pointCount = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends tableName and lineID in that order.
            /// </summary>
            public System.IAsyncResult BeginGetLinePoints(string tableName, int lineID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = lineID;
                System.IAsyncResult _result = base.BeginInvoke("GetLinePoints", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// linePoints is read from index 0 of the filled array.
            /// </summary>
            public ErrorMsg EndGetLinePoints(out System.Collections.Generic.List<LinePoint> linePoints, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetLinePoints", _args, result)));
                linePoints = ((System.Collections.Generic.List<LinePoint>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// tableName is the only input.
            /// </summary>
            public System.IAsyncResult BeginGetAllEventLinkWords(string tableName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tableName;
                System.IAsyncResult _result = base.BeginInvoke("GetAllEventLinkWords", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// linkWords is read from index 0 after EndInvoke.
            /// </summary>
            public ErrorMsg EndGetAllEventLinkWords(out System.Collections.Generic.List<EventLinkWord> linkWords, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetAllEventLinkWords", _args, result)));
                linkWords = ((System.Collections.Generic.List<EventLinkWord>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends tableName and planItemID in that order.
            /// </summary>
            public System.IAsyncResult BeginGetCaseLinks(string tableName, int planItemID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = planItemID;
                System.IAsyncResult _result = base.BeginInvoke("GetCaseLinks", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// eventLinks is read from index 0 once EndInvoke has filled the array.
            /// </summary>
            public ErrorMsg EndGetCaseLinks(out System.Collections.Generic.List<EventLink> eventLinks, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetCaseLinks", _args, result)));
                eventLinks = ((System.Collections.Generic.List<EventLink>)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Same inputs as BeginGetCaseLinks, but the operation name selects
            /// GetPointPlanEventLinkInfos.
            /// </summary>
            public System.IAsyncResult BeginGetPointPlanEventLinkInfos(string tableName, int planItemID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = planItemID;
                System.IAsyncResult _result = base.BeginInvoke("GetPointPlanEventLinkInfos", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply here is a single string in linkInfos rather than a list.
            /// </summary>
            public ErrorMsg EndGetPointPlanEventLinkInfos(out string linkInfos, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("GetPointPlanEventLinkInfos", _args, result)));
                linkInfos = ((string)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// The bool conjunct is boxed into index 1 next to the table name.
            /// </summary>
            public System.IAsyncResult BeginDropPlanTypeByName(string tableName, bool conjunct, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tableName;
                _args[1] = conjunct;
                System.IAsyncResult _result = base.BeginInvoke("DropPlanTypeByName", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// IsDroped is unboxed from the single out slot after EndInvoke.
            /// </summary>
            public ErrorMsg EndDropPlanTypeByName(out bool IsDroped, System.IAsyncResult result) {
                object[] _args = new object[1];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("DropPlanTypeByName", _args, result)));
                IsDroped = ((bool)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends the FlowNameCode object and operCode in that order.
            /// </summary>
            public System.IAsyncResult BeginModifyFlowDescription(FlowNameCode flowNameCode, string operCode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = flowNameCode;
                _args[1] = operCode;
                System.IAsyncResult _result = base.BeginInvoke("ModifyFlowDescription", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// No out values, so an empty array goes to EndInvoke and only the ErrorMsg is
            /// returned.
            /// </summary>
            public ErrorMsg EndModifyFlowDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                ErrorMsg _result = ((ErrorMsg)(base.EndInvoke("ModifyFlowDescription", _args, result)));
                return _result;
            }
        }
    }
}
