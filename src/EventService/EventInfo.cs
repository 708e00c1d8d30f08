namespace K9PatrolManage.EventService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventInfo", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolServic" +
        "e")]
    public class EventInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ActiveNameField;
        
        private string CASENAMEField;
        
        private string CaseNoField;
        
        private string EVENT_DETAILField;
        
        private int EVENT_IDField;
        
        private string EVENT_ROADField;
        
        private string Event_PositionField;
        
        private string FlowNameField;
        
        private System.DateTime HAPPENTIMEField;
        
        private long ID0Field;
        
        private string PreStepUnderTakenManNameField;
        
        private string REPORT_NAMEField;
        
        private string StateFlagField;
        
        private string TimeLimitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveName {
            get {
                return this.ActiveNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveNameField, value) != true)) {
                    this.ActiveNameField = value;
                    this.RaisePropertyChanged("ActiveName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CASENAME {
            get {
                return this.CASENAMEField;
            }
            set {
                if ((object.ReferenceEquals(this.CASENAMEField, value) != true)) {
                    this.CASENAMEField = value;
                    this.RaisePropertyChanged("CASENAME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EVENT_ID {
            get {
                return this.EVENT_IDField;
            }
            set {
                if ((this.EVENT_IDField.Equals(value) != true)) {
                    this.EVENT_IDField = value;
                    this.RaisePropertyChanged("EVENT_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event_Position {
            get {
                return this.Event_PositionField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_PositionField, value) != true)) {
                    this.Event_PositionField = value;
                    this.RaisePropertyChanged("Event_Position");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID0 {
            get {
                return this.ID0Field;
            }
            set {
                if ((this.ID0Field.Equals(value) != true)) {
                    this.ID0Field = value;
                    this.RaisePropertyChanged("ID0");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreStepUnderTakenManName {
            get {
                return this.PreStepUnderTakenManNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PreStepUnderTakenManNameField, value) != true)) {
                    this.PreStepUnderTakenManNameField = value;
                    this.RaisePropertyChanged("PreStepUnderTakenManName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateFlag {
            get {
                return this.StateFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.StateFlagField, value) != true)) {
                    this.StateFlagField = value;
                    this.RaisePropertyChanged("StateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeLimit {
            get {
                return this.TimeLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeLimitField, value) != true)) {
                    this.TimeLimitField = value;
                    this.RaisePropertyChanged("TimeLimit");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
