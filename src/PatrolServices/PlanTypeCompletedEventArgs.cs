#pragma warning disable 1591

namespace K9PatrolManage.PatrolServices {
    /// <summary>
    /// Wraps the data returned from method `GetPatrolMetaTypes`.
    /// </summary>
    public class GetPatrolMetaTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Results are positional: [0] is the meta type list and [1] is the ErrorMsg status. The
        /// getters below depend on this order.
        /// </summary>
        private object[] results;
        
        internal GetPatrolMetaTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

		/// <summary>Gets the result value of the asynchronous operation.</summary>
		/// <exception cref="System.InvalidOperationException">
		///		<para>The asynchronous operation failed.</para>
		/// -or-
		/// <para>The asynchronous operation was canceled. </para>
		/// </exception>
		public K9PatrolManage.PatrolServices.ErrorMsg Result {
            get {
                // Throws if the call failed or was cancelled, so Result must be read inside a try
                // or after checking Error and Cancelled.
                this.RaiseExceptionIfNecessary();
                return ((K9PatrolManage.PatrolServices.ErrorMsg)(this.results[1]));
            }
        }
        
		/// <summary>Gets the result value of the asynchronous operation.</summary>
		/// <exception cref="System.InvalidOperationException">
		///		<para>The asynchronous operation failed.</para>
		/// -or-
		/// <para>The asynchronous operation was canceled. </para>
		/// </exception>
		public System.Collections.Generic.List<K9PatrolManage.PatrolServices.K9PatrolMetaType> K9MetaTypes {
            get {
                this.RaiseExceptionIfNecessary();
                // Performs the same check as Result. Its callers read the list only after
                // the status is Success.
                return ((System.Collections.Generic.List<K9PatrolManage.PatrolServices.K9PatrolMetaType>)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Wraps the data returned from method `DropPlanTypeByName`.
    /// </summary>
    public class DropPlanTypeByNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Results are positional: [0] is the dropped flag and [1] is the ErrorMsg status.
        /// </summary>
        private object[] results;
        
        internal DropPlanTypeByNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

		/// <summary>Gets the result value of the asynchronous operation.</summary>
		/// <exception cref="System.InvalidOperationException">
		///		<para>The asynchronous operation failed.</para>
		/// -or-
		/// <para>The asynchronous operation was canceled. </para>
		/// </exception>
		public K9PatrolManage.PatrolServices.ErrorMsg Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((K9PatrolManage.PatrolServices.ErrorMsg)(this.results[1]));
            }
        }
        
		/// <summary>Gets the result value of the asynchronous operation.</summary>
		/// <exception cref="System.InvalidOperationException">
		///		<para>The asynchronous operation failed.</para>
		/// -or-
		/// <para>The asynchronous operation was canceled. </para>
		/// </exception>
		public bool IsDroped {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes to bool, so results[0] must hold a boxed bool or the cast throws
                // InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
