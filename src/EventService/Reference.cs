namespace K9PatrolManage.EventService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DoneEvent", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService")]
    public partial class DoneEvent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CaseNameField;
        
        private string CaseNoField;
        
        private string CaseStateField;
        
        private string CaseTypeField;
        
        private string EventPositionField;
        
        private string NextNodeNameField;
        
        private string NowDingField;
        
        private string PreManField;
        
        private string SentToField;
        
        private string UnderDateField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseName {
            get {
                return this.CaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNameField, value) != true)) {
                    this.CaseNameField = value;
                    this.RaisePropertyChanged("CaseName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNo {
            get {
                return this.CaseNoField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNoField, value) != true)) {
                    this.CaseNoField = value;
                    this.RaisePropertyChanged("CaseNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseState {
            get {
                return this.CaseStateField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStateField, value) != true)) {
                    this.CaseStateField = value;
                    this.RaisePropertyChanged("CaseState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseType {
            get {
                return this.CaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseTypeField, value) != true)) {
                    this.CaseTypeField = value;
                    this.RaisePropertyChanged("CaseType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventPosition {
            get {
                return this.EventPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.EventPositionField, value) != true)) {
                    this.EventPositionField = value;
                    this.RaisePropertyChanged("EventPosition");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NextNodeName {
            get {
                return this.NextNodeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.NextNodeNameField, value) != true)) {
                    this.NextNodeNameField = value;
                    this.RaisePropertyChanged("NextNodeName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NowDing {
            get {
                return this.NowDingField;
            }
            set {
                if ((object.ReferenceEquals(this.NowDingField, value) != true)) {
                    this.NowDingField = value;
                    this.RaisePropertyChanged("NowDing");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreMan {
            get {
                return this.PreManField;
            }
            set {
                if ((object.ReferenceEquals(this.PreManField, value) != true)) {
                    this.PreManField = value;
                    this.RaisePropertyChanged("PreMan");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentTo {
            get {
                return this.SentToField;
            }
            set {
                if ((object.ReferenceEquals(this.SentToField, value) != true)) {
                    this.SentToField = value;
                    this.RaisePropertyChanged("SentTo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UnderDate {
            get {
                return this.UnderDateField;
            }
            set {
                if ((object.ReferenceEquals(this.UnderDateField, value) != true)) {
                    this.UnderDateField = value;
                    this.RaisePropertyChanged("UnderDate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Detail", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService")]
    public partial class Detail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CASENOField;
        
        private string CourseField;
        
        private string EVENT_DETAILField;
        
        private string EVENT_POSITIONField;
        
        private string EVENT_ROADField;
        
        private System.DateTime HAPPENTIMEField;
        
        private System.Collections.Generic.List<string> ImagesField;
        
        private string REPORT_NAMEField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CASENO {
            get {
                return this.CASENOField;
            }
            set {
                if ((object.ReferenceEquals(this.CASENOField, value) != true)) {
                    this.CASENOField = value;
                    this.RaisePropertyChanged("CASENO");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Course {
            get {
                return this.CourseField;
            }
            set {
                if ((object.ReferenceEquals(this.CourseField, value) != true)) {
                    this.CourseField = value;
                    this.RaisePropertyChanged("Course");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EVENT_DETAIL {
            get {
                return this.EVENT_DETAILField;
            }
            set {
                if ((object.ReferenceEquals(this.EVENT_DETAILField, value) != true)) {
                    this.EVENT_DETAILField = value;
                    this.RaisePropertyChanged("EVENT_DETAIL");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EVENT_POSITION {
            get {
                return this.EVENT_POSITIONField;
            }
            set {
                if ((object.ReferenceEquals(this.EVENT_POSITIONField, value) != true)) {
                    this.EVENT_POSITIONField = value;
                    this.RaisePropertyChanged("EVENT_POSITION");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EVENT_ROAD {
            get {
                return this.EVENT_ROADField;
            }
            set {
                if ((object.ReferenceEquals(this.EVENT_ROADField, value) != true)) {
                    this.EVENT_ROADField = value;
                    this.RaisePropertyChanged("EVENT_ROAD");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HAPPENTIME {
            get {
                return this.HAPPENTIMEField;
            }
            set {
                if ((this.HAPPENTIMEField.Equals(value) != true)) {
                    this.HAPPENTIMEField = value;
                    this.RaisePropertyChanged("HAPPENTIME");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesField, value) != true)) {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string REPORT_NAME {
            get {
                return this.REPORT_NAMEField;
            }
            set {
                if ((object.ReferenceEquals(this.REPORT_NAMEField, value) != true)) {
                    this.REPORT_NAMEField = value;
                    this.RaisePropertyChanged("REPORT_NAME");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseInfo", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService")]
    public partial class CaseInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CaseNameField;
        
        private string ContentField;
        
        private int FlowIDField;
        
        private System.Collections.Generic.Dictionary<string, byte[]> MediasField;
        
        private string RoadNameField;
        
        private int UserIDField;
        
        private string UserNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseName {
            get {
                return this.CaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNameField, value) != true)) {
                    this.CaseNameField = value;
                    this.RaisePropertyChanged("CaseName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentField, value) != true)) {
                    this.ContentField = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int FlowID {
            get {
                return this.FlowIDField;
            }
            set {
                if ((this.FlowIDField.Equals(value) != true)) {
                    this.FlowIDField = value;
                    this.RaisePropertyChanged("FlowID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, byte[]> Medias {
            get {
                return this.MediasField;
            }
            set {
                if ((object.ReferenceEquals(this.MediasField, value) != true)) {
                    this.MediasField = value;
                    this.RaisePropertyChanged("Medias");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadName {
            get {
                return this.RoadNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadNameField, value) != true)) {
                    this.RoadNameField = value;
                    this.RaisePropertyChanged("RoadName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StepHandoverInfo", Namespace="http://schemas.datacontract.org/2004/07/MapgisEgov.WorkFlowDotNet")]
    public partial class StepHandoverInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<int, string> ActiveIdsField;
        
        private System.Collections.Generic.Dictionary<HandoverDirection, string> HandoverDirectionsField;
        
        private StepInfo InfoField;
        
        private MapGISClientControl.MemberRuntime.TreeNodeSerializable UserTreeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> ActiveIds {
            get {
                return this.ActiveIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveIdsField, value) != true)) {
                    this.ActiveIdsField = value;
                    this.RaisePropertyChanged("ActiveIds");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<HandoverDirection, string> HandoverDirections {
            get {
                return this.HandoverDirectionsField;
            }
            set {
                if ((object.ReferenceEquals(this.HandoverDirectionsField, value) != true)) {
                    this.HandoverDirectionsField = value;
                    this.RaisePropertyChanged("HandoverDirections");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StepInfo Info {
            get {
                return this.InfoField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoField, value) != true)) {
                    this.InfoField = value;
                    this.RaisePropertyChanged("Info");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MapGISClientControl.MemberRuntime.TreeNodeSerializable UserTree {
            get {
                return this.UserTreeField;
            }
            set {
                if ((object.ReferenceEquals(this.UserTreeField, value) != true)) {
                    this.UserTreeField = value;
                    this.RaisePropertyChanged("UserTree");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StepInfo", Namespace="http://schemas.datacontract.org/2004/07/MapgisEgov.WorkFlowDotNet")]
    public partial class StepInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ActivityNameField;
        
        private string CaseNameField;
        
        private string CaseNoField;
        
        private string FlowNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityName {
            get {
                return this.ActivityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityNameField, value) != true)) {
                    this.ActivityNameField = value;
                    this.RaisePropertyChanged("ActivityName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseName {
            get {
                return this.CaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNameField, value) != true)) {
                    this.CaseNameField = value;
                    this.RaisePropertyChanged("CaseName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNo {
            get {
                return this.CaseNoField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNoField, value) != true)) {
                    this.CaseNoField = value;
                    this.RaisePropertyChanged("CaseNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FlowName {
            get {
                return this.FlowNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FlowNameField, value) != true)) {
                    this.FlowNameField = value;
                    this.RaisePropertyChanged("FlowName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivityAndUserPolymer", Namespace="http://schemas.datacontract.org/2004/07/MapgisEgov.WorkFlowDotNet")]
    public partial class ActivityAndUserPolymer : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ActivityIDField;
        
        private double Preset_TimeLimiteField;
        
        private int UserIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ActivityID {
            get {
                return this.ActivityIDField;
            }
            set {
                if ((this.ActivityIDField.Equals(value) != true)) {
                    this.ActivityIDField = value;
                    this.RaisePropertyChanged("ActivityID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Preset_TimeLimite {
            get {
                return this.Preset_TimeLimiteField;
            }
            set {
                if ((this.Preset_TimeLimiteField.Equals(value) != true)) {
                    this.Preset_TimeLimiteField = value;
                    this.RaisePropertyChanged("Preset_TimeLimite");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
