/*
 * Wraps the patrol service's Begin/End channel calls for area plans, abnormities, patrol-man
 * statistics, trace deletion, patrol-man creation and photo upload in ClientBase's event-based
 * async pattern. The operations follow one chain. A public XxxAsync method lazily creates three
 * delegates, packs its arguments into an object array and hands everything to InvokeAsync. The
 * OnBegin delegate unpacks that array and calls the explicit Begin implementation, which forwards
 * to the channel. The OnEnd delegate calls End and packs out values plus the ErrorMsg into a new
 * array. The completion callback wraps that array in typed event args and raises the matching
 * Completed event.
 */
namespace K9PatrolManage.PatrolServices
{
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService
    {
        /// <summary>
        /// Runs as the end delegate for GetAreaPlanList once the channel call finishes; its
        /// returned array becomes e.Results in OnGetAreaPlanListCompleted.
        /// </summary>
        private object[] OnEndGetAreaPlanList(System.IAsyncResult result)
        {
            // GetDefaultValueForInitialization yields default(T), here null; it only gives the
            // local a definite value before it is passed as an out argument.
            System.Collections.Generic.List<PatrolArea> areas = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolArea>>();
            // Calling through the interface cast reaches the explicit implementation; an exception
            // thrown here is caught by ClientBase and delivered to the handler as e.Error instead
            // of escaping.
            ErrorMsg res = ((IPatrolService)(this)).EndGetAreaPlanList(out areas, result);
            // The order of this array, list first and ErrorMsg second, is what
            // GetAreaPlanListCompletedEventArgs reads by position, so both must change together.
            return new object[] {
                    areas,
                    res};
        }
        /// <summary>
        /// Invoked by ClientBase through the captured synchronization context, so a UI subscriber
        /// is called back on the thread that started the request.
        /// </summary>
        private void OnGetAreaPlanListCompleted(object state)
        {
            // With no subscriber the results are simply dropped; the request still ran on the
            // server.
            if ((this.GetAreaPlanListCompleted != null))
            {
                // The state object is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase, which carries results, error, cancellation flag and the caller's
                // userState.
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                // Error and Cancelled are passed through unchanged, so a handler must check them
                // before reading the typed result properties.
                this.GetAreaPlanListCompleted(this, new GetAreaPlanListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null userState; callers who need to tell overlapping
        /// requests apart should use the other overload.
        /// </summary>
        public void GetAreaPlanListAsync()
        {
            this.GetAreaPlanListAsync(null);
        }
        /// <summary>
        /// GetAreaPlanList takes no arguments, so the inValues array passed to InvokeAsync below is
        /// null.
        /// </summary>
        public void GetAreaPlanListAsync(object userState)
        {
            // The three delegate fields are created on first use and then reused for every later
            // call on this client instance.
            if ((this.onBeginGetAreaPlanListDelegate == null))
            {
                this.onBeginGetAreaPlanListDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetAreaPlanList);
            }
            if ((this.onEndGetAreaPlanListDelegate == null))
            {
                this.onEndGetAreaPlanListDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetAreaPlanList);
            }
            if ((this.onGetAreaPlanListCompletedDelegate == null))
            {
                this.onGetAreaPlanListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAreaPlanListCompleted);
            }
            // InvokeAsync returns at once; the begin delegate runs now, the end delegate runs when
            // the channel completes, and the completion callback is posted afterwards.
            base.InvokeAsync(this.onBeginGetAreaPlanListDelegate, null, this.onEndGetAreaPlanListDelegate, this.onGetAreaPlanListCompletedDelegate, userState);
        }
        /// <summary>
        /// EditorBrowsable Advanced hides this explicit member from IntelliSense so callers prefer
        /// the event-based AssignAreaPlanAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginAssignAreaPlan(System.Collections.Generic.List<PatrolArea> areas, System.AsyncCallback callback, object asyncState)
        {
            // Forwards straight to the channel proxy; no validation of the list happens on the
            // client side.
            return base.Channel.BeginAssignAreaPlan(areas, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndAssignAreaPlan(System.IAsyncResult result)
        {
            return base.Channel.EndAssignAreaPlan(result);
        }
        /// <summary>
        /// inValues is the array built in AssignAreaPlanAsync; index 0 must hold a
        /// List&lt;PatrolArea&gt; or the cast throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAssignAreaPlan(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // A null list passes through this cast unchanged and is sent to the channel as null.
            System.Collections.Generic.List<PatrolArea> areas = ((System.Collections.Generic.List<PatrolArea>)(inValues[0]));
            return ((IPatrolService)(this)).BeginAssignAreaPlan(areas, callback, asyncState);
        }
        /// <summary>
        /// Operations without out parameters return a one-element array holding only the ErrorMsg.
        /// </summary>
        private object[] OnEndAssignAreaPlan(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndAssignAreaPlan(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises AssignAreaPlanCompleted on the captured context; skipped entirely when nobody
        /// subscribed.
        /// </summary>
        private void OnAssignAreaPlanCompleted(object state)
        {
            if ((this.AssignAreaPlanCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignAreaPlanCompleted(this, new AssignAreaPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void AssignAreaPlanAsync(System.Collections.Generic.List<PatrolArea> areas)
        {
            this.AssignAreaPlanAsync(areas, null);
        }
        /// <summary>
        /// Registers the area-plan assignment begin, end and completion delegates once, then starts
        /// the call.
        /// </summary>
        public void AssignAreaPlanAsync(System.Collections.Generic.List<PatrolArea> areas, object userState)
        {
            if ((this.onBeginAssignAreaPlanDelegate == null))
            {
                this.onBeginAssignAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginAssignAreaPlan);
            }
            if ((this.onEndAssignAreaPlanDelegate == null))
            {
                this.onEndAssignAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndAssignAreaPlan);
            }
            if ((this.onAssignAreaPlanCompletedDelegate == null))
            {
                this.onAssignAreaPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignAreaPlanCompleted);
            }
            // The list reference itself is boxed into the array, so changes a caller makes to it
            // before the begin delegate runs are seen by the request.
            base.InvokeAsync(this.onBeginAssignAreaPlanDelegate, new object[] {
                        areas}, this.onEndAssignAreaPlanDelegate, this.onAssignAreaPlanCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit implementation kept out of IntelliSense; the public entry point is
        /// UpdateAreaPlanAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginUpdateAreaPlan(PatrolArea area, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateAreaPlan(area, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndUpdateAreaPlan(System.IAsyncResult result)
        {
            return base.Channel.EndUpdateAreaPlan(result);
        }
        /// <summary>
        /// Unpacks the single PatrolArea that UpdateAreaPlanAsync placed at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateAreaPlan(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            PatrolArea area = ((PatrolArea)(inValues[0]));
            return ((IPatrolService)(this)).BeginUpdateAreaPlan(area, callback, asyncState);
        }
        /// <summary>
        /// Wraps the ErrorMsg from EndUpdateAreaPlan as the sole element of the result array.
        /// </summary>
        private object[] OnEndUpdateAreaPlan(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndUpdateAreaPlan(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// UpdateAreaPlanCompletedEventArgs receives the raw result array and reads the ErrorMsg
        /// from it.
        /// </summary>
        private void OnUpdateAreaPlanCompleted(object state)
        {
            if ((this.UpdateAreaPlanCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAreaPlanCompleted(this, new UpdateAreaPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void UpdateAreaPlanAsync(PatrolArea area)
        {
            this.UpdateAreaPlanAsync(area, null);
        }
        /// <summary>
        /// Sends one PatrolArea for update, in contrast to AssignAreaPlan which sends a list.
        /// </summary>
        public void UpdateAreaPlanAsync(PatrolArea area, object userState)
        {
            if ((this.onBeginUpdateAreaPlanDelegate == null))
            {
                this.onBeginUpdateAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginUpdateAreaPlan);
            }
            if ((this.onEndUpdateAreaPlanDelegate == null))
            {
                this.onEndUpdateAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndUpdateAreaPlan);
            }
            if ((this.onUpdateAreaPlanCompletedDelegate == null))
            {
                this.onUpdateAreaPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAreaPlanCompleted);
            }
            // The array holds one element because OnBeginUpdateAreaPlan reads only index 0.
            base.InvokeAsync(this.onBeginUpdateAreaPlanDelegate, new object[] {
                        area}, this.onEndUpdateAreaPlanDelegate, this.onUpdateAreaPlanCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the list of area IDs to the channel unchanged; an empty list is sent as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginDeleteAreaPlan(System.Collections.Generic.List<int> areaIDs, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteAreaPlan(areaIDs, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndDeleteAreaPlan(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteAreaPlan(result);
        }
        /// <summary>
        /// Casts index 0 back to List&lt;int&gt;; the element type must match exactly because
        /// generic lists are not covariant.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAreaPlan(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<int> areaIDs = ((System.Collections.Generic.List<int>)(inValues[0]));
            return ((IPatrolService)(this)).BeginDeleteAreaPlan(areaIDs, callback, asyncState);
        }
        /// <summary>
        /// Result array carries just the ErrorMsg returned by EndDeleteAreaPlan.
        /// </summary>
        private object[] OnEndDeleteAreaPlan(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndDeleteAreaPlan(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises DeleteAreaPlanCompleted with the results, error, cancellation flag and userState
        /// copied from ClientBase's args.
        /// </summary>
        private void OnDeleteAreaPlanCompleted(object state)
        {
            if ((this.DeleteAreaPlanCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAreaPlanCompleted(this, new DeleteAreaPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DeleteAreaPlanAsync(System.Collections.Generic.List<int> areaIDs)
        {
            this.DeleteAreaPlanAsync(areaIDs, null);
        }
        /// <summary>
        /// Deletes several area plans in one request by passing their IDs as a list.
        /// </summary>
        public void DeleteAreaPlanAsync(System.Collections.Generic.List<int> areaIDs, object userState)
        {
            if ((this.onBeginDeleteAreaPlanDelegate == null))
            {
                this.onBeginDeleteAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDeleteAreaPlan);
            }
            if ((this.onEndDeleteAreaPlanDelegate == null))
            {
                this.onEndDeleteAreaPlanDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDeleteAreaPlan);
            }
            if ((this.onDeleteAreaPlanCompletedDelegate == null))
            {
                this.onDeleteAreaPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAreaPlanCompleted);
            }
            // The ID list is wrapped as the single in-value consumed by OnBeginDeleteAreaPlan.
            base.InvokeAsync(this.onBeginDeleteAreaPlanDelegate, new object[] {
                        areaIDs}, this.onEndDeleteAreaPlanDelegate, this.onDeleteAreaPlanCompletedDelegate, userState);
        }
        /// <summary>
        /// Two inputs, a type string and an end time, go to the channel together with the callback
        /// and async state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetAbnormities(string abType, System.DateTime endTime, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAbnormities(abType, endTime, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetAbnormities(out System.Collections.Generic.List<PatrolAbnormity> abnormities, System.IAsyncResult result)
        {
            return base.Channel.EndGetAbnormities(out abnormities, result);
        }
        /// <summary>
        /// Unpacks two values by position: index 0 is the type string, index 1 the end time,
        /// matching the order built in GetAbnormitiesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAbnormities(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string abType = ((string)(inValues[0]));
            // The DateTime was boxed when the array was built; unboxing needs the exact type, so a
            // DateTimeOffset placed here would throw InvalidCastException.
            System.DateTime endTime = ((System.DateTime)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetAbnormities(abType, endTime, callback, asyncState);
        }
        /// <summary>
        /// Collects the out list and the ErrorMsg once the abnormity query finishes.
        /// </summary>
        private object[] OnEndGetAbnormities(System.IAsyncResult result)
        {
            // Starts as null only to satisfy the out-argument rule; the real value comes from
            // EndGetAbnormities.
            System.Collections.Generic.List<PatrolAbnormity> abnormities = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolAbnormity>>();
            ErrorMsg res = ((IPatrolService)(this)).EndGetAbnormities(out abnormities, result);
            return new object[] {
                    abnormities,
                    res};
        }
        /// <summary>
        /// Passes the two-element result array to GetAbnormitiesCompletedEventArgs, which reads the
        /// list and the ErrorMsg from it.
        /// </summary>
        private void OnGetAbnormitiesCompleted(object state)
        {
            if ((this.GetAbnormitiesCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAbnormitiesCompleted(this, new GetAbnormitiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetAbnormitiesAsync(string abType, System.DateTime endTime)
        {
            this.GetAbnormitiesAsync(abType, endTime, null);
        }
        /// <summary>
        /// Queries abnormities by type string and end time through the shared begin, end and
        /// completion delegates.
        /// </summary>
        public void GetAbnormitiesAsync(string abType, System.DateTime endTime, object userState)
        {
            if ((this.onBeginGetAbnormitiesDelegate == null))
            {
                this.onBeginGetAbnormitiesDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetAbnormities);
            }
            if ((this.onEndGetAbnormitiesDelegate == null))
            {
                this.onEndGetAbnormitiesDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetAbnormities);
            }
            if ((this.onGetAbnormitiesCompletedDelegate == null))
            {
                this.onGetAbnormitiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAbnormitiesCompleted);
            }
            // Swapping abType and endTime here would break the casts in OnBeginGetAbnormities,
            // since that method reads them by index.
            base.InvokeAsync(this.onBeginGetAbnormitiesDelegate, new object[] {
                        abType,
                        endTime}, this.onEndGetAbnormitiesDelegate, this.onGetAbnormitiesCompletedDelegate, userState);
        }
        /// <summary>
        /// The single int ID is forwarded to the channel with no client-side range check.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginDeleteAbnormity(int abID, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteAbnormity(abID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndDeleteAbnormity(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteAbnormity(result);
        }
        /// <summary>
        /// Unpacks the boxed ID that DeleteAbnormityAsync stored at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAbnormity(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Unboxing to int needs a boxed int; a boxed long or short at this index would throw
            // InvalidCastException.
            int abID = ((int)(inValues[0]));
            return ((IPatrolService)(this)).BeginDeleteAbnormity(abID, callback, asyncState);
        }
        /// <summary>
        /// Returns a one-element array with the ErrorMsg from EndDeleteAbnormity.
        /// </summary>
        private object[] OnEndDeleteAbnormity(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndDeleteAbnormity(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises DeleteAbnormityCompleted only when a handler is attached.
        /// </summary>
        private void OnDeleteAbnormityCompleted(object state)
        {
            if ((this.DeleteAbnormityCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAbnormityCompleted(this, new DeleteAbnormityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DeleteAbnormityAsync(int abID)
        {
            this.DeleteAbnormityAsync(abID, null);
        }
        /// <summary>
        /// Deletes a single abnormity by ID; for several IDs, start one call each.
        /// </summary>
        public void DeleteAbnormityAsync(int abID, object userState)
        {
            if ((this.onBeginDeleteAbnormityDelegate == null))
            {
                this.onBeginDeleteAbnormityDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginDeleteAbnormity);
            }
            if ((this.onEndDeleteAbnormityDelegate == null))
            {
                this.onEndDeleteAbnormityDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndDeleteAbnormity);
            }
            if ((this.onDeleteAbnormityCompletedDelegate == null))
            {
                this.onDeleteAbnormityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAbnormityCompleted);
            }
            // The int is boxed into the in-values array here and unboxed again in
            // OnBeginDeleteAbnormity.
            base.InvokeAsync(this.onBeginDeleteAbnormityDelegate, new object[] {
                        abID}, this.onEndDeleteAbnormityDelegate, this.onDeleteAbnormityCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends a whole PatrolAbnormity object to the channel rather than an ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginManageAbnormity(PatrolAbnormity abnormity, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginManageAbnormity(abnormity, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndManageAbnormity(System.IAsyncResult result)
        {
            return base.Channel.EndManageAbnormity(result);
        }
        /// <summary>
        /// Unpacks the PatrolAbnormity from index 0 of the in-values array.
        /// </summary>
        private System.IAsyncResult OnBeginManageAbnormity(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            PatrolAbnormity abnormity = ((PatrolAbnormity)(inValues[0]));
            return ((IPatrolService)(this)).BeginManageAbnormity(abnormity, callback, asyncState);
        }
        /// <summary>
        /// Returns the ErrorMsg from EndManageAbnormity as a one-element array.
        /// </summary>
        private object[] OnEndManageAbnormity(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndManageAbnormity(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises ManageAbnormityCompleted on the captured context when subscribed.
        /// </summary>
        private void OnManageAbnormityCompleted(object state)
        {
            if ((this.ManageAbnormityCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.ManageAbnormityCompleted(this, new ManageAbnormityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void ManageAbnormityAsync(PatrolAbnormity abnormity)
        {
            this.ManageAbnormityAsync(abnormity, null);
        }
        /// <summary>
        /// Follows the same lazy delegate setup as the other operations, then starts the
        /// manage-abnormity request.
        /// </summary>
        public void ManageAbnormityAsync(PatrolAbnormity abnormity, object userState)
        {
            if ((this.onBeginManageAbnormityDelegate == null))
            {
                this.onBeginManageAbnormityDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginManageAbnormity);
            }
            if ((this.onEndManageAbnormityDelegate == null))
            {
                this.onEndManageAbnormityDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndManageAbnormity);
            }
            if ((this.onManageAbnormityCompletedDelegate == null))
            {
                this.onManageAbnormityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnManageAbnormityCompleted);
            }
            // One in-value, matching the single read in OnBeginManageAbnormity.
            base.InvokeAsync(this.onBeginManageAbnormityDelegate, new object[] {
                        abnormity}, this.onEndManageAbnormityDelegate, this.onManageAbnormityCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the start and end of the period; the client does not check that start precedes
        /// end.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginGetPatrolManStatistics(System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPatrolManStatistics(start, end, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndGetPatrolManStatistics(out System.Collections.Generic.List<PatrolManStatistics> statistics, System.IAsyncResult result)
        {
            return base.Channel.EndGetPatrolManStatistics(out statistics, result);
        }
        /// <summary>
        /// Index 0 is the start time and index 1 the end time, in the order
        /// GetPatrolManStatisticsAsync builds them.
        /// </summary>
        private System.IAsyncResult OnBeginGetPatrolManStatistics(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Both values are unboxed from the array, so each must have been stored as a DateTime.
            System.DateTime start = ((System.DateTime)(inValues[0]));
            System.DateTime end = ((System.DateTime)(inValues[1]));
            return ((IPatrolService)(this)).BeginGetPatrolManStatistics(start, end, callback, asyncState);
        }
        /// <summary>
        /// Pairs the out statistics list with the ErrorMsg in the result array, list first.
        /// </summary>
        private object[] OnEndGetPatrolManStatistics(System.IAsyncResult result)
        {
            // Set to default(T) only so the local can be passed as an out argument.
            System.Collections.Generic.List<PatrolManStatistics> statistics = base.GetDefaultValueForInitialization<System.Collections.Generic.List<PatrolManStatistics>>();
            ErrorMsg res = ((IPatrolService)(this)).EndGetPatrolManStatistics(out statistics, result);
            return new object[] {
                    statistics,
                    res};
        }
        /// <summary>
        /// GetPatrolManStatisticsCompletedEventArgs receives the two-element array, so its
        /// positional reads must match the order built in OnEndGetPatrolManStatistics.
        /// </summary>
        private void OnGetPatrolManStatisticsCompleted(object state)
        {
            if ((this.GetPatrolManStatisticsCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPatrolManStatisticsCompleted(this, new GetPatrolManStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetPatrolManStatisticsAsync(System.DateTime start, System.DateTime end)
        {
            this.GetPatrolManStatisticsAsync(start, end, null);
        }
        /// <summary>
        /// Requests per-patrol-man statistics for a time range through the cached begin, end and
        /// completion delegates.
        /// </summary>
        public void GetPatrolManStatisticsAsync(System.DateTime start, System.DateTime end, object userState)
        {
            if ((this.onBeginGetPatrolManStatisticsDelegate == null))
            {
                this.onBeginGetPatrolManStatisticsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginGetPatrolManStatistics);
            }
            if ((this.onEndGetPatrolManStatisticsDelegate == null))
            {
                this.onEndGetPatrolManStatisticsDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndGetPatrolManStatistics);
            }
            if ((this.onGetPatrolManStatisticsCompletedDelegate == null))
            {
                this.onGetPatrolManStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPatrolManStatisticsCompleted);
            }
            // Because start and end share a type, swapping them here would compile and run but
            // query a reversed range.
            base.InvokeAsync(this.onBeginGetPatrolManStatisticsDelegate, new object[] {
                        start,
                        end}, this.onEndGetPatrolManStatisticsDelegate, this.onGetPatrolManStatisticsCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends a patroller ID together with a list of trace points to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginCommitTraceDelete(int patrolerID, System.Collections.Generic.List<TracePoint> points, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCommitTraceDelete(patrolerID, points, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndCommitTraceDelete(System.IAsyncResult result)
        {
            return base.Channel.EndCommitTraceDelete(result);
        }
        /// <summary>
        /// Unpacks two differently typed values: a boxed int at index 0 and a
        /// List&lt;TracePoint&gt; at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginCommitTraceDelete(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int patrolerID = ((int)(inValues[0]));
            // A null list passes this cast and reaches the channel as null.
            System.Collections.Generic.List<TracePoint> points = ((System.Collections.Generic.List<TracePoint>)(inValues[1]));
            return ((IPatrolService)(this)).BeginCommitTraceDelete(patrolerID, points, callback, asyncState);
        }
        /// <summary>
        /// Returns the ErrorMsg from EndCommitTraceDelete as the only result element.
        /// </summary>
        private object[] OnEndCommitTraceDelete(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndCommitTraceDelete(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises CommitTraceDeleteCompleted when subscribed; otherwise the outcome is discarded.
        /// </summary>
        private void OnCommitTraceDeleteCompleted(object state)
        {
            if ((this.CommitTraceDeleteCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.CommitTraceDeleteCompleted(this, new CommitTraceDeleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void CommitTraceDeleteAsync(int patrolerID, System.Collections.Generic.List<TracePoint> points)
        {
            this.CommitTraceDeleteAsync(patrolerID, points, null);
        }
        /// <summary>
        /// Commits the removal of trace points for one patroller in a single request.
        /// </summary>
        public void CommitTraceDeleteAsync(int patrolerID, System.Collections.Generic.List<TracePoint> points, object userState)
        {
            if ((this.onBeginCommitTraceDeleteDelegate == null))
            {
                this.onBeginCommitTraceDeleteDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginCommitTraceDelete);
            }
            if ((this.onEndCommitTraceDeleteDelegate == null))
            {
                this.onEndCommitTraceDeleteDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndCommitTraceDelete);
            }
            if ((this.onCommitTraceDeleteCompletedDelegate == null))
            {
                this.onCommitTraceDeleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommitTraceDeleteCompleted);
            }
            // The ID goes first and the point list second, as OnBeginCommitTraceDelete expects.
            base.InvokeAsync(this.onBeginCommitTraceDeleteDelegate, new object[] {
                        patrolerID,
                        points}, this.onEndCommitTraceDeleteDelegate, this.onCommitTraceDeleteCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the patrol-man model, login name, password and department ID to the channel in
        /// one call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginAddPatrolMen(PatrolMenMod pmen, string ploginname, string ppwd, int deptid, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddPatrolMen(pmen, ploginname, ppwd, deptid, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndAddPatrolMen(System.IAsyncResult result)
        {
            return base.Channel.EndAddPatrolMen(result);
        }
        /// <summary>
        /// Unpacks four in-values by position; their order must match the array built in
        /// AddPatrolMenAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddPatrolMen(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            PatrolMenMod pmen = ((PatrolMenMod)(inValues[0]));
            string ploginname = ((string)(inValues[1]));
            string ppwd = ((string)(inValues[2]));
            // The department ID is unboxed, so it must be stored as a boxed int.
            int deptid = ((int)(inValues[3]));
            return ((IPatrolService)(this)).BeginAddPatrolMen(pmen, ploginname, ppwd, deptid, callback, asyncState);
        }
        /// <summary>
        /// Returns the ErrorMsg from EndAddPatrolMen as a one-element array.
        /// </summary>
        private object[] OnEndAddPatrolMen(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndAddPatrolMen(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises AddPatrolMenCompleted with the result array and any error or cancellation state.
        /// </summary>
        private void OnAddPatrolMenCompleted(object state)
        {
            if ((this.AddPatrolMenCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddPatrolMenCompleted(this, new AddPatrolMenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void AddPatrolMenAsync(PatrolMenMod pmen, string ploginname, string ppwd, int deptid)
        {
            this.AddPatrolMenAsync(pmen, ploginname, ppwd, deptid, null);
        }
        /// <summary>
        /// Registers the add-patrol-man delegates on first use, then starts the request.
        /// </summary>
        public void AddPatrolMenAsync(PatrolMenMod pmen, string ploginname, string ppwd, int deptid, object userState)
        {
            if ((this.onBeginAddPatrolMenDelegate == null))
            {
                this.onBeginAddPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.BeginOperationDelegate(this.OnBeginAddPatrolMen);
            }
            if ((this.onEndAddPatrolMenDelegate == null))
            {
                this.onEndAddPatrolMenDelegate = new System.ServiceModel.ClientBase<IPatrolService>.EndOperationDelegate(this.OnEndAddPatrolMen);
            }
            if ((this.onAddPatrolMenCompletedDelegate == null))
            {
                this.onAddPatrolMenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddPatrolMenCompleted);
            }
            // The two string arguments sit at indexes 1 and 2, so swapping them would compile but
            // send the wrong values.
            base.InvokeAsync(this.onBeginAddPatrolMenDelegate, new object[] {
                        pmen,
                        ploginname,
                        ppwd,
                        deptid}, this.onEndAddPatrolMenDelegate, this.onAddPatrolMenCompletedDelegate, userState);
        }
        /// <summary>
        /// Passes two strings, the login name first and the guid second, to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IPatrolService.BeginUploadPatrolManPhoto(string userlogname, string userguid, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUploadPatrolManPhoto(userlogname, userguid, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ErrorMsg IPatrolService.EndUploadPatrolManPhoto(System.IAsyncResult result)
        {
            return base.Channel.EndUploadPatrolManPhoto(result);
        }
        /// <summary>
        /// Reads the login name from index 0 and the guid from index 1; both are plain string
        /// casts, so a null value passes through.
        /// </summary>
        private System.IAsyncResult OnBeginUploadPatrolManPhoto(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string userlogname = ((string)(inValues[0]));
            string userguid = ((string)(inValues[1]));
            return ((IPatrolService)(this)).BeginUploadPatrolManPhoto(userlogname, userguid, callback, asyncState);
        }
        /// <summary>
        /// Returns the ErrorMsg from EndUploadPatrolManPhoto as the only result element.
        /// </summary>
        private object[] OnEndUploadPatrolManPhoto(System.IAsyncResult result)
        {
            ErrorMsg res = ((IPatrolService)(this)).EndUploadPatrolManPhoto(result);
            return new object[] {
                    res};
        }
        /// <summary>
        /// Raises UploadPatrolManPhotoCompleted when a handler is attached.
        /// </summary>
        private void OnUploadPatrolManPhotoCompleted(object state)
        {
            if ((this.UploadPatrolManPhotoCompleted != null))
            {
                System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPatrolService>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadPatrolManPhotoCompleted(this, new UploadPatrolManPhotoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState through the three-argument overload, which starts the upload
        /// request.
        /// </summary>
        public void UploadPatrolManPhotoAsync(string userlogname, string userguid)
        {
            this.UploadPatrolManPhotoAsync(userlogname, userguid, null);
        }
    }
}
