using System.ComponentModel.DataAnnotations;

namespace K9PatrolManage.Model
{
    public class PatrolMenMod
    {
        public PatrolMenMod()
        { }


        /// <summary>
        /// 巡检人员ID
        /// </summary>
        private int nPTMen_ID;
        /// <summary>
        /// AutoGenerateField=false keeps the ID out of generated fields; code can still read and
        /// set it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int PTMen_ID
        {
            get { return nPTMen_ID; }
            set { nPTMen_ID = value; }
        }

        /// <summary>
        /// 巡检人员姓名
        /// </summary>
        private string strPTMen_Name;
        [Display(Name = "姓名")]
        public string PTMen_Name
        {
            get { return strPTMen_Name; }
            set { strPTMen_Name = value; }
        }

        /// <summary>
        /// 登录名
        /// </summary>
        private string strPTMen_Logname;
        /// <summary>
        /// This property alone keeps the "Str" prefix, so bindings must use StrPTMen_Logname.
        /// </summary>
        [Display(Name = "登录名")]
        public string StrPTMen_Logname
        {
            get { return strPTMen_Logname; }
            set { strPTMen_Logname = value; }
        }

        /// <summary>
        /// 巡检单位
        /// </summary>
        private string strPTMen_Dept;
        [Display(Name = "巡检单位")]
        public string PTMen_Dept
        {
            get { return strPTMen_Dept; }
            set { strPTMen_Dept = value; }
        }

        /// <summary>
        /// 手机号
        /// </summary>
        private string strPTMen_PhoneNum;
        [Display(Name = "手机号")]
        public string PTMen_PhoneNum
        {
            get { return strPTMen_PhoneNum; }
            set { strPTMen_PhoneNum = value; }
        }
    
        /// <summary>
        /// 备注
        /// </summary>
        private string strPTMen_Detail;
        [Display(Name = "备注")]
        public string PTMen_Detail
        {
            get { return strPTMen_Detail; }
            set { strPTMen_Detail = value; }
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        private bool nPTMen_Exist;
        [Display(Name = "是否存在")]
        public bool PTMen_Exist
        {
            get { return nPTMen_Exist; }
            set { nPTMen_Exist = value; }
        }

        /// <summary>
        /// 在线状态
        /// </summary>
        private bool bIsOnline;
        /// <summary>
        /// Like the ID, online state is left out of generated fields.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public bool IsOnline
        { 
            get { return bIsOnline; }
            set { bIsOnline = value; }
        }
    }
}
