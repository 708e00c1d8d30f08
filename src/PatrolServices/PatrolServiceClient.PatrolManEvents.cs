#pragma warning disable 1591

namespace K9PatrolManage.PatrolServices {
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        
        /// <summary>
        /// 上传执勤人相片事件
        /// </summary>
        public event System.EventHandler<UploadPatrolManPhotoCompletedEventArgs> UploadPatrolManPhotoCompleted;
        
        /// <summary>
        /// 下载执勤人相片事件
        /// </summary>
        public event System.EventHandler<DownloadPatrolManPhotoCompletedEventArgs> DownloadPatrolManPhotoCompleted;
        
        /// <summary>
        /// 编辑执勤人事件
        /// </summary>
        public event System.EventHandler<EditPatrolMenCompletedEventArgs> EditPatrolMenCompleted;
        
        /// <summary>
        /// 删除执勤人事件
        /// </summary>
        public event System.EventHandler<DelPatrolMenCompletedEventArgs> DelPatrolMenCompleted;
        
        /// <summary>
        /// 获取执勤人信息事件
        /// </summary>
        public event System.EventHandler<GetPatrolMenCompletedEventArgs> GetPatrolMenCompleted;
        
        /// <summary>
        /// 根据执勤人ID获取执勤人信息事件
        /// </summary>
        public event System.EventHandler<GetPatrolMen_BY_IDCompletedEventArgs> GetPatrolMen_BY_IDCompleted;
        
        /// <summary>
        /// 添加手机信令完成事件
        /// </summary>
        public event System.EventHandler<AddPhoneCompletedEventArgs> AddPhoneCompleted;
        
        /// <summary>
        /// 编辑手机信令事件
        /// </summary>
        public event System.EventHandler<EditPhoneCompletedEventArgs> EditPhoneCompleted;
        
        /// <summary>
        /// 删除手机信令事件
        /// </summary>
        public event System.EventHandler<DelPhoneCompletedEventArgs> DelPhoneCompleted;
        
        /// <summary>
        /// 获取手机信令事件
        /// </summary>
        public event System.EventHandler<GetPhoneCompletedEventArgs> GetPhoneCompleted;
        
        /// <summary>
        /// 配置警员手机信令事件
        /// </summary>
        public event System.EventHandler<SetPatrolPhoneCompletedEventArgs> SetPatrolPhoneCompleted;
        
        /// <summary>
        /// 获取当前用户所属部门事件
        /// </summary>
        public event System.EventHandler<GetCurrentUserDeptCompletedEventArgs> GetCurrentUserDeptCompleted;
        
        /// <summary>
        /// 获取所有巡逻单位事件
        /// </summary>
        public event System.EventHandler<GetAllPatrolDeptCompletedEventArgs> GetAllPatrolDeptCompleted;
        
        /// <summary>
        /// 获取已使用的执勤人事件
        /// </summary>
        public event System.EventHandler<GetUsedPatrolMenCompletedEventArgs> GetUsedPatrolMenCompleted;
        
        /// <summary>
        /// 获取所有执勤人当前定位信息事件
        /// </summary>
        public event System.EventHandler<GetAllCurLocationCompletedEventArgs> GetAllCurLocationCompleted;
        
        /// <summary>
        /// 获取执勤人员当前定位事件
        /// </summary>
        public event System.EventHandler<GetCurLoctionCompletedEventArgs> GetCurLoctionCompleted;
        
        /// <summary>
        /// 获取执勤人员历史定位事件
        /// </summary>
        public event System.EventHandler<GetHisLoctionCompletedEventArgs> GetHisLoctionCompleted;
        
        /// <summary>
        /// 发送执勤人员短信或信令消息事件
        /// </summary>
        public event System.EventHandler<SendPatrolMessageCompletedEventArgs> SendPatrolMessageCompleted;
        
        /// <summary>
        /// 获取警员终端历史故障事件
        /// </summary>
        public event System.EventHandler<GetHisErrorCompletedEventArgs> GetHisErrorCompleted;
        
        /// <summary>
        /// 取得当前数据服务器数据库类型完成事件
        /// </summary>
        public event System.EventHandler<GetDataBaseTypeCompletedEventArgs> GetDataBaseTypeCompleted;
        
        /// <summary>
        /// 获取数据库操作结果
        /// </summary>
        public event System.EventHandler<GetOpeResultCompletedEventArgs> GetOpeResultCompleted;
        
        /// <summary>
        /// 获取XML数据集完成事件
        /// </summary>
        public event System.EventHandler<GetXmlDataSetCompletedEventArgs> GetXmlDataSetCompleted;
        
        /// <summary>
        /// ExecuteCreateProcess完成事件
        /// </summary>
        public event System.EventHandler<ExecuteCreateProcessCompletedEventArgs> ExecuteCreateProcessCompleted;
    }
}

#pragma warning restore 1591
