/*
 * Client-side asynchronous wrappers for the patrol service's plan, row-plan and feedback
 * operations, built on WCF's ClientBase. Each operation has the same chain. The public XxxAsync
 * method lazily creates three delegates and passes them to ClientBase.InvokeAsync. InvokeAsync
 * calls OnBeginXxx with the packed arguments, which reaches the explicit Begin member and the
 * channel. When the call finishes, OnEndXxx collects the out values and the ErrorMsg into an
 * object array. Finally OnXxxCompleted is posted with those results and raises the operation's
 * typed event. The cached delegate fields and the event fields are the only state these methods
 * share.
 */
namespace K9PatrolManage.PatrolServices {
    
    
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>, K9PatrolManage.PatrolServices.IPatrolService {
        
        /// <summary>
        /// Completion event typed with its own args class, one per service operation, in the same
        /// pattern as the events raised by the handlers further down.
        /// </summary>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPatrolMetaTypesCompletedEventArgs> GetPatrolMetaTypesCompleted;
        
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetTableColumnsCompletedEventArgs> GetTableColumnsCompleted;
        
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPlanListFromTableCompletedEventArgs> GetPlanListFromTableCompleted;
        
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPlanListFromTableByPatrolManIDCompletedEventArgs> GetPlanListFromTableByPatrolManIDCompleted;
        
        /// <summary>
        /// OpenCompleted and CloseCompleted use plain AsyncCompletedEventArgs with no result
        /// payload, unlike the per-operation events, whose args classes wrap a result array.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// Explicit interface member, so it can only be reached by casting to IPatrolService, which
        /// is why OnBeginGetPlanListItemFromTableByID casts this. EditorBrowsable Advanced hides it
        /// from IntelliSense so callers use the Async/event pattern instead. It forwards straight
        /// to the channel proxy that ClientBase supplies.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginGetPlanListItemFromTableByID(string tableName, int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlanListItemFromTableByID(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. The service's
        /// ErrorMsg comes back as the return value and the item text through the out parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndGetPlanListItemFromTableByID(out string ItemDetail, System.IAsyncResult result) {
            return base.Channel.EndGetPlanListItemFromTableByID(out ItemDetail, result);
        }
        
        /// <summary>
        /// Unpacks the arguments in the order GetPlanListItemFromTableByIDAsync packed them. For
        /// example, a call with ("T", 5) arrives as {"T", 5}. Swapping the order would make the
        /// string cast or the int unboxing throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlanListItemFromTableByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int id = ((int)(inValues[1]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginGetPlanListItemFromTableByID(tableName, id, callback, asyncState);
        }
        
        private object[] OnEndGetPlanListItemFromTableByID(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives default(T), here null, which the out argument
            // of the End call overwrites.
            string ItemDetail = this.GetDefaultValueForInitialization<string>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndGetPlanListItemFromTableByID(out ItemDetail, result);
            // Result order is fixed: out values first, then the ErrorMsg. Index 0 is ItemDetail
            // and index 1 is retVal, and the completed-args class built from e.Results receives
            // exactly this array.
            return new object[] {
                    ItemDetail,
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the AsyncOperation created for the call, so it runs on
        /// the caller's synchronization context, such as a UI thread, when one existed. With no
        /// subscriber, the results and any error are dropped. The state object is always the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync builds, so the cast holds.
        /// </summary>
        private void OnGetPlanListItemFromTableByIDCompleted(object state) {
            if ((this.getPlanListItemFromTableByIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getPlanListItemFromTableByIDCompleted(this, new K9PatrolManage.PatrolServices.GetPlanListItemFromTableByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user token; handlers will see a null UserState.
        /// </summary>
        public void GetPlanListItemFromTableByIDAsync(string tableName, int id) {
            this.GetPlanListItemFromTableByIDAsync(tableName, id, null);
        }
        
        /// <summary>
        /// The three delegates are built on first use and cached per client instance, so later
        /// calls reuse them instead of allocating new ones.
        /// </summary>
        public void GetPlanListItemFromTableByIDAsync(string tableName, int id, object userState) {
            if ((this.onBeginGetPlanListItemFromTableByIDDelegate == null)) {
                this.onBeginGetPlanListItemFromTableByIDDelegate = new BeginOperationDelegate(this.OnBeginGetPlanListItemFromTableByID);
            }
            if ((this.onEndGetPlanListItemFromTableByIDDelegate == null)) {
                this.onEndGetPlanListItemFromTableByIDDelegate = new EndOperationDelegate(this.OnEndGetPlanListItemFromTableByID);
            }
            if ((this.onGetPlanListItemFromTableByIDCompletedDelegate == null)) {
                this.onGetPlanListItemFromTableByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlanListItemFromTableByIDCompleted);
            }
            // InvokeAsync runs begin, then end when the channel completes, then the completed
            // callback. An exception from the End call reaches the handler as e.Error instead of
            // being thrown here.
            base.InvokeAsync(this.onBeginGetPlanListItemFromTableByIDDelegate, new object[] {
                        tableName,
                        id}, this.onEndGetPlanListItemFromTableByIDDelegate, this.onGetPlanListItemFromTableByIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no service arguments, only the callback and state that carry the completion back
        /// to ClientBase.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginGetMetaTypePlans(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMetaTypePlans(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list of PTMTTBL rows through the out parameter; the ErrorMsg is the method's
        /// return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndGetMetaTypePlans(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.PTMTTBL> metaTypePlans, System.IAsyncResult result) {
            return base.Channel.EndGetMetaTypePlans(out metaTypePlans, result);
        }
        
        /// <summary>
        /// inValues is never read, which is why GetMetaTypePlansAsync can pass null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetMetaTypePlans(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginGetMetaTypePlans(callback, asyncState);
        }
        
        private object[] OnEndGetMetaTypePlans(System.IAsyncResult result) {
            // Starts as null from default(T) and is replaced by whatever list the End call
            // returns.
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.PTMTTBL> metaTypePlans = this.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.PTMTTBL>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndGetMetaTypePlans(out metaTypePlans, result);
            // Two-element result: the PTMTTBL list at index 0 and the ErrorMsg at index 1.
            return new object[] {
                    metaTypePlans,
                    retVal};
        }
        
        /// <summary>
        /// Rewraps the generic completion data as GetMetaTypePlansCompletedEventArgs, passing
        /// Results, Error, Cancelled and UserState through unchanged.
        /// </summary>
        private void OnGetMetaTypePlansCompleted(object state) {
            if ((this.getMetaTypePlansCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getMetaTypePlansCompleted(this, new K9PatrolManage.PatrolServices.GetMetaTypePlansCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload; handlers will see a null UserState.
        /// </summary>
        public void GetMetaTypePlansAsync() {
            this.GetMetaTypePlansAsync(null);
        }
        
        /// <summary>
        /// Same lazy caching of the begin, end and completed delegates as the other Async methods;
        /// each operation keeps its own three fields.
        /// </summary>
        public void GetMetaTypePlansAsync(object userState) {
            if ((this.onBeginGetMetaTypePlansDelegate == null)) {
                this.onBeginGetMetaTypePlansDelegate = new BeginOperationDelegate(this.OnBeginGetMetaTypePlans);
            }
            if ((this.onEndGetMetaTypePlansDelegate == null)) {
                this.onEndGetMetaTypePlansDelegate = new EndOperationDelegate(this.OnEndGetMetaTypePlans);
            }
            if ((this.onGetMetaTypePlansCompletedDelegate == null)) {
                this.onGetMetaTypePlansCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMetaTypePlansCompleted);
            }
            // null is passed as the argument array because this operation has no inputs and
            // OnBeginGetMetaTypePlans ignores the array.
            base.InvokeAsync(this.onBeginGetMetaTypePlansDelegate, null, this.onEndGetMetaTypePlansDelegate, this.onGetMetaTypePlansCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the table name and row id unchanged to the channel; the reply is the row's
        /// columns as a TableColumn list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginGetRowPlanDetail(string tableName, int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRowPlanDetail(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// The row detail comes back through the out list and the status as the returned ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndGetRowPlanDetail(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.TableColumn> rowPlanDetail, System.IAsyncResult result) {
            return base.Channel.EndGetRowPlanDetail(out rowPlanDetail, result);
        }
        
        /// <summary>
        /// Reads index 0 as the table name and index 1 as the boxed int id.
        /// GetRowPlanDetailAsync("Plans", 12) arrives here as {"Plans", 12}.
        /// </summary>
        private System.IAsyncResult OnBeginGetRowPlanDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int id = ((int)(inValues[1]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginGetRowPlanDetail(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// Initial null value that the out argument of EndGetRowPlanDetail replaces.
        /// </summary>
        private object[] OnEndGetRowPlanDetail(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.TableColumn> rowPlanDetail = this.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.TableColumn>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndGetRowPlanDetail(out rowPlanDetail, result);
            // The TableColumn list is at index 0 and the ErrorMsg at index 1, matching the order
            // the completed args receive.
            return new object[] {
                    rowPlanDetail,
                    retVal};
        }
        
        /// <summary>
        /// Runs on the caller's synchronization context after the call ends. It raises nothing when
        /// no handler is attached.
        /// </summary>
        private void OnGetRowPlanDetailCompleted(object state) {
            if ((this.getRowPlanDetailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getRowPlanDetailCompleted(this, new K9PatrolManage.PatrolServices.GetRowPlanDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with a null user token.
        /// </summary>
        public void GetRowPlanDetailAsync(string tableName, int id) {
            this.GetRowPlanDetailAsync(tableName, id, null);
        }
        
        /// <summary>
        /// The cached delegates are created only when their fields are still null, so concurrent or
        /// repeated calls share them.
        /// </summary>
        public void GetRowPlanDetailAsync(string tableName, int id, object userState) {
            if ((this.onBeginGetRowPlanDetailDelegate == null)) {
                this.onBeginGetRowPlanDetailDelegate = new BeginOperationDelegate(this.OnBeginGetRowPlanDetail);
            }
            if ((this.onEndGetRowPlanDetailDelegate == null)) {
                this.onEndGetRowPlanDetailDelegate = new EndOperationDelegate(this.OnEndGetRowPlanDetail);
            }
            if ((this.onGetRowPlanDetailCompletedDelegate == null)) {
                this.onGetRowPlanDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRowPlanDetailCompleted);
            }
            // The argument array order (tableName, id) must stay in step with the casts in
            // OnBeginGetRowPlanDetail.
            base.InvokeAsync(this.onBeginGetRowPlanDetailDelegate, new object[] {
                        tableName,
                        id}, this.onEndGetRowPlanDetailDelegate, this.onGetRowPlanDetailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same inputs as the detail call, but it asks the service for the feedback rows of one row
        /// plan.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginGetRowPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRowPlanFeedBack(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// The FeedBackRow list comes back through the out parameter and the status as the returned
        /// ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndGetRowPlanFeedBack(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow> feedBackDetail, System.IAsyncResult result) {
            return base.Channel.EndGetRowPlanFeedBack(out feedBackDetail, result);
        }
        
        /// <summary>
        /// Index 0 must be the string table name and index 1 the boxed int id, as
        /// GetRowPlanFeedBackAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetRowPlanFeedBack(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int id = ((int)(inValues[1]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginGetRowPlanFeedBack(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// Starts as null and is replaced by the list the End call returns.
        /// </summary>
        private object[] OnEndGetRowPlanFeedBack(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow> feedBackDetail = this.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndGetRowPlanFeedBack(out feedBackDetail, result);
            // The FeedBackRow list is at index 0 and the ErrorMsg at index 1.
            return new object[] {
                    feedBackDetail,
                    retVal};
        }
        
        /// <summary>
        /// Turns the posted InvokeAsyncCompletedEventArgs into GetRowPlanFeedBackCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnGetRowPlanFeedBackCompleted(object state) {
            if ((this.getRowPlanFeedBackCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getRowPlanFeedBackCompleted(this, new K9PatrolManage.PatrolServices.GetRowPlanFeedBackCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short overload; UserState will be null in the handler.
        /// </summary>
        public void GetRowPlanFeedBackAsync(string tableName, int id) {
            this.GetRowPlanFeedBackAsync(tableName, id, null);
        }
        
        /// <summary>
        /// Lazily builds and caches this operation's three delegates before the call starts.
        /// </summary>
        public void GetRowPlanFeedBackAsync(string tableName, int id, object userState) {
            if ((this.onBeginGetRowPlanFeedBackDelegate == null)) {
                this.onBeginGetRowPlanFeedBackDelegate = new BeginOperationDelegate(this.OnBeginGetRowPlanFeedBack);
            }
            if ((this.onEndGetRowPlanFeedBackDelegate == null)) {
                this.onEndGetRowPlanFeedBackDelegate = new EndOperationDelegate(this.OnEndGetRowPlanFeedBack);
            }
            if ((this.onGetRowPlanFeedBackCompletedDelegate == null)) {
                this.onGetRowPlanFeedBackCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRowPlanFeedBackCompleted);
            }
            // Starts the asynchronous call and returns at once; results arrive only through the
            // completion event.
            base.InvokeAsync(this.onBeginGetRowPlanFeedBackDelegate, new object[] {
                        tableName,
                        id}, this.onEndGetRowPlanFeedBackDelegate, this.onGetRowPlanFeedBackCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same parameter and result types as BeginGetRowPlanFeedBack, but it invokes the separate
        /// GetPlanFeedBack service operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginGetPlanFeedBack(string tableName, int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlanFeedBack(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the feedback rows through the out list and the status as the returned ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndGetPlanFeedBack(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow> feedBackDetail, System.IAsyncResult result) {
            return base.Channel.EndGetPlanFeedBack(out feedBackDetail, result);
        }
        
        /// <summary>
        /// Unpacks tableName from index 0 and the boxed int id from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlanFeedBack(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int id = ((int)(inValues[1]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginGetPlanFeedBack(tableName, id, callback, asyncState);
        }
        
        /// <summary>
        /// Initial null value that the out argument of EndGetPlanFeedBack overwrites.
        /// </summary>
        private object[] OnEndGetPlanFeedBack(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow> feedBackDetail = this.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.FeedBackRow>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndGetPlanFeedBack(out feedBackDetail, result);
            // Two-element result: the FeedBackRow list, then the ErrorMsg.
            return new object[] {
                    feedBackDetail,
                    retVal};
        }
        
        /// <summary>
        /// Raises the handler only when one is attached, building GetPlanFeedBackCompletedEventArgs
        /// from the posted state.
        /// </summary>
        private void OnGetPlanFeedBackCompleted(object state) {
            if ((this.GetPlanFeedBackCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPlanFeedBackCompleted(this, new K9PatrolManage.PatrolServices.GetPlanFeedBackCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the full overload with a null user token.
        /// </summary>
        public void GetPlanFeedBackAsync(string tableName, int id) {
            this.GetPlanFeedBackAsync(tableName, id, null);
        }
        
        /// <summary>
        /// Reuses the cached delegates after the first call on this client instance.
        /// </summary>
        public void GetPlanFeedBackAsync(string tableName, int id, object userState) {
            if ((this.onBeginGetPlanFeedBackDelegate == null)) {
                this.onBeginGetPlanFeedBackDelegate = new BeginOperationDelegate(this.OnBeginGetPlanFeedBack);
            }
            if ((this.onEndGetPlanFeedBackDelegate == null)) {
                this.onEndGetPlanFeedBackDelegate = new EndOperationDelegate(this.OnEndGetPlanFeedBack);
            }
            if ((this.onGetPlanFeedBackCompletedDelegate == null)) {
                this.onGetPlanFeedBackCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlanFeedBackCompleted);
            }
            // The argument order here must match the casts in OnBeginGetPlanFeedBack.
            base.InvokeAsync(this.onBeginGetPlanFeedBackDelegate, new object[] {
                        tableName,
                        id}, this.onEndGetPlanFeedBackDelegate, this.onGetPlanFeedBackCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the received plan text and the target table name to the service as given; nothing
        /// here parses or checks either string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginImportRowPlanToTable(string tableName, string receivedPlans, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportRowPlanToTable(tableName, receivedPlans, callback, asyncState);
        }
        
        /// <summary>
        /// There is no out parameter, so the ErrorMsg is the only result of the import.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndImportRowPlanToTable(System.IAsyncResult result) {
            return base.Channel.EndImportRowPlanToTable(result);
        }
        
        /// <summary>
        /// Both inputs are strings: index 0 is the table name and index 1 the plan text, so
        /// swapping them would not throw and would send the values to the wrong parameters.
        /// </summary>
        private System.IAsyncResult OnBeginImportRowPlanToTable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            string receivedPlans = ((string)(inValues[1]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginImportRowPlanToTable(tableName, receivedPlans, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array holding only the ErrorMsg at index 0.
        /// </summary>
        private object[] OnEndImportRowPlanToTable(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndImportRowPlanToTable(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the posted completion data as ImportRowPlanToTableCompletedEventArgs; an error
        /// from the End call arrives in e.Error.
        /// </summary>
        private void OnImportRowPlanToTableCompleted(object state) {
            if ((this.ImportRowPlanToTableCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportRowPlanToTableCompleted(this, new K9PatrolManage.PatrolServices.ImportRowPlanToTableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user token; handlers will see a null UserState.
        /// </summary>
        public void ImportRowPlanToTableAsync(string tableName, string receivedPlans) {
            this.ImportRowPlanToTableAsync(tableName, receivedPlans, null);
        }
        
        /// <summary>
        /// Same lazy setup of the begin, end and completed delegates as the other operations.
        /// </summary>
        public void ImportRowPlanToTableAsync(string tableName, string receivedPlans, object userState) {
            if ((this.onBeginImportRowPlanToTableDelegate == null)) {
                this.onBeginImportRowPlanToTableDelegate = new BeginOperationDelegate(this.OnBeginImportRowPlanToTable);
            }
            if ((this.onEndImportRowPlanToTableDelegate == null)) {
                this.onEndImportRowPlanToTableDelegate = new EndOperationDelegate(this.OnEndImportRowPlanToTable);
            }
            if ((this.onImportRowPlanToTableCompletedDelegate == null)) {
                this.onImportRowPlanToTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportRowPlanToTableCompleted);
            }
            // The array holds tableName and then receivedPlans, in the order
            // OnBeginImportRowPlanToTable reads them.
            base.InvokeAsync(this.onBeginImportRowPlanToTableDelegate, new object[] {
                        tableName,
                        receivedPlans}, this.onEndImportRowPlanToTableDelegate, this.onImportRowPlanToTableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes three inputs: the table name, the list of row ids to delete, and an AreaType
        /// string. All three are forwarded to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginDeleteRowPlanFromTable(string tableName, System.Collections.Generic.List<int> rowPlanIDs, string AreaType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRowPlanFromTable(tableName, rowPlanIDs, AreaType, callback, asyncState);
        }
        
        /// <summary>
        /// No out values; the service's status is the only result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndDeleteRowPlanFromTable(System.IAsyncResult result) {
            return base.Channel.EndDeleteRowPlanFromTable(result);
        }
        
        /// <summary>
        /// Three casts in packing order: index 0 is the table name, index 1 the List&lt;int&gt; of
        /// ids and index 2 AreaType. A null list passes the cast and is forwarded as null.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRowPlanFromTable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            System.Collections.Generic.List<int> rowPlanIDs = ((System.Collections.Generic.List<int>)(inValues[1]));
            string AreaType = ((string)(inValues[2]));
            return ((K9PatrolManage.PatrolServices.IPatrolService)(this)).BeginDeleteRowPlanFromTable(tableName, rowPlanIDs, AreaType, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single ErrorMsg in a one-element array for the completed args.
        /// </summary>
        private object[] OnEndDeleteRowPlanFromTable(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((K9PatrolManage.PatrolServices.IPatrolService)(this)).EndDeleteRowPlanFromTable(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked on the caller's context after completion and raises
        /// DeleteRowPlanFromTableCompleted when a handler is attached.
        /// </summary>
        private void OnDeleteRowPlanFromTableCompleted(object state) {
            if ((this.DeleteRowPlanFromTableCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRowPlanFromTableCompleted(this, new K9PatrolManage.PatrolServices.DeleteRowPlanFromTableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with a null user token.
        /// </summary>
        public void DeleteRowPlanFromTableAsync(string tableName, System.Collections.Generic.List<int> rowPlanIDs, string AreaType) {
            this.DeleteRowPlanFromTableAsync(tableName, rowPlanIDs, AreaType, null);
        }
        
        /// <summary>
        /// Builds this operation's delegates on first use and keeps them in fields for later calls.
        /// </summary>
        public void DeleteRowPlanFromTableAsync(string tableName, System.Collections.Generic.List<int> rowPlanIDs, string AreaType, object userState) {
            if ((this.onBeginDeleteRowPlanFromTableDelegate == null)) {
                this.onBeginDeleteRowPlanFromTableDelegate = new BeginOperationDelegate(this.OnBeginDeleteRowPlanFromTable);
            }
            if ((this.onEndDeleteRowPlanFromTableDelegate == null)) {
                this.onEndDeleteRowPlanFromTableDelegate = new EndOperationDelegate(this.OnEndDeleteRowPlanFromTable);
            }
            if ((this.onDeleteRowPlanFromTableCompletedDelegate == null)) {
                this.onDeleteRowPlanFromTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRowPlanFromTableCompleted);
            }
            // The same List instance the caller passed travels in this array to the channel call;
            // nothing in this method copies it.
            base.InvokeAsync(this.onBeginDeleteRowPlanFromTableDelegate, new object[] {
                        tableName,
                        rowPlanIDs,
                        AreaType}, this.onEndDeleteRowPlanFromTableDelegate, this.onDeleteRowPlanFromTableCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one AssignPointPlan for the named table; only the Begin/End pair of this operation
        /// appears here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult K9PatrolManage.PatrolServices.IPatrolService.BeginAssignPointRowPlan(string tableName, K9PatrolManage.PatrolServices.AssignPointPlan pointPlan, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignPointRowPlan(tableName, pointPlan, callback, asyncState);
        }
        
        /// <summary>
        /// Reports how many rows the assignment changed through changedRowCount, with the ErrorMsg
        /// as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg K9PatrolManage.PatrolServices.IPatrolService.EndAssignPointRowPlan(out int changedRowCount, System.IAsyncResult result) {
            return base.Channel.EndAssignPointRowPlan(out changedRowCount, result);
        }
    }
}
