using System.Collections.Generic;

using K9PatrolManage.PatrolServices;

namespace K9PatrolManage
{
    /// <summary>
    /// A static holder for the values that wizard pages share: the dialog, the NewMetaType names
    /// and area type, option flags, equipment details, and the lists of table columns, feedback
    /// rows, event words, event links and group names. All members are static, so one set of values
    /// is shared by every page and survives between wizard runs until a caller overwrites it.
    /// Nothing here resets them.
    /// </summary>
    public static class WizardPageWords
    {
        #region meatType
        /// <summary>
        /// Set by whoever opens the wizard. It is null until then, so a page that reads it earlier
        /// gets null.
        /// </summary>
        static WizardDialog _wizardDialog;
        static string _newMetaTypeName;
        static string _newMetaTypeBaseName;
        static string _newMetaTypeAreaType;
        /// <summary>
        /// The bool flags start false, EquipmentLayerID starts at 0 and the string fields start
        /// null.
        /// </summary>
        static bool _isNewMetaTypeHasChildren = false;
        static string _equipmentName;
        static int _equipmentLayerID;
        static bool _isNewMetaTypeNeedFeedBack = false;
        static bool _isNewMetaTypeGroupFeedBack = false;
        /// <summary>
        /// The lists start null, not empty, so readers must check before enumerating. Assigning
        /// stores the reference, so a page that changes a list after assigning it changes what the
        /// other pages see.
        /// </summary>
        static List<TableColumn> _newTableColumns;
        static List<FeedBackRow> _newFeedBackRows;
        static List<EventWordRow> _newEventWordRows;
        static List<TableColumn> _preparedTableColumns;
        static List<EventLinkWord> _eventLinkWords;
        static List<string> _groupNames;


        /// <summary>
        /// Each property only reads and writes its backing field, with no validation or change
        /// notification. Pages holding these values are therefore not told when another page
        /// changes them.
        /// </summary>
        public static WizardDialog wizardDialog
        {
            get { return WizardPageWords._wizardDialog; }
            set { WizardPageWords._wizardDialog = value; }
        }
        public static string NewMetaTypeName
        {
            get { return WizardPageWords._newMetaTypeName; }
            set { WizardPageWords._newMetaTypeName = value; }
        }
        public static string NewMetaTypeBaseName
        {
            get { return WizardPageWords._newMetaTypeBaseName; }
            set { WizardPageWords._newMetaTypeBaseName = value; }
        }

        public static string NewMetaTypeAreaType
        {
            get { return WizardPageWords._newMetaTypeAreaType; }
            set { WizardPageWords._newMetaTypeAreaType = value; }
        }
        public static bool IsNewMetaTypeHasChildren
        {
            get { return WizardPageWords._isNewMetaTypeHasChildren; }
            set { WizardPageWords._isNewMetaTypeHasChildren = value; }
        }

        public static string EquipmentName
        {
            get { return WizardPageWords._equipmentName; }
            set { WizardPageWords._equipmentName = value; }
        }
        public static int EquipmentLayerID
        {
            get { return WizardPageWords._equipmentLayerID; }
            set { WizardPageWords._equipmentLayerID = value; }
        }
        public static bool IsNewMetaTypeNeedFeedBack
        {
            get { return WizardPageWords._isNewMetaTypeNeedFeedBack; }
            set { WizardPageWords._isNewMetaTypeNeedFeedBack = value; }
        }
        public static bool IsNewMetaTypeGroupFeedBack
        {
            get { return WizardPageWords._isNewMetaTypeGroupFeedBack; }
            set { WizardPageWords._isNewMetaTypeGroupFeedBack = value; }
        }
        public static List<TableColumn> NewTableColumns
        {
            get { return WizardPageWords._newTableColumns; }
            set { WizardPageWords._newTableColumns = value; }
        }
        public static List<FeedBackRow> NewFeedBackRows
        {
            get { return WizardPageWords._newFeedBackRows; }
            set { WizardPageWords._newFeedBackRows = value; }
        }
        public static List<EventWordRow> NewEventWordRows
        {
            get { return WizardPageWords._newEventWordRows; }
            set { WizardPageWords._newEventWordRows = value; }
        }
        public static List<TableColumn> PreparedTableColumns
        {
            get { return WizardPageWords._preparedTableColumns; }
            set { WizardPageWords._preparedTableColumns = value; }
        }
        public static List<EventLinkWord> EventLinkWords
        {
            get { return WizardPageWords._eventLinkWords; }
            set { WizardPageWords._eventLinkWords = value; }
        }
        public static List<string> GroupNames
        {
            get { return WizardPageWords._groupNames; }
            set { WizardPageWords._groupNames = value; }
        }
        #endregion
    }



}
