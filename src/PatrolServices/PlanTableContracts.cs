#pragma warning disable 1591

namespace K9PatrolManage.PatrolServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableColumn", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService" +
        ".DatabaseOper.Model")]
    public class TableColumn : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool CanBeNullField;
        
        private string DataTypeField;
        
        private string DefaultValueField;
        
        private System.Collections.Generic.List<string> ImageUrlsField;
        
        private byte[] ImagesField;
        
        private string LengthField;
        
        private string NameField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanBeNull {
            get {
                return this.CanBeNullField;
            }
            set {
                if ((this.CanBeNullField.Equals(value) != true)) {
                    this.CanBeNullField = value;
                    this.RaisePropertyChanged("CanBeNull");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultValue {
            get {
                return this.DefaultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
                    this.DefaultValueField = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Images {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Length {
            get {
                return this.LengthField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthField, value) != true)) {
                    this.LengthField = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PTMTTBL", Namespace="http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService" +
        ".DatabaseOper.Model")]
    public class PTMTTBL : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool BHasChildrenField;
        
        private bool BIsSupportGroupField;
        
        private bool BNeedFeedBackField;
        
        private int NLayerIDField;
        
        private int NMTIDField;
        
        private string StrAreaTypeField;
        
        private string StrDataBaseField;
        
        private string StrEquipmentNameField;
        
        private string StrOwnerField;
        
        private string StrParentTabelNameField;
        
        private string StrPlanTableNameField;
        
        private string StrPlanTypeAliasField;
        
        private string StrUserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BHasChildren {
            get {
                return this.BHasChildrenField;
            }
            set {
                if ((this.BHasChildrenField.Equals(value) != true)) {
                    this.BHasChildrenField = value;
                    this.RaisePropertyChanged("BHasChildren");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BIsSupportGroup {
            get {
                return this.BIsSupportGroupField;
            }
            set {
                if ((this.BIsSupportGroupField.Equals(value) != true)) {
                    this.BIsSupportGroupField = value;
                    this.RaisePropertyChanged("BIsSupportGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BNeedFeedBack {
            get {
                return this.BNeedFeedBackField;
            }
            set {
                if ((this.BNeedFeedBackField.Equals(value) != true)) {
                    this.BNeedFeedBackField = value;
                    this.RaisePropertyChanged("BNeedFeedBack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NLayerID {
            get {
                return this.NLayerIDField;
            }
            set {
                if ((this.NLayerIDField.Equals(value) != true)) {
                    this.NLayerIDField = value;
                    this.RaisePropertyChanged("NLayerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NMTID {
            get {
                return this.NMTIDField;
            }
            set {
                if ((this.NMTIDField.Equals(value) != true)) {
                    this.NMTIDField = value;
                    this.RaisePropertyChanged("NMTID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrAreaType {
            get {
                return this.StrAreaTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StrAreaTypeField, value) != true)) {
                    this.StrAreaTypeField = value;
                    this.RaisePropertyChanged("StrAreaType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrDataBase {
            get {
                return this.StrDataBaseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrDataBaseField, value) != true)) {
                    this.StrDataBaseField = value;
                    this.RaisePropertyChanged("StrDataBase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrEquipmentName {
            get {
                return this.StrEquipmentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrEquipmentNameField, value) != true)) {
                    this.StrEquipmentNameField = value;
                    this.RaisePropertyChanged("StrEquipmentName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrOwner {
            get {
                return this.StrOwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.StrOwnerField, value) != true)) {
                    this.StrOwnerField = value;
                    this.RaisePropertyChanged("StrOwner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrParentTabelName {
            get {
                return this.StrParentTabelNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrParentTabelNameField, value) != true)) {
                    this.StrParentTabelNameField = value;
                    this.RaisePropertyChanged("StrParentTabelName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrPlanTableName {
            get {
                return this.StrPlanTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrPlanTableNameField, value) != true)) {
                    this.StrPlanTableNameField = value;
                    this.RaisePropertyChanged("StrPlanTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrPlanTypeAlias {
            get {
                return this.StrPlanTypeAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.StrPlanTypeAliasField, value) != true)) {
                    this.StrPlanTypeAliasField = value;
                    this.RaisePropertyChanged("StrPlanTypeAlias");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrUser {
            get {
                return this.StrUserField;
            }
            set {
                if ((object.ReferenceEquals(this.StrUserField, value) != true)) {
                    this.StrUserField = value;
                    this.RaisePropertyChanged("StrUser");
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

#pragma warning restore 1591
