// Stand-in for the GIS host's MapGISClientControl.MemberRuntime.MemberServiceClient: the WCF proxy
// of the member service (MemberService.svc), in the shape of the module's generated proxies, with
// only what the password screen uses: ChangeUserPassword (the reply is empty on success, else the
// text to show).
namespace MapGISClientControl.MemberRuntime {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MemberRuntime.IMemberService")]
    public interface IMemberService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMemberService/ChangeUserPassword", ReplyAction="http://tempuri.org/IMemberService/ChangeUserPasswordResponse")]
        System.IAsyncResult BeginChangeUserPassword(int userId, string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState);
        
        string EndChangeUserPassword(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ChangeUserPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ChangeUserPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MemberServiceClient : System.ServiceModel.ClientBase<IMemberService>, IMemberService {
        
        private System.ServiceModel.ClientBase<IMemberService>.BeginOperationDelegate onBeginChangeUserPasswordDelegate;
        
        private System.ServiceModel.ClientBase<IMemberService>.EndOperationDelegate onEndChangeUserPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeUserPasswordCompletedDelegate;
        
        public MemberServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ChangeUserPasswordCompletedEventArgs> ChangeUserPasswordCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IMemberService.BeginChangeUserPassword(int userId, string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeUserPassword(userId, oldPwd, newPwd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IMemberService.EndChangeUserPassword(System.IAsyncResult result) {
            return base.Channel.EndChangeUserPassword(result);
        }
        
        private System.IAsyncResult OnBeginChangeUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            string oldPwd = ((string)(inValues[1]));
            string newPwd = ((string)(inValues[2]));
            return ((IMemberService)(this)).BeginChangeUserPassword(userId, oldPwd, newPwd, callback, asyncState);
        }
        
        private object[] OnEndChangeUserPassword(System.IAsyncResult result) {
            string retVal = ((IMemberService)(this)).EndChangeUserPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangeUserPasswordCompleted(object state) {
            if ((this.ChangeUserPasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeUserPasswordCompleted(this, new ChangeUserPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeUserPasswordAsync(int userId, string oldPwd, string newPwd) {
            this.ChangeUserPasswordAsync(userId, oldPwd, newPwd, null);
        }
        
        /// <summary>
        /// ChangeUserPasswordCompleted is raised on the SynchronizationContext current at this call.
        /// </summary>
        public void ChangeUserPasswordAsync(int userId, string oldPwd, string newPwd, object userState) {
            if ((this.onBeginChangeUserPasswordDelegate == null)) {
                this.onBeginChangeUserPasswordDelegate = new BeginOperationDelegate(this.OnBeginChangeUserPassword);
            }
            if ((this.onEndChangeUserPasswordDelegate == null)) {
                this.onEndChangeUserPasswordDelegate = new EndOperationDelegate(this.OnEndChangeUserPassword);
            }
            if ((this.onChangeUserPasswordCompletedDelegate == null)) {
                this.onChangeUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeUserPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangeUserPasswordDelegate, new object[] {
                        userId,
                        oldPwd,
                        newPwd}, this.onEndChangeUserPasswordDelegate, this.onChangeUserPasswordCompletedDelegate, userState);
        }
        
        protected override IMemberService CreateChannel() {
            return new MemberServiceClientChannel(this);
        }
        
        private class MemberServiceClientChannel : ChannelBase<IMemberService>, IMemberService {
            
            public MemberServiceClientChannel(System.ServiceModel.ClientBase<IMemberService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginChangeUserPassword(int userId, string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = userId;
                _args[1] = oldPwd;
                _args[2] = newPwd;
                System.IAsyncResult _result = base.BeginInvoke("ChangeUserPassword", _args, callback, asyncState);
                return _result;
            }
            
            public string EndChangeUserPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("ChangeUserPassword", _args, result)));
                return _result;
            }
        }
    }
}
