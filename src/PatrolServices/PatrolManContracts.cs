namespace K9PatrolManage.PatrolServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolMenMod", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.D" +
        "atabaseOper.Model")]
    public class PatrolMenMod : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool bIsOnlineField;
        
        private int nPTMen_ExistField;
        
        private int nPTMen_IDField;
        
        private int nPTMen_PhoneIDField;
        
        private string strPTMen_DeptField;
        
        private string strPTMen_DetailField;
        
        private string strPTMen_LognameField;
        
        private string strPTMen_NameField;
        
        private string strPTMen_PhoneNumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool bIsOnline {
            get {
                return this.bIsOnlineField;
            }
            set {
                if ((this.bIsOnlineField.Equals(value) != true)) {
                    this.bIsOnlineField = value;
                    this.RaisePropertyChanged("bIsOnline");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int nPTMen_Exist {
            get {
                return this.nPTMen_ExistField;
            }
            set {
                if ((this.nPTMen_ExistField.Equals(value) != true)) {
                    this.nPTMen_ExistField = value;
                    this.RaisePropertyChanged("nPTMen_Exist");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int nPTMen_ID {
            get {
                return this.nPTMen_IDField;
            }
            set {
                if ((this.nPTMen_IDField.Equals(value) != true)) {
                    this.nPTMen_IDField = value;
                    this.RaisePropertyChanged("nPTMen_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int nPTMen_PhoneID {
            get {
                return this.nPTMen_PhoneIDField;
            }
            set {
                if ((this.nPTMen_PhoneIDField.Equals(value) != true)) {
                    this.nPTMen_PhoneIDField = value;
                    this.RaisePropertyChanged("nPTMen_PhoneID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPTMen_Dept {
            get {
                return this.strPTMen_DeptField;
            }
            set {
                if ((object.ReferenceEquals(this.strPTMen_DeptField, value) != true)) {
                    this.strPTMen_DeptField = value;
                    this.RaisePropertyChanged("strPTMen_Dept");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPTMen_Detail {
            get {
                return this.strPTMen_DetailField;
            }
            set {
                if ((object.ReferenceEquals(this.strPTMen_DetailField, value) != true)) {
                    this.strPTMen_DetailField = value;
                    this.RaisePropertyChanged("strPTMen_Detail");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPTMen_Logname {
            get {
                return this.strPTMen_LognameField;
            }
            set {
                if ((object.ReferenceEquals(this.strPTMen_LognameField, value) != true)) {
                    this.strPTMen_LognameField = value;
                    this.RaisePropertyChanged("strPTMen_Logname");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPTMen_Name {
            get {
                return this.strPTMen_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.strPTMen_NameField, value) != true)) {
                    this.strPTMen_NameField = value;
                    this.RaisePropertyChanged("strPTMen_Name");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPTMen_PhoneNum {
            get {
                return this.strPTMen_PhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.strPTMen_PhoneNumField, value) != true)) {
                    this.strPTMen_PhoneNumField = value;
                    this.RaisePropertyChanged("strPTMen_PhoneNum");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PhoneMod", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.D" +
        "atabaseOper.Model")]
    public class PhoneMod : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int nPhone_IdField;
        
        private int nPhone_UsedField;
        
        private string strPhone_FactoryField;
        
        private string strPhone_ModelField;
        
        private string strPhone_NumberField;
        
        private string strPhone_RemarkField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int nPhone_Id {
            get {
                return this.nPhone_IdField;
            }
            set {
                if ((this.nPhone_IdField.Equals(value) != true)) {
                    this.nPhone_IdField = value;
                    this.RaisePropertyChanged("nPhone_Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int nPhone_Used {
            get {
                return this.nPhone_UsedField;
            }
            set {
                if ((this.nPhone_UsedField.Equals(value) != true)) {
                    this.nPhone_UsedField = value;
                    this.RaisePropertyChanged("nPhone_Used");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPhone_Factory {
            get {
                return this.strPhone_FactoryField;
            }
            set {
                if ((object.ReferenceEquals(this.strPhone_FactoryField, value) != true)) {
                    this.strPhone_FactoryField = value;
                    this.RaisePropertyChanged("strPhone_Factory");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPhone_Model {
            get {
                return this.strPhone_ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.strPhone_ModelField, value) != true)) {
                    this.strPhone_ModelField = value;
                    this.RaisePropertyChanged("strPhone_Model");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPhone_Number {
            get {
                return this.strPhone_NumberField;
            }
            set {
                if ((object.ReferenceEquals(this.strPhone_NumberField, value) != true)) {
                    this.strPhone_NumberField = value;
                    this.RaisePropertyChanged("strPhone_Number");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string strPhone_Remark {
            get {
                return this.strPhone_RemarkField;
            }
            set {
                if ((object.ReferenceEquals(this.strPhone_RemarkField, value) != true)) {
                    this.strPhone_RemarkField = value;
                    this.RaisePropertyChanged("strPhone_Remark");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DeptMod", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService")]
    public class DeptMod : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string deptCodek__BackingFieldField;
        
        private int deptIDk__BackingFieldField;
        
        private string deptNamek__BackingFieldField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="<deptCode>k__BackingField", IsRequired=true)]
        public string deptCodek__BackingField {
            get {
                return this.deptCodek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.deptCodek__BackingFieldField, value) != true)) {
                    this.deptCodek__BackingFieldField = value;
                    this.RaisePropertyChanged("deptCodek__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="<deptID>k__BackingField", IsRequired=true)]
        public int deptIDk__BackingField {
            get {
                return this.deptIDk__BackingFieldField;
            }
            set {
                if ((this.deptIDk__BackingFieldField.Equals(value) != true)) {
                    this.deptIDk__BackingFieldField = value;
                    this.RaisePropertyChanged("deptIDk__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="<deptName>k__BackingField", IsRequired=true)]
        public string deptNamek__BackingField {
            get {
                return this.deptNamek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.deptNamek__BackingFieldField, value) != true)) {
                    this.deptNamek__BackingFieldField = value;
                    this.RaisePropertyChanged("deptNamek__BackingField");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CurLocationMod", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.D" +
        "atabaseOper.Model")]
    public class CurLocationMod : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CurLocateField;
        
        private int PccPTManIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CurLocate {
            get {
                return this.CurLocateField;
            }
            set {
                if ((object.ReferenceEquals(this.CurLocateField, value) != true)) {
                    this.CurLocateField = value;
                    this.RaisePropertyChanged("CurLocate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PccPTManID {
            get {
                return this.PccPTManIDField;
            }
            set {
                if ((this.PccPTManIDField.Equals(value) != true)) {
                    this.PccPTManIDField = value;
                    this.RaisePropertyChanged("PccPTManID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolMessage", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.D" +
        "atabaseOper.Model")]
    public class PatrolMessage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime DtmSendTimeField;
        
        private int NIsGetField;
        
        private int NUserIdField;
        
        private string StrDetailField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DtmSendTime {
            get {
                return this.DtmSendTimeField;
            }
            set {
                if ((this.DtmSendTimeField.Equals(value) != true)) {
                    this.DtmSendTimeField = value;
                    this.RaisePropertyChanged("DtmSendTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NIsGet {
            get {
                return this.NIsGetField;
            }
            set {
                if ((this.NIsGetField.Equals(value) != true)) {
                    this.NIsGetField = value;
                    this.RaisePropertyChanged("NIsGet");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NUserId {
            get {
                return this.NUserIdField;
            }
            set {
                if ((this.NUserIdField.Equals(value) != true)) {
                    this.NUserIdField = value;
                    this.RaisePropertyChanged("NUserId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StrDetail {
            get {
                return this.StrDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.StrDetailField, value) != true)) {
                    this.StrDetailField = value;
                    this.RaisePropertyChanged("StrDetail");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="K9PatrolMetaType", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.D" +
        "atabaseOper.Model")]
    public class K9PatrolMetaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DBOwnerField;
        
        private string DBUserField;
        
        private string DataBaseField;
        
        private string EquipmentField;
        
        private bool HasChildrenField;
        
        private int LayerIDField;
        
        private string MetaDataBaseTypeField;
        
        private string MetaTypeAliasField;
        
        private string MetaTypeNameField;
        
        private int MtIDField;
        
        private string MtParentTypeNameField;
        
        private bool NeedFeedBackField;
        
        private bool SupportGroupField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DBOwner {
            get {
                return this.DBOwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.DBOwnerField, value) != true)) {
                    this.DBOwnerField = value;
                    this.RaisePropertyChanged("DBOwner");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DBUser {
            get {
                return this.DBUserField;
            }
            set {
                if ((object.ReferenceEquals(this.DBUserField, value) != true)) {
                    this.DBUserField = value;
                    this.RaisePropertyChanged("DBUser");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DataBase {
            get {
                return this.DataBaseField;
            }
            set {
                if ((object.ReferenceEquals(this.DataBaseField, value) != true)) {
                    this.DataBaseField = value;
                    this.RaisePropertyChanged("DataBase");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipmentField, value) != true)) {
                    this.EquipmentField = value;
                    this.RaisePropertyChanged("Equipment");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasChildren {
            get {
                return this.HasChildrenField;
            }
            set {
                if ((this.HasChildrenField.Equals(value) != true)) {
                    this.HasChildrenField = value;
                    this.RaisePropertyChanged("HasChildren");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LayerID {
            get {
                return this.LayerIDField;
            }
            set {
                if ((this.LayerIDField.Equals(value) != true)) {
                    this.LayerIDField = value;
                    this.RaisePropertyChanged("LayerID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MetaDataBaseType {
            get {
                return this.MetaDataBaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MetaDataBaseTypeField, value) != true)) {
                    this.MetaDataBaseTypeField = value;
                    this.RaisePropertyChanged("MetaDataBaseType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MetaTypeAlias {
            get {
                return this.MetaTypeAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.MetaTypeAliasField, value) != true)) {
                    this.MetaTypeAliasField = value;
                    this.RaisePropertyChanged("MetaTypeAlias");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MetaTypeName {
            get {
                return this.MetaTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MetaTypeNameField, value) != true)) {
                    this.MetaTypeNameField = value;
                    this.RaisePropertyChanged("MetaTypeName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MtID {
            get {
                return this.MtIDField;
            }
            set {
                if ((this.MtIDField.Equals(value) != true)) {
                    this.MtIDField = value;
                    this.RaisePropertyChanged("MtID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MtParentTypeName {
            get {
                return this.MtParentTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MtParentTypeNameField, value) != true)) {
                    this.MtParentTypeNameField = value;
                    this.RaisePropertyChanged("MtParentTypeName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedFeedBack {
            get {
                return this.NeedFeedBackField;
            }
            set {
                if ((this.NeedFeedBackField.Equals(value) != true)) {
                    this.NeedFeedBackField = value;
                    this.RaisePropertyChanged("NeedFeedBack");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportGroup {
            get {
                return this.SupportGroupField;
            }
            set {
                if ((this.SupportGroupField.Equals(value) != true)) {
                    this.SupportGroupField = value;
                    this.RaisePropertyChanged("SupportGroup");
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
