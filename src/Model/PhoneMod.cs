using C1.Silverlight;
using System.Security;
using System.Windows.Controls;
using System.ComponentModel.DataAnnotations;

namespace K9PatrolManage.Model
{
    /// <summary>
    /// 电话本类用于客户端绑定
    /// </summary>
    /// <remarks>
    /// The Display attributes supply the labels and visibility for controls that generate their
    /// fields automatically. A property without a Name shows its property name instead.
    /// </remarks>
    public class PhoneMod
    {
        int nPhone_Id;
        string strPhone_Number;
        bool nPhone_Used;
        string strPhone_Factory;
        string strPhone_Model;
        string strPhone_Remark;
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
        /// <remarks>
        /// Phone_Id is left out of generated fields, so users cannot edit the key there. It still
        /// has to be set in code.
        /// </remarks>
        [Display(AutoGenerateField = false)]
        public int Phone_Id
        {
            // Sent back only on edit, as nPhone_Id, to name the record to update.
            get;
            set;
        }

        /// <summary>
        /// 电话号
        /// </summary>
        [Display(Name = "号码")]
        public string Phone_Number
        {
            get;
            set;
        }

        /// <summary>
        /// 生产厂家
        /// </summary>
        [Display(Name = "生产厂家")]
        public string Phone_Factory
        {
            get;
            set;
        }

        /// <summary>
        /// 电话型号
        /// </summary>
        [Display(Name = "型号")]
        public string Phone_Model
        {
            get;
            set;
        }

        [Display(Name = "是否启用")]
        public bool Phone_Used
        {
            get
            {
                return nPhone_Used;
            }
            set
            {
                nPhone_Used = value;
            }
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        [Display(Name = "备注")]
        public string Phone_Remark
        {
            get;
            set;
        }

    }
}
