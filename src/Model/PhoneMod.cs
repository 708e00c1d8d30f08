using System.Security;
using System.Windows.Controls;
using System.ComponentModel.DataAnnotations;

namespace K9PatrolManage.Model
{
    /// <summary>
    /// The Display attributes supply the labels and visibility for controls that generate their
    /// fields automatically. A property without a Name shows its property name instead.
    /// </summary>
    public class PhoneMod
    {
        int nPhone_Id;
        string strPhone_Number;
        bool nPhone_Used;
        string strPhone_Factory;
        string strPhone_Model;
        string strPhone_Remark;
        public PhoneMod() { }
        /// <summary>
        /// Phone_Id is left out of generated fields, so users cannot edit the key there. It still
        /// has to be set in code.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int Phone_Id
        {
            get
            {
                return nPhone_Id;
            }
            set
            {
                nPhone_Id = value;
            }
        }
        [Display(Name = "号码")]
        public string Phone_Number
        {
            get
            {
                return strPhone_Number;
            }
            set
            {
                strPhone_Number = value;
            }
        }
        [Display(Name = "生产厂家")]
        public string Phone_Factory
        {
            get
            {
                return strPhone_Factory;
            }
            set
            {
                strPhone_Factory = value;
            }
        }
        [Display(Name = "型号")]
        public string Phone_Model
        {
            get
            {
                return strPhone_Model;
            }
            set
            {
                strPhone_Model = value;
            }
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
        [Display(Name = "备注")]
        public string Phone_Remark
        {
            get
            {
                return strPhone_Remark;
            }
            set
            {
                strPhone_Remark = value;
            }
        }
    }

}
