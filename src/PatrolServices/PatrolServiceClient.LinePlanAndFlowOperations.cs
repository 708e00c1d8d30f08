/*
 * Offers patrol-plan, flow, line-point, event-link and area-plan operations in two asynchronous
 * styles over a WCF channel. Explicit IPatrolService Begin/End members forward straight to
 * base.Channel. Each public XxxAsync method packs its arguments into an object array and passes
 * three delegates to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin wrapper, which unpacks
 * the array by index, then the OnEnd wrapper, which gathers the out value and the ErrorMsg into a
 * result array. The OnCompleted wrapper then raises the matching Completed event with that array.
 * The delegates are cached in fields per client instance, and the array positions are the contract
 * between packer, unpacker and each event-args type.
 */
namespace K9PatrolManage.PatrolServices {
    using System;


    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        /// <summary>
        /// Unpacks the array that AssignPointRowPlanAsync built, with the table name at index 0 and
        /// the plan at index 1; a wrong type at either index throws InvalidCastException. The call
        /// goes through the interface cast so the explicit IPatrolService member handles it.
        /// </summary>
        private System.IAsyncResult OnBeginAssignPointRowPlan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            K9PatrolManage.PatrolServices.AssignPointPlan pointPlan = ((K9PatrolManage.PatrolServices.AssignPointPlan)(inValues[1]));
            // The callback and asyncState come from ClientBase.InvokeAsync, which uses them to run
            // the End step and post completion, so they must be passed through unchanged.
            return ((IPatrolService)(this)).BeginAssignPointRowPlan(tableName, pointPlan, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the channel signals completion. It finishes the call with End and returns the
        /// out value and the ErrorMsg together, so the completed event can read both by position.
        /// </summary>
        private object[] OnEndAssignPointRowPlan(System.IAsyncResult result) {
            // Yields default(int), which is 0, only to satisfy definite assignment; End overwrites
            // it through the out parameter.
            int changedRowCount = base.GetDefaultValueForInitialization<int>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndAssignPointRowPlan(out changedRowCount, result);
            // changedRowCount sits at index 0 and the ErrorMsg at index 1.
            // AssignPointRowPlanCompletedEventArgs reads Results by these positions, so reordering
            // here breaks it.
            return new object[] {
                    changedRowCount,
                    retVal};
        }
        
        /// <summary>
        /// ClientBase posts the InvokeAsyncCompletedEventArgs through the synchronization context
        /// captured when the Async call started. With a UI context, handlers therefore run on that
        /// thread.
        /// </summary>
        private void OnAssignPointRowPlanCompleted(object state) {
            // With no subscriber the outcome, including any error captured from End, is dropped
            // without notice.
            if ((this.AssignPointRowPlanCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array from OnEndAssignPointRowPlan. If End threw, e.Error holds
                // the exception and no results array was produced.
                this.AssignPointRowPlanCompleted(this, new AssignPointRowPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell overlapping calls apart through
        /// UserState.
        /// </summary>
        public void AssignPointRowPlanAsync(string tableName, K9PatrolManage.PatrolServices.AssignPointPlan pointPlan) {
            this.AssignPointRowPlanAsync(tableName, pointPlan, null);
        }
        
        /// <summary>
        /// Each delegate is built on first use and stored in a field, so later calls on this client
        /// reuse the same three instances.
        /// </summary>
        public void AssignPointRowPlanAsync(string tableName, K9PatrolManage.PatrolServices.AssignPointPlan pointPlan, object userState) {
            if ((this.onBeginAssignPointRowPlanDelegate == null)) {
                this.onBeginAssignPointRowPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginAssignPointRowPlan);
            }
            if ((this.onEndAssignPointRowPlanDelegate == null)) {
                this.onEndAssignPointRowPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndAssignPointRowPlan);
            }
            if ((this.onAssignPointRowPlanCompletedDelegate == null)) {
                this.onAssignPointRowPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignPointRowPlanCompleted);
            }
            // InvokeAsync returns at once and the result arrives only through
            // AssignPointRowPlanCompleted. The order in this array must match the indices
            // OnBeginAssignPointRowPlan reads.
            base.InvokeAsync(this.onBeginAssignPointRowPlanDelegate, new object[] {
                        tableName,
                        pointPlan}, this.onEndAssignPointRowPlanDelegate, this.onAssignPointRowPlanCompletedDelegate, userState);
        }
        /// <summary>
        /// Hidden from code completion by EditorBrowsable Advanced. It forwards to the channel
        /// proxy, which sends the request and returns the IAsyncResult that EndGetFlowNameCodeList
        /// needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetFlowNameCodeList(int userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFlowNameCodeList(userID, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginGetFlowNameCodeList. The flow list comes back through
        /// the out parameter and the status as the ErrorMsg return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetFlowNameCodeList(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.FlowNameCode> flows, System.IAsyncResult result) {
            return base.Channel.EndGetFlowNameCodeList(out flows, result);
        }
        
        /// <summary>
        /// Index 0 is unboxed straight to int, so it must hold a boxed int; a boxed long or short
        /// would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetFlowNameCodeList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetFlowNameCodeList(userID, callback, asyncState);
        }
        
        private object[] OnEndGetFlowNameCodeList(System.IAsyncResult result) {
            // The seed is null, the default for a List. It never reaches the array unseen: either
            // End assigns flows or its exception skips the return.
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.FlowNameCode> flows = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.FlowNameCode>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndGetFlowNameCodeList(out flows, result);
            // flows at index 0, ErrorMsg at index 1, the positions
            // GetFlowNameCodeListCompletedEventArgs expects.
            return new object[] {
                    flows,
                    retVal};
        }
        
        /// <summary>
        /// Follows the same completion path as the other handlers: it runs on the captured context
        /// and does nothing when no handler is attached.
        /// </summary>
        private void OnGetFlowNameCodeListCompleted(object state) {
            if ((this.GetFlowNameCodeListCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFlowNameCodeListCompleted(this, new GetFlowNameCodeListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFlowNameCodeListAsync(int userID) {
            this.GetFlowNameCodeListAsync(userID, null);
        }
        
        /// <summary>
        /// The three delegate fields are shared by every GetFlowNameCodeListAsync call on this
        /// client instance; only the first call creates them.
        /// </summary>
        public void GetFlowNameCodeListAsync(int userID, object userState) {
            if ((this.onBeginGetFlowNameCodeListDelegate == null)) {
                this.onBeginGetFlowNameCodeListDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetFlowNameCodeList);
            }
            if ((this.onEndGetFlowNameCodeListDelegate == null)) {
                this.onEndGetFlowNameCodeListDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetFlowNameCodeList);
            }
            if ((this.onGetFlowNameCodeListCompletedDelegate == null)) {
                this.onGetFlowNameCodeListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFlowNameCodeListCompleted);
            }
            // This one-element array matches OnBeginGetFlowNameCodeList, which reads only index 0.
            base.InvokeAsync(this.onBeginGetFlowNameCodeListDelegate, new object[] {
                        userID}, this.onEndGetFlowNameCodeListDelegate, this.onGetFlowNameCodeListCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends the line plan row and its point list in one request, passing both objects to the
        /// channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginInsertLinePlanRow(K9PatrolManage.PatrolServices.LinePlanRow linePlan, System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> LinePoints, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertLinePlanRow(linePlan, LinePoints, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ErrorMsg and hands the pointCount reported by the service back through the
        /// out parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndInsertLinePlanRow(out int pointCount, System.IAsyncResult result) {
            return base.Channel.EndInsertLinePlanRow(out pointCount, result);
        }
        
        /// <summary>
        /// Index 0 must be a LinePlanRow and index 1 a List&lt;LinePoint&gt;. A null at either
        /// index casts without error and is passed on to the channel unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginInsertLinePlanRow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            K9PatrolManage.PatrolServices.LinePlanRow linePlan = ((K9PatrolManage.PatrolServices.LinePlanRow)(inValues[0]));
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> LinePoints = ((System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint>)(inValues[1]));
            return ((IPatrolService)(this)).BeginInsertLinePlanRow(linePlan, LinePoints, callback, asyncState);
        }
        
        private object[] OnEndInsertLinePlanRow(System.IAsyncResult result) {
            // A 0 seed for definite assignment only; EndInsertLinePlanRow replaces it.
            int pointCount = base.GetDefaultValueForInitialization<int>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndInsertLinePlanRow(out pointCount, result);
            // pointCount comes first and retVal second. InsertLinePlanRowCompletedEventArgs
            // receives this order.
            return new object[] {
                    pointCount,
                    retVal};
        }
        
        /// <summary>
        /// Fires InsertLinePlanRowCompleted on the captured context, or drops the outcome when
        /// nothing is subscribed.
        /// </summary>
        private void OnInsertLinePlanRowCompleted(object state) {
            if ((this.InsertLinePlanRowCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertLinePlanRowCompleted(this, new InsertLinePlanRowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void InsertLinePlanRowAsync(K9PatrolManage.PatrolServices.LinePlanRow linePlan, System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> LinePoints) {
            this.InsertLinePlanRowAsync(linePlan, LinePoints, null);
        }
        
        /// <summary>
        /// Caches the three InsertLinePlanRow delegates on the first call and reuses them
        /// afterwards.
        /// </summary>
        public void InsertLinePlanRowAsync(K9PatrolManage.PatrolServices.LinePlanRow linePlan, System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> LinePoints, object userState) {
            if ((this.onBeginInsertLinePlanRowDelegate == null)) {
                this.onBeginInsertLinePlanRowDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginInsertLinePlanRow);
            }
            if ((this.onEndInsertLinePlanRowDelegate == null)) {
                this.onEndInsertLinePlanRowDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndInsertLinePlanRow);
            }
            if ((this.onInsertLinePlanRowCompletedDelegate == null)) {
                this.onInsertLinePlanRowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertLinePlanRowCompleted);
            }
            // linePlan goes before LinePoints, which is the order OnBeginInsertLinePlanRow
            // unpacks.
            base.InvokeAsync(this.onBeginInsertLinePlanRowDelegate, new object[] {
                        linePlan,
                        LinePoints}, this.onEndInsertLinePlanRowDelegate, this.onInsertLinePlanRowCompletedDelegate, userState);
        }
        /// <summary>
        /// Requests the points of one line, identified by lineID within the given tableName.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetLinePoints(string tableName, int lineID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLinePoints(tableName, lineID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ErrorMsg and delivers the point list through the out parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetLinePoints(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> linePoints, System.IAsyncResult result) {
            return base.Channel.EndGetLinePoints(out linePoints, result);
        }
        
        /// <summary>
        /// The string cast accepts null, but index 1 must be a boxed int for the unboxing to
        /// succeed.
        /// </summary>
        private System.IAsyncResult OnBeginGetLinePoints(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int lineID = ((int)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetLinePoints(tableName, lineID, callback, asyncState);
        }
        
        /// <summary>
        /// Seeds the list with null; End assigns the real list before the array is built.
        /// </summary>
        private object[] OnEndGetLinePoints(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint> linePoints = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.LinePoint>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndGetLinePoints(out linePoints, result);
            // linePoints at index 0, ErrorMsg at index 1, the positions
            // GetLinePointsCompletedEventArgs reads.
            return new object[] {
                    linePoints,
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured at call time; it is skipped when GetLinePointsCompleted
        /// has no handler.
        /// </summary>
        private void OnGetLinePointsCompleted(object state) {
            if ((this.GetLinePointsCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLinePointsCompleted(this, new GetLinePointsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetLinePointsAsync(string tableName, int lineID) {
            this.GetLinePointsAsync(tableName, lineID, null);
        }
        
        /// <summary>
        /// Delegates are created once per client and reused for every later GetLinePointsAsync
        /// call.
        /// </summary>
        public void GetLinePointsAsync(string tableName, int lineID, object userState) {
            if ((this.onBeginGetLinePointsDelegate == null)) {
                this.onBeginGetLinePointsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetLinePoints);
            }
            if ((this.onEndGetLinePointsDelegate == null)) {
                this.onEndGetLinePointsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetLinePoints);
            }
            if ((this.onGetLinePointsCompletedDelegate == null)) {
                this.onGetLinePointsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLinePointsCompleted);
            }
            // tableName at index 0 and lineID at index 1, matching OnBeginGetLinePoints.
            base.InvokeAsync(this.onBeginGetLinePointsDelegate, new object[] {
                        tableName,
                        lineID}, this.onEndGetLinePointsDelegate, this.onGetLinePointsCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends only the table name; the service returns every link word for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetAllEventLinkWords(string tableName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllEventLinkWords(tableName, callback, asyncState);
        }
        
        /// <summary>
        /// The list of EventLinkWord objects returns through the out parameter, and the status
        /// through the ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetAllEventLinkWords(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLinkWord> linkWords, System.IAsyncResult result) {
            return base.Channel.EndGetAllEventLinkWords(out linkWords, result);
        }
        
        /// <summary>
        /// Reads the single argument at index 0 as a string; null passes the cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllEventLinkWords(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            return ((IPatrolService)(this)).BeginGetAllEventLinkWords(tableName, callback, asyncState);
        }
        
        /// <summary>
        /// Null seed for the out list; End replaces it or throws before the array is built.
        /// </summary>
        private object[] OnEndGetAllEventLinkWords(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLinkWord> linkWords = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLinkWord>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndGetAllEventLinkWords(out linkWords, result);
            // linkWords at index 0, ErrorMsg at index 1, for
            // GetAllEventLinkWordsCompletedEventArgs.
            return new object[] {
                    linkWords,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllEventLinkWordsCompleted only when a handler is attached.
        /// </summary>
        private void OnGetAllEventLinkWordsCompleted(object state) {
            if ((this.GetAllEventLinkWordsCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllEventLinkWordsCompleted(this, new GetAllEventLinkWordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAllEventLinkWordsAsync(string tableName) {
            this.GetAllEventLinkWordsAsync(tableName, null);
        }
        
        /// <summary>
        /// Caches the three GetAllEventLinkWords delegates on first use.
        /// </summary>
        public void GetAllEventLinkWordsAsync(string tableName, object userState) {
            if ((this.onBeginGetAllEventLinkWordsDelegate == null)) {
                this.onBeginGetAllEventLinkWordsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetAllEventLinkWords);
            }
            if ((this.onEndGetAllEventLinkWordsDelegate == null)) {
                this.onEndGetAllEventLinkWordsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetAllEventLinkWords);
            }
            if ((this.onGetAllEventLinkWordsCompletedDelegate == null)) {
                this.onGetAllEventLinkWordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllEventLinkWordsCompleted);
            }
            // This one-element array carries the table name that OnBeginGetAllEventLinkWords reads
            // at index 0.
            base.InvokeAsync(this.onBeginGetAllEventLinkWordsDelegate, new object[] {
                        tableName}, this.onEndGetAllEventLinkWordsDelegate, this.onGetAllEventLinkWordsCompletedDelegate, userState);
        }
        /// <summary>
        /// Requests the event links for one plan item, identified by planItemID within tableName.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetCaseLinks(string tableName, int planItemID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCaseLinks(tableName, planItemID, callback, asyncState);
        }
        
        /// <summary>
        /// The EventLink list returns through the out parameter, and the status as ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetCaseLinks(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLink> eventLinks, System.IAsyncResult result) {
            return base.Channel.EndGetCaseLinks(out eventLinks, result);
        }
        
        /// <summary>
        /// Index 1 is unboxed to int, so the packing side must supply an int, not any other numeric
        /// type.
        /// </summary>
        private System.IAsyncResult OnBeginGetCaseLinks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int planItemID = ((int)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetCaseLinks(tableName, planItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Seeds eventLinks with null to satisfy the out call's definite-assignment rule.
        /// </summary>
        private object[] OnEndGetCaseLinks(System.IAsyncResult result) {
            System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLink> eventLinks = base.GetDefaultValueForInitialization<System.Collections.Generic.List<K9PatrolManage.PatrolServices.EventLink>>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndGetCaseLinks(out eventLinks, result);
            // eventLinks at index 0, ErrorMsg at index 1, as GetCaseLinksCompletedEventArgs
            // expects.
            return new object[] {
                    eventLinks,
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context; with no handler the outcome is discarded.
        /// </summary>
        private void OnGetCaseLinksCompleted(object state) {
            if ((this.GetCaseLinksCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCaseLinksCompleted(this, new GetCaseLinksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetCaseLinksAsync(string tableName, int planItemID) {
            this.GetCaseLinksAsync(tableName, planItemID, null);
        }
        
        /// <summary>
        /// Creates the delegates only once per client instance.
        /// </summary>
        public void GetCaseLinksAsync(string tableName, int planItemID, object userState) {
            if ((this.onBeginGetCaseLinksDelegate == null)) {
                this.onBeginGetCaseLinksDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetCaseLinks);
            }
            if ((this.onEndGetCaseLinksDelegate == null)) {
                this.onEndGetCaseLinksDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetCaseLinks);
            }
            if ((this.onGetCaseLinksCompletedDelegate == null)) {
                this.onGetCaseLinksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCaseLinksCompleted);
            }
            // tableName is packed first and planItemID second, matching the unpacking order in
            // OnBeginGetCaseLinks.
            base.InvokeAsync(this.onBeginGetCaseLinksDelegate, new object[] {
                        tableName,
                        planItemID}, this.onEndGetCaseLinksDelegate, this.onGetCaseLinksCompletedDelegate, userState);
        }
        /// <summary>
        /// Uses the same inputs as GetCaseLinks, but the reply is a single string rather than a
        /// list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetPointPlanEventLinkInfos(string tableName, int planItemID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointPlanEventLinkInfos(tableName, planItemID, callback, asyncState);
        }
        
        /// <summary>
        /// linkInfos returns as a string through the out parameter, alongside the ErrorMsg return
        /// value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetPointPlanEventLinkInfos(out string linkInfos, System.IAsyncResult result) {
            return base.Channel.EndGetPointPlanEventLinkInfos(out linkInfos, result);
        }
        
        /// <summary>
        /// Unpacks tableName from index 0 and planItemID from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetPointPlanEventLinkInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            int planItemID = ((int)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetPointPlanEventLinkInfos(tableName, planItemID, callback, asyncState);
        }
        
        /// <summary>
        /// default(string) is null; End overwrites it with whatever string the service returns.
        /// </summary>
        private object[] OnEndGetPointPlanEventLinkInfos(System.IAsyncResult result) {
            string linkInfos = base.GetDefaultValueForInitialization<string>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndGetPointPlanEventLinkInfos(out linkInfos, result);
            // The string result sits at index 0 and the ErrorMsg at index 1, the order
            // GetPointPlanEventLinkInfosCompletedEventArgs reads.
            return new object[] {
                    linkInfos,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPointPlanEventLinkInfosCompleted when subscribed and skips it otherwise.
        /// </summary>
        private void OnGetPointPlanEventLinkInfosCompleted(object state) {
            if ((this.GetPointPlanEventLinkInfosCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointPlanEventLinkInfosCompleted(this, new GetPointPlanEventLinkInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetPointPlanEventLinkInfosAsync(string tableName, int planItemID) {
            this.GetPointPlanEventLinkInfosAsync(tableName, planItemID, null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is filled on the first call only.
        /// </summary>
        public void GetPointPlanEventLinkInfosAsync(string tableName, int planItemID, object userState) {
            if ((this.onBeginGetPointPlanEventLinkInfosDelegate == null)) {
                this.onBeginGetPointPlanEventLinkInfosDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetPointPlanEventLinkInfos);
            }
            if ((this.onEndGetPointPlanEventLinkInfosDelegate == null)) {
                this.onEndGetPointPlanEventLinkInfosDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetPointPlanEventLinkInfos);
            }
            if ((this.onGetPointPlanEventLinkInfosCompletedDelegate == null)) {
                this.onGetPointPlanEventLinkInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointPlanEventLinkInfosCompleted);
            }
            // The packing order here matches OnBeginGetPointPlanEventLinkInfos.
            base.InvokeAsync(this.onBeginGetPointPlanEventLinkInfosDelegate, new object[] {
                        tableName,
                        planItemID}, this.onEndGetPointPlanEventLinkInfosDelegate, this.onGetPointPlanEventLinkInfosCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends the table name together with the conjunct flag; the service reports back through
        /// IsDroped.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginDropPlanTypeByName(string tableName, bool conjunct, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDropPlanTypeByName(tableName, conjunct, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ErrorMsg; the IsDroped flag comes back through the out parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndDropPlanTypeByName(out bool IsDroped, System.IAsyncResult result) {
            return base.Channel.EndDropPlanTypeByName(out IsDroped, result);
        }
        
        /// <summary>
        /// Index 1 is unboxed to bool, so it must hold a boxed bool.
        /// </summary>
        private System.IAsyncResult OnBeginDropPlanTypeByName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string tableName = ((string)(inValues[0]));
            bool conjunct = ((bool)(inValues[1]));
            return ((IPatrolService)(this)).BeginDropPlanTypeByName(tableName, conjunct, callback, asyncState);
        }
        
        private object[] OnEndDropPlanTypeByName(System.IAsyncResult result) {
            // Seeds IsDroped with false; End sets the value the service returned.
            bool IsDroped = base.GetDefaultValueForInitialization<bool>();
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndDropPlanTypeByName(out IsDroped, result);
            // IsDroped at index 0, ErrorMsg at index 1, the positions
            // DropPlanTypeByNameCompletedEventArgs uses.
            return new object[] {
                    IsDroped,
                    retVal};
        }
        
        /// <summary>
        /// Raises DropPlanTypeByNameCompleted on the captured context when a handler exists.
        /// </summary>
        private void OnDropPlanTypeByNameCompleted(object state) {
            if ((this.DropPlanTypeByNameCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DropPlanTypeByNameCompleted(this, new DropPlanTypeByNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DropPlanTypeByNameAsync(string tableName, bool conjunct) {
            this.DropPlanTypeByNameAsync(tableName, conjunct, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the DropPlanTypeByName delegates.
        /// </summary>
        public void DropPlanTypeByNameAsync(string tableName, bool conjunct, object userState) {
            if ((this.onBeginDropPlanTypeByNameDelegate == null)) {
                this.onBeginDropPlanTypeByNameDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDropPlanTypeByName);
            }
            if ((this.onEndDropPlanTypeByNameDelegate == null)) {
                this.onEndDropPlanTypeByNameDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDropPlanTypeByName);
            }
            if ((this.onDropPlanTypeByNameCompletedDelegate == null)) {
                this.onDropPlanTypeByNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDropPlanTypeByNameCompleted);
            }
            // tableName goes at index 0 and the conjunct flag at index 1.
            base.InvokeAsync(this.onBeginDropPlanTypeByNameDelegate, new object[] {
                        tableName,
                        conjunct}, this.onEndDropPlanTypeByNameDelegate, this.onDropPlanTypeByNameCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends a FlowNameCode together with an operCode string; the reply carries no data besides
        /// its status.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginModifyFlowDescription(K9PatrolManage.PatrolServices.FlowNameCode flowNameCode, string operCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginModifyFlowDescription(flowNameCode, operCode, callback, asyncState);
        }
        
        /// <summary>
        /// Has no out parameter, so the ErrorMsg is the whole result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndModifyFlowDescription(System.IAsyncResult result) {
            return base.Channel.EndModifyFlowDescription(result);
        }
        
        /// <summary>
        /// Index 0 must be a FlowNameCode and index 1 a string; either may be null.
        /// </summary>
        private System.IAsyncResult OnBeginModifyFlowDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            K9PatrolManage.PatrolServices.FlowNameCode flowNameCode = ((K9PatrolManage.PatrolServices.FlowNameCode)(inValues[0]));
            string operCode = ((string)(inValues[1]));
            return ((IPatrolService)(this)).BeginModifyFlowDescription(flowNameCode, operCode, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a one-element array with the ErrorMsg at index 0, unlike the two-element arrays
        /// above. ModifyFlowDescriptionCompletedEventArgs must therefore read index 0 for the
        /// status.
        /// </summary>
        private object[] OnEndModifyFlowDescription(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndModifyFlowDescription(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ModifyFlowDescriptionCompleted only when a handler is attached.
        /// </summary>
        private void OnModifyFlowDescriptionCompleted(object state) {
            if ((this.ModifyFlowDescriptionCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.ModifyFlowDescriptionCompleted(this, new ModifyFlowDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ModifyFlowDescriptionAsync(K9PatrolManage.PatrolServices.FlowNameCode flowNameCode, string operCode) {
            this.ModifyFlowDescriptionAsync(flowNameCode, operCode, null);
        }
        
        /// <summary>
        /// Creates the three ModifyFlowDescription delegates once per client.
        /// </summary>
        public void ModifyFlowDescriptionAsync(K9PatrolManage.PatrolServices.FlowNameCode flowNameCode, string operCode, object userState) {
            if ((this.onBeginModifyFlowDescriptionDelegate == null)) {
                this.onBeginModifyFlowDescriptionDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginModifyFlowDescription);
            }
            if ((this.onEndModifyFlowDescriptionDelegate == null)) {
                this.onEndModifyFlowDescriptionDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndModifyFlowDescription);
            }
            if ((this.onModifyFlowDescriptionCompletedDelegate == null)) {
                this.onModifyFlowDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnModifyFlowDescriptionCompleted);
            }
            // flowNameCode first and operCode second, matching OnBeginModifyFlowDescription.
            base.InvokeAsync(this.onBeginModifyFlowDescriptionDelegate, new object[] {
                        flowNameCode,
                        operCode}, this.onEndModifyFlowDescriptionDelegate, this.onModifyFlowDescriptionCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends one PatrolArea; as with ModifyFlowDescription, only a status comes back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginCreateAreaPlan(K9PatrolManage.PatrolServices.PatrolArea area, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAreaPlan(area, callback, asyncState);
        }
        
        /// <summary>
        /// Has no out values; the ErrorMsg is the entire reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndCreateAreaPlan(System.IAsyncResult result) {
            return base.Channel.EndCreateAreaPlan(result);
        }
        
        /// <summary>
        /// Casts the single argument at index 0 to PatrolArea.
        /// </summary>
        private System.IAsyncResult OnBeginCreateAreaPlan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            K9PatrolManage.PatrolServices.PatrolArea area = ((K9PatrolManage.PatrolServices.PatrolArea)(inValues[0]));
            return ((IPatrolService)(this)).BeginCreateAreaPlan(area, callback, asyncState);
        }
        
        /// <summary>
        /// The ErrorMsg sits alone at index 0, where CreateAreaPlanCompletedEventArgs has to read
        /// it.
        /// </summary>
        private object[] OnEndCreateAreaPlan(System.IAsyncResult result) {
            K9PatrolManage.PatrolServices.ErrorMsg retVal = ((IPatrolService)(this)).EndCreateAreaPlan(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateAreaPlanCompleted on the captured context when subscribed.
        /// </summary>
        private void OnCreateAreaPlanCompleted(object state) {
            if ((this.CreateAreaPlanCompleted != null)) {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateAreaPlanCompleted(this, new CreateAreaPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreateAreaPlanAsync(K9PatrolManage.PatrolServices.PatrolArea area) {
            this.CreateAreaPlanAsync(area, null);
        }
        
        /// <summary>
        /// Builds the CreateAreaPlan delegates on the first call and reuses them afterwards.
        /// </summary>
        public void CreateAreaPlanAsync(K9PatrolManage.PatrolServices.PatrolArea area, object userState) {
            if ((this.onBeginCreateAreaPlanDelegate == null)) {
                this.onBeginCreateAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginCreateAreaPlan);
            }
            if ((this.onEndCreateAreaPlanDelegate == null)) {
                this.onEndCreateAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndCreateAreaPlan);
            }
            if ((this.onCreateAreaPlanCompletedDelegate == null)) {
                this.onCreateAreaPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAreaPlanCompleted);
            }
            // A one-element array holding the area for OnBeginCreateAreaPlan.
            base.InvokeAsync(this.onBeginCreateAreaPlanDelegate, new object[] {
                        area}, this.onEndCreateAreaPlanDelegate, this.onCreateAreaPlanCompletedDelegate, userState);
        }
        /// <summary>
        /// Takes no request data; only the callback and state go to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetAreaPlanList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAreaPlanList(callback, asyncState);
        }
        
        /// <summary>
        /// The PatrolArea list returns through the out parameter, and the status as ErrorMsg.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        K9PatrolManage.PatrolServices.ErrorMsg IPatrolService.EndGetAreaPlanList(out System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolArea> areas, System.IAsyncResult result) {
            return base.Channel.EndGetAreaPlanList(out areas, result);
        }
        
        /// <summary>
        /// Reads nothing from inValues, so any array, even an empty one, works here; only callback
        /// and asyncState are forwarded.
        /// </summary>
        private System.IAsyncResult OnBeginGetAreaPlanList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IPatrolService)(this)).BeginGetAreaPlanList(callback, asyncState);
        }
    }
}
