namespace K9PatrolManage.PatrolServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinePoint", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class LinePoint : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> ArriveTimeField;
        
        private System.Nullable<double> CoordernateXField;
        
        private System.Nullable<double> CoordernateYField;
        
        private string EndTimeField;
        
        private int IDField;
        
        private bool IsArrivedField;
        
        private string PositionField;
        
        private string RemarkField;
        
        private string StartTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ArriveTime {
            get {
                return this.ArriveTimeField;
            }
            set {
                if ((this.ArriveTimeField.Equals(value) != true)) {
                    this.ArriveTimeField = value;
                    this.RaisePropertyChanged("ArriveTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CoordernateX {
            get {
                return this.CoordernateXField;
            }
            set {
                if ((this.CoordernateXField.Equals(value) != true)) {
                    this.CoordernateXField = value;
                    this.RaisePropertyChanged("CoordernateX");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CoordernateY {
            get {
                return this.CoordernateYField;
            }
            set {
                if ((this.CoordernateYField.Equals(value) != true)) {
                    this.CoordernateYField = value;
                    this.RaisePropertyChanged("CoordernateY");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.EndTimeField, value) != true)) {
                    this.EndTimeField = value;
                    this.RaisePropertyChanged("EndTime");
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
        public bool IsArrived {
            get {
                return this.IsArrivedField;
            }
            set {
                if ((this.IsArrivedField.Equals(value) != true)) {
                    this.IsArrivedField = value;
                    this.RaisePropertyChanged("IsArrived");
                }
            }
        }
        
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
        public string StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.StartTimeField, value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged("StartTime");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LinePlanRow", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class LinePlanRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AddManField;
        
        private System.DateTime AddTimeField;
        
        private string AreaField;
        
        private bool IsNormalField;
        
        private bool IsUsedField;
        
        private string TableNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AddMan {
            get {
                return this.AddManField;
            }
            set {
                if ((object.ReferenceEquals(this.AddManField, value) != true)) {
                    this.AddManField = value;
                    this.RaisePropertyChanged("AddMan");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AddTime {
            get {
                return this.AddTimeField;
            }
            set {
                if ((this.AddTimeField.Equals(value) != true)) {
                    this.AddTimeField = value;
                    this.RaisePropertyChanged("AddTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Area {
            get {
                return this.AreaField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaField, value) != true)) {
                    this.AreaField = value;
                    this.RaisePropertyChanged("Area");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNormal {
            get {
                return this.IsNormalField;
            }
            set {
                if ((this.IsNormalField.Equals(value) != true)) {
                    this.IsNormalField = value;
                    this.RaisePropertyChanged("IsNormal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUsed {
            get {
                return this.IsUsedField;
            }
            set {
                if ((this.IsUsedField.Equals(value) != true)) {
                    this.IsUsedField = value;
                    this.RaisePropertyChanged("IsUsed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="EventLinkWord", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class EventLinkWord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string TableNameField;
        
        private string WordField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Word {
            get {
                return this.WordField;
            }
            set {
                if ((object.ReferenceEquals(this.WordField, value) != true)) {
                    this.WordField = value;
                    this.RaisePropertyChanged("Word");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FlowNameCode", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class FlowNameCode : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DescriptionField;
        
        private int FlowIDField;
        
        private string FlowNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FeedBackRow", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class FeedBackRow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ActiveConditionField;
        
        private bool CanActiveEventField;
        
        private string DataTypeField;
        
        private string EventWordField;
        
        private string GroupNameField;
        
        private System.Collections.Generic.List<string> ImageUrlsField;
        
        private string MetaTableNameField;
        
        private string ValueField;
        
        private string WordField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveCondition {
            get {
                return this.ActiveConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveConditionField, value) != true)) {
                    this.ActiveConditionField = value;
                    this.RaisePropertyChanged("ActiveCondition");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanActiveEvent {
            get {
                return this.CanActiveEventField;
            }
            set {
                if ((this.CanActiveEventField.Equals(value) != true)) {
                    this.CanActiveEventField = value;
                    this.RaisePropertyChanged("CanActiveEvent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DataType {
            get {
                return this.DataTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DataTypeField, value) != true)) {
                    this.DataTypeField = value;
                    this.RaisePropertyChanged("DataType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EventWord {
            get {
                return this.EventWordField;
            }
            set {
                if ((object.ReferenceEquals(this.EventWordField, value) != true)) {
                    this.EventWordField = value;
                    this.RaisePropertyChanged("EventWord");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupName {
            get {
                return this.GroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupNameField, value) != true)) {
                    this.GroupNameField = value;
                    this.RaisePropertyChanged("GroupName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> ImageUrls {
            get {
                return this.ImageUrlsField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageUrlsField, value) != true)) {
                    this.ImageUrlsField = value;
                    this.RaisePropertyChanged("ImageUrls");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MetaTableName {
            get {
                return this.MetaTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MetaTableNameField, value) != true)) {
                    this.MetaTableNameField = value;
                    this.RaisePropertyChanged("MetaTableName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Word {
            get {
                return this.WordField;
            }
            set {
                if ((object.ReferenceEquals(this.WordField, value) != true)) {
                    this.WordField = value;
                    this.RaisePropertyChanged("Word");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AssignPointPlan", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class AssignPointPlan : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int AssignerIDField;
        
        private string AssignerNameField;
        
        private int CheckerIDField;
        
        private string CheckerNameField;
        
        private System.DateTime EndField;
        
        private bool IsAllField;
        
        private bool IsNormalField;
        
        private bool IsUsedField;
        
        private string PatrolDeptField;
        
        private int PlanTypeIDField;
        
        private System.Collections.Generic.List<int> PointIdsField;
        
        private System.DateTime StartField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AssignerID {
            get {
                return this.AssignerIDField;
            }
            set {
                if ((this.AssignerIDField.Equals(value) != true)) {
                    this.AssignerIDField = value;
                    this.RaisePropertyChanged("AssignerID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignerName {
            get {
                return this.AssignerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignerNameField, value) != true)) {
                    this.AssignerNameField = value;
                    this.RaisePropertyChanged("AssignerName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CheckerID {
            get {
                return this.CheckerIDField;
            }
            set {
                if ((this.CheckerIDField.Equals(value) != true)) {
                    this.CheckerIDField = value;
                    this.RaisePropertyChanged("CheckerID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckerName {
            get {
                return this.CheckerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckerNameField, value) != true)) {
                    this.CheckerNameField = value;
                    this.RaisePropertyChanged("CheckerName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime End {
            get {
                return this.EndField;
            }
            set {
                if ((this.EndField.Equals(value) != true)) {
                    this.EndField = value;
                    this.RaisePropertyChanged("End");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAll {
            get {
                return this.IsAllField;
            }
            set {
                if ((this.IsAllField.Equals(value) != true)) {
                    this.IsAllField = value;
                    this.RaisePropertyChanged("IsAll");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNormal {
            get {
                return this.IsNormalField;
            }
            set {
                if ((this.IsNormalField.Equals(value) != true)) {
                    this.IsNormalField = value;
                    this.RaisePropertyChanged("IsNormal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUsed {
            get {
                return this.IsUsedField;
            }
            set {
                if ((this.IsUsedField.Equals(value) != true)) {
                    this.IsUsedField = value;
                    this.RaisePropertyChanged("IsUsed");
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
        public int PlanTypeID {
            get {
                return this.PlanTypeIDField;
            }
            set {
                if ((this.PlanTypeIDField.Equals(value) != true)) {
                    this.PlanTypeIDField = value;
                    this.RaisePropertyChanged("PlanTypeID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<int> PointIds {
            get {
                return this.PointIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.PointIdsField, value) != true)) {
                    this.PointIdsField = value;
                    this.RaisePropertyChanged("PointIds");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start {
            get {
                return this.StartField;
            }
            set {
                if ((this.StartField.Equals(value) != true)) {
                    this.StartField = value;
                    this.RaisePropertyChanged("Start");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolPieceModel", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model")]
    public partial class PatrolPieceModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool BIsArrivedField;
        
        private bool BIsAssignedField;
        
        private bool BIsFeededField;
        
        private bool BIsGetedField;
        
        private bool BIsNormalField;
        
        private bool BIsOverTimeField;
        
        private bool BIsUsedField;
        
        private System.Nullable<System.DateTime> DtmAddTimeField;
        
        private System.Nullable<System.DateTime> DtmArriveTimeField;
        
        private System.Nullable<System.DateTime> DtmAssignTimeField;
        
        private System.Nullable<System.DateTime> DtmFeedTimeField;
        
        private System.Nullable<System.DateTime> DtmGetTimeField;
        
        private System.Nullable<System.DateTime> DtmPlanTimeEndField;
        
        private System.Nullable<System.DateTime> DtmPlanTimeStartField;
        
        private int NIDField;
        
        private int NPatrolManIDField;
        
        private int NPlanIDField;
        
        private string StrAddManField;
        
        private string StrAssignManField;
        
        private string StrAssignTypeField;
        
        private string StrCompeteRateField;
        
        private string StrGeoAreaField;
        
        private string StrPatrolDeptField;
        
        private string StrPatrolManNameField;
        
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
        public bool BIsFeeded {
            get {
                return this.BIsFeededField;
            }
            set {
                if ((this.BIsFeededField.Equals(value) != true)) {
                    this.BIsFeededField = value;
                    this.RaisePropertyChanged("BIsFeeded");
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
        public bool BIsNormal {
            get {
                return this.BIsNormalField;
            }
            set {
                if ((this.BIsNormalField.Equals(value) != true)) {
                    this.BIsNormalField = value;
                    this.RaisePropertyChanged("BIsNormal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsOverTime {
            get {
                return this.BIsOverTimeField;
            }
            set {
                if ((this.BIsOverTimeField.Equals(value) != true)) {
                    this.BIsOverTimeField = value;
                    this.RaisePropertyChanged("BIsOverTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsUsed {
            get {
                return this.BIsUsedField;
            }
            set {
                if ((this.BIsUsedField.Equals(value) != true)) {
                    this.BIsUsedField = value;
                    this.RaisePropertyChanged("BIsUsed");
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
        public System.Nullable<System.DateTime> DtmFeedTime {
            get {
                return this.DtmFeedTimeField;
            }
            set {
                if ((this.DtmFeedTimeField.Equals(value) != true)) {
                    this.DtmFeedTimeField = value;
                    this.RaisePropertyChanged("DtmFeedTime");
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
        public System.Nullable<System.DateTime> DtmPlanTimeEnd {
            get {
                return this.DtmPlanTimeEndField;
            }
            set {
                if ((this.DtmPlanTimeEndField.Equals(value) != true)) {
                    this.DtmPlanTimeEndField = value;
                    this.RaisePropertyChanged("DtmPlanTimeEnd");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DtmPlanTimeStart {
            get {
                return this.DtmPlanTimeStartField;
            }
            set {
                if ((this.DtmPlanTimeStartField.Equals(value) != true)) {
                    this.DtmPlanTimeStartField = value;
                    this.RaisePropertyChanged("DtmPlanTimeStart");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NID {
            get {
                return this.NIDField;
            }
            set {
                if ((this.NIDField.Equals(value) != true)) {
                    this.NIDField = value;
                    this.RaisePropertyChanged("NID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NPatrolManID {
            get {
                return this.NPatrolManIDField;
            }
            set {
                if ((this.NPatrolManIDField.Equals(value) != true)) {
                    this.NPatrolManIDField = value;
                    this.RaisePropertyChanged("NPatrolManID");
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrCompeteRate {
            get {
                return this.StrCompeteRateField;
            }
            set {
                if ((object.ReferenceEquals(this.StrCompeteRateField, value) != true)) {
                    this.StrCompeteRateField = value;
                    this.RaisePropertyChanged("StrCompeteRate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrGeoArea {
            get {
                return this.StrGeoAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.StrGeoAreaField, value) != true)) {
                    this.StrGeoAreaField = value;
                    this.RaisePropertyChanged("StrGeoArea");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrPatrolDept {
            get {
                return this.StrPatrolDeptField;
            }
            set {
                if ((object.ReferenceEquals(this.StrPatrolDeptField, value) != true)) {
                    this.StrPatrolDeptField = value;
                    this.RaisePropertyChanged("StrPatrolDept");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrPatrolManName {
            get {
                return this.StrPatrolManNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrPatrolManNameField, value) != true)) {
                    this.StrPatrolManNameField = value;
                    this.RaisePropertyChanged("StrPatrolManName");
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
