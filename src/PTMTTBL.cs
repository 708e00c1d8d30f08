/*
 * Holds one row of a table mapping as plain settable properties. The row has an integer NMTID, a
 * plan table name with its alias, a parent table name and a has-children flag. It also carries an
 * equipment name, an integer layer id, an area-type string, and database, owner and user strings.
 * No property checks, converts or notifies: values read back exactly as written. Until a property
 * is assigned, numbers read 0, the flag reads false and strings read null.
 */
namespace K9PatrolManage
{
    /// <summary>
    /// 获取巡检的MTID表映射
    /// </summary>
    public class PTMTTBL
    {
        private int nMTID;
        private string strPlanTableName;
        private string strPlanTypeAlias;
        private string strParentTabelName;
        private bool bHasChildren;
        private string strEquipmentName;
        private int nLayerID;
        private string strAreaType;
        private string strDataBase;
        private string strOwner;
        private string strUser;

        /// <summary>
        /// Every property in this class is a direct pass-through to its private field, so a caller
        /// can store null or empty strings and any integer, including negatives, without complaint.
        /// </summary>
        public int NMTID
        {
            get { return nMTID; }
            set { nMTID = value; }
        }

        /// <summary>
        /// 主表的数据库名称
        /// </summary>
        public string StrPlanTableName
        {
            get { return strPlanTableName; }
            set { strPlanTableName = value; }
        }

        /// <summary>
        /// 主表的中文名称
        /// </summary>
        public string StrPlanTypeAlias
        {
            get { return strPlanTypeAlias; }
            set { strPlanTypeAlias = value; }
        }
        /// <summary>
        /// 父节点表明
        /// </summary>
        public string StrParentTabelName
        {
            get { return strParentTabelName; }
            set { strParentTabelName = value; }
        }
        /// <summary>
        /// 是否含有子节点
        /// </summary>
        public bool BHasChildren
        {
            // Reads false on a new instance until a caller sets it, so an unfilled row reports no
            // children.
            get { return bHasChildren; }
            set { bHasChildren = value; }
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string StrEquipmentName
        {
            get { return strEquipmentName; }
            set { strEquipmentName = value; }
        }

        public int NLayerID
        {
            // Defaults to 0 until assigned.
            get { return nLayerID; }
            set { nLayerID = value; }
        }
        /// <summary>
        /// 行政区类型标识
        /// </summary>
        public string StrAreaType
        {
            get { return strAreaType; }
            set { strAreaType = value; }
        }

        /// <summary>
        /// 数据库
        /// </summary>
        public string StrDataBase
        {
            get { return strDataBase; }
            set { strDataBase = value; }
        }

        /// <summary>
        /// 实例
        /// </summary>
        public string StrOwner
        {
            get { return strOwner; }
            set { strOwner = value; }
        }
        /// <summary>
        /// 用户
        /// </summary>
        public string StrUser
        {
            get { return strUser; }
            set { strUser = value; }
        }
    }
}
