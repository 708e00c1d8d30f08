namespace K9PatrolManage.PatrolServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventLink", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOp" +
        "er.Model")]
    public partial class EventLink : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CaseNoField;
        
        private string GUIDField;
        
        private int IDField;
        
        private string LinkValueField;
        
        private string LinkWordField;
        
        private int PlanItemIDField;
        
        private System.Nullable<System.DateTime> ReportTimeField;
        
        private string TableNameField;
        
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
        public string GUID {
            get {
                return this.GUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIDField, value) != true)) {
                    this.GUIDField = value;
                    this.RaisePropertyChanged("GUID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkValue {
            get {
                return this.LinkValueField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkValueField, value) != true)) {
                    this.LinkValueField = value;
                    this.RaisePropertyChanged("LinkValue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkWord {
            get {
                return this.LinkWordField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkWordField, value) != true)) {
                    this.LinkWordField = value;
                    this.RaisePropertyChanged("LinkWord");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanItemID {
            get {
                return this.PlanItemIDField;
            }
            set {
                if ((this.PlanItemIDField.Equals(value) != true)) {
                    this.PlanItemIDField = value;
                    this.RaisePropertyChanged("PlanItemID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReportTime {
            get {
                return this.ReportTimeField;
            }
            set {
                if ((this.ReportTimeField.Equals(value) != true)) {
                    this.ReportTimeField = value;
                    this.RaisePropertyChanged("ReportTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TableName {
            get {
                return this.TableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TableNameField, value) != true)) {
                    this.TableNameField = value;
                    this.RaisePropertyChanged("TableName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolArea", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOp" +
        "er.Model")]
    public partial class PatrolArea : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AreaBoundaryField;
        
        private byte[] AreaGridField;
        
        private string AreaNameField;
        
        private bool BIsArrivedField;
        
        private bool BIsAssignedField;
        
        private bool BIsGetedField;
        
        private string CircumRectangleField;
        
        private System.Nullable<System.DateTime> DtmAddTimeField;
        
        private System.Nullable<System.DateTime> DtmArriveTimeField;
        
        private System.Nullable<System.DateTime> DtmAssignTimeField;
        
        private System.Nullable<System.DateTime> DtmGetTimeField;
        
        private int IDField;
        
        private int NPlanIDField;
        
        private string OriginalAreaField;
        
        private string PatrolDeptField;
        
        private int PatrolManIDField;
        
        private string PatrolManNameField;
        
        private System.Nullable<System.DateTime> PlanEndTimeField;
        
        private System.Nullable<System.DateTime> PlanStartTimeField;
        
        private string RemarkField;
        
        private string StrAddManField;
        
        private string StrAssignManField;
        
        private string StrAssignTypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaBoundary {
            get {
                return this.AreaBoundaryField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaBoundaryField, value) != true)) {
                    this.AreaBoundaryField = value;
                    this.RaisePropertyChanged("AreaBoundary");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] AreaGrid {
            get {
                return this.AreaGridField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaGridField, value) != true)) {
                    this.AreaGridField = value;
                    this.RaisePropertyChanged("AreaGrid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaNameField, value) != true)) {
                    this.AreaNameField = value;
                    this.RaisePropertyChanged("AreaName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsArrived {
            get {
                return this.BIsArrivedField;
            }
            set {
                if ((this.BIsArrivedField.Equals(value) != true)) {
                    this.BIsArrivedField = value;
                    this.RaisePropertyChanged("BIsArrived");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsAssigned {
            get {
                return this.BIsAssignedField;
            }
            set {
                if ((this.BIsAssignedField.Equals(value) != true)) {
                    this.BIsAssignedField = value;
                    this.RaisePropertyChanged("BIsAssigned");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsGeted {
            get {
                return this.BIsGetedField;
            }
            set {
                if ((this.BIsGetedField.Equals(value) != true)) {
                    this.BIsGetedField = value;
                    this.RaisePropertyChanged("BIsGeted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CircumRectangle {
            get {
                return this.CircumRectangleField;
            }
            set {
                if ((object.ReferenceEquals(this.CircumRectangleField, value) != true)) {
                    this.CircumRectangleField = value;
                    this.RaisePropertyChanged("CircumRectangle");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DtmAddTime {
            get {
                return this.DtmAddTimeField;
            }
            set {
                if ((this.DtmAddTimeField.Equals(value) != true)) {
                    this.DtmAddTimeField = value;
                    this.RaisePropertyChanged("DtmAddTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DtmArriveTime {
            get {
                return this.DtmArriveTimeField;
            }
            set {
                if ((this.DtmArriveTimeField.Equals(value) != true)) {
                    this.DtmArriveTimeField = value;
                    this.RaisePropertyChanged("DtmArriveTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DtmAssignTime {
            get {
                return this.DtmAssignTimeField;
            }
            set {
                if ((this.DtmAssignTimeField.Equals(value) != true)) {
                    this.DtmAssignTimeField = value;
                    this.RaisePropertyChanged("DtmAssignTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DtmGetTime {
            get {
                return this.DtmGetTimeField;
            }
            set {
                if ((this.DtmGetTimeField.Equals(value) != true)) {
                    this.DtmGetTimeField = value;
                    this.RaisePropertyChanged("DtmGetTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NPlanID {
            get {
                return this.NPlanIDField;
            }
            set {
                if ((this.NPlanIDField.Equals(value) != true)) {
                    this.NPlanIDField = value;
                    this.RaisePropertyChanged("NPlanID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalArea {
            get {
                return this.OriginalAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalAreaField, value) != true)) {
                    this.OriginalAreaField = value;
                    this.RaisePropertyChanged("OriginalArea");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolDept {
            get {
                return this.PatrolDeptField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolDeptField, value) != true)) {
                    this.PatrolDeptField = value;
                    this.RaisePropertyChanged("PatrolDept");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PatrolManID {
            get {
                return this.PatrolManIDField;
            }
            set {
                if ((this.PatrolManIDField.Equals(value) != true)) {
                    this.PatrolManIDField = value;
                    this.RaisePropertyChanged("PatrolManID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolManName {
            get {
                return this.PatrolManNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolManNameField, value) != true)) {
                    this.PatrolManNameField = value;
                    this.RaisePropertyChanged("PatrolManName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlanEndTime {
            get {
                return this.PlanEndTimeField;
            }
            set {
                if ((this.PlanEndTimeField.Equals(value) != true)) {
                    this.PlanEndTimeField = value;
                    this.RaisePropertyChanged("PlanEndTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlanStartTime {
            get {
                return this.PlanStartTimeField;
            }
            set {
                if ((this.PlanStartTimeField.Equals(value) != true)) {
                    this.PlanStartTimeField = value;
                    this.RaisePropertyChanged("PlanStartTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                if ((object.ReferenceEquals(this.RemarkField, value) != true)) {
                    this.RemarkField = value;
                    this.RaisePropertyChanged("Remark");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrAddMan {
            get {
                return this.StrAddManField;
            }
            set {
                if ((object.ReferenceEquals(this.StrAddManField, value) != true)) {
                    this.StrAddManField = value;
                    this.RaisePropertyChanged("StrAddMan");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrAssignMan {
            get {
                return this.StrAssignManField;
            }
            set {
                if ((object.ReferenceEquals(this.StrAssignManField, value) != true)) {
                    this.StrAssignManField = value;
                    this.RaisePropertyChanged("StrAssignMan");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrAssignType {
            get {
                return this.StrAssignTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StrAssignTypeField, value) != true)) {
                    this.StrAssignTypeField = value;
                    this.RaisePropertyChanged("StrAssignType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolAbnormity", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOp" +
        "er.Model")]
    public partial class PatrolAbnormity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ErrDetailField;
        
        private System.Nullable<System.DateTime> ErrEndTimeField;
        
        private string ErrReasonField;
        
        private System.Nullable<System.DateTime> ErrStartTimeField;
        
        private int IDField;
        
        private System.Nullable<bool> IsExistField;
        
        private string PatrolDeptField;
        
        private string PatrolManNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrDetail {
            get {
                return this.ErrDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrDetailField, value) != true)) {
                    this.ErrDetailField = value;
                    this.RaisePropertyChanged("ErrDetail");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ErrEndTime {
            get {
                return this.ErrEndTimeField;
            }
            set {
                if ((this.ErrEndTimeField.Equals(value) != true)) {
                    this.ErrEndTimeField = value;
                    this.RaisePropertyChanged("ErrEndTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrReason {
            get {
                return this.ErrReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrReasonField, value) != true)) {
                    this.ErrReasonField = value;
                    this.RaisePropertyChanged("ErrReason");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ErrStartTime {
            get {
                return this.ErrStartTimeField;
            }
            set {
                if ((this.ErrStartTimeField.Equals(value) != true)) {
                    this.ErrStartTimeField = value;
                    this.RaisePropertyChanged("ErrStartTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExist {
            get {
                return this.IsExistField;
            }
            set {
                if ((this.IsExistField.Equals(value) != true)) {
                    this.IsExistField = value;
                    this.RaisePropertyChanged("IsExist");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolDept {
            get {
                return this.PatrolDeptField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolDeptField, value) != true)) {
                    this.PatrolDeptField = value;
                    this.RaisePropertyChanged("PatrolDept");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PatrolManName {
            get {
                return this.PatrolManNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatrolManNameField, value) != true)) {
                    this.PatrolManNameField = value;
                    this.RaisePropertyChanged("PatrolManName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolManStatistics", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOp" +
        "er.Model")]
    public partial class PatrolManStatistics : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string EQUIPMENTCOUNTField;
        
        private string ERRORCOUNTField;
        
        private string NORMALPOINTCOUNTField;
        
        private string PATROLMANIDField;
        
        private string PATROLMANNAMEField;
        
        private string PATROLMANWORKTIMEField;
        
        private string REPORTEVENTCOUNTField;
        
        private string TRACEDISTANCEField;
        
        private string UNNORMALPOINTCOUNTField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EQUIPMENTCOUNT {
            get {
                return this.EQUIPMENTCOUNTField;
            }
            set {
                if ((object.ReferenceEquals(this.EQUIPMENTCOUNTField, value) != true)) {
                    this.EQUIPMENTCOUNTField = value;
                    this.RaisePropertyChanged("EQUIPMENTCOUNT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ERRORCOUNT {
            get {
                return this.ERRORCOUNTField;
            }
            set {
                if ((object.ReferenceEquals(this.ERRORCOUNTField, value) != true)) {
                    this.ERRORCOUNTField = value;
                    this.RaisePropertyChanged("ERRORCOUNT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NORMALPOINTCOUNT {
            get {
                return this.NORMALPOINTCOUNTField;
            }
            set {
                if ((object.ReferenceEquals(this.NORMALPOINTCOUNTField, value) != true)) {
                    this.NORMALPOINTCOUNTField = value;
                    this.RaisePropertyChanged("NORMALPOINTCOUNT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PATROLMANID {
            get {
                return this.PATROLMANIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PATROLMANIDField, value) != true)) {
                    this.PATROLMANIDField = value;
                    this.RaisePropertyChanged("PATROLMANID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PATROLMANNAME {
            get {
                return this.PATROLMANNAMEField;
            }
            set {
                if ((object.ReferenceEquals(this.PATROLMANNAMEField, value) != true)) {
                    this.PATROLMANNAMEField = value;
                    this.RaisePropertyChanged("PATROLMANNAME");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PATROLMANWORKTIME {
            get {
                return this.PATROLMANWORKTIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.PATROLMANWORKTIMEField, value) != true)) {
                    this.PATROLMANWORKTIMEField = value;
                    this.RaisePropertyChanged("PATROLMANWORKTIME");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string REPORTEVENTCOUNT {
            get {
                return this.REPORTEVENTCOUNTField;
            }
            set {
                if ((object.ReferenceEquals(this.REPORTEVENTCOUNTField, value) != true)) {
                    this.REPORTEVENTCOUNTField = value;
                    this.RaisePropertyChanged("REPORTEVENTCOUNT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TRACEDISTANCE {
            get {
                return this.TRACEDISTANCEField;
            }
            set {
                if ((object.ReferenceEquals(this.TRACEDISTANCEField, value) != true)) {
                    this.TRACEDISTANCEField = value;
                    this.RaisePropertyChanged("TRACEDISTANCE");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UNNORMALPOINTCOUNT {
            get {
                return this.UNNORMALPOINTCOUNTField;
            }
            set {
                if ((object.ReferenceEquals(this.UNNORMALPOINTCOUNTField, value) != true)) {
                    this.UNNORMALPOINTCOUNTField = value;
                    this.RaisePropertyChanged("UNNORMALPOINTCOUNT");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TracePoint", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOp" +
        "er.Model")]
    public partial class TracePoint : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string PositionField;
        
        private System.DateTime TimeField;
        
        private System.DateTime TraceTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Position {
            get {
                return this.PositionField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionField, value) != true)) {
                    this.PositionField = value;
                    this.RaisePropertyChanged("Position");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get {
                return this.TimeField;
            }
            set {
                if ((this.TimeField.Equals(value) != true)) {
                    this.TimeField = value;
                    this.RaisePropertyChanged("Time");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TraceTime {
            get {
                return this.TraceTimeField;
            }
            set {
                if ((this.TraceTimeField.Equals(value) != true)) {
                    this.TraceTimeField = value;
                    this.RaisePropertyChanged("TraceTime");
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
