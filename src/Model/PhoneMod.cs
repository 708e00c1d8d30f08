using C1.Silverlight;
namespace K9PatrolManage.Model
{
    /// <summary>
    /// 电话本类用于客户端绑定
    /// </summary>
    public class PhoneMod
    {
        /// <summary>
        /// Client-side model bound in the phone list. It is a separate type from the service's
        /// PhoneMod, whose members carry str and n prefixes.
        /// </summary>
        public PhoneMod()
        {
        }

        /// <summary>
        /// 电话Id号
        /// </summary>
        public int Phone_Id
        {
            // Sent back only on edit, as nPhone_Id, to name the record to update.
            get;
            set;
        }

        /// <summary>
        /// 电话号
        /// </summary>
        public string Phone_Number
        {
            get;
            set;
        }

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string Phone_Factory
        {
            get;
            set;
        }

        /// <summary>
        /// 电话型号
        /// </summary>
        public string Phone_Model
        {
            get;
            set;
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Phone_Remark
        {
            get;
            set;
        }

    }
}
