/*
 * Defines two client-side entity classes for patrol work records, one for area pieces and one for
 * line pieces. Each class turns a service proxy object, PatrolServices.PatrolPieceModel, into a
 * local copy through its static ConvertToClientClass method. DataAnnotations Display attributes on
 * the properties give column or field captions. They also hide some members from controls that
 * build their fields from these attributes. The two classes share nearly all members. The line
 * class adds a completion-rate string and hides the arrival and feedback members that the area
 * class shows. Both converters read the same server type, so one server object can feed either
 * class.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace K9PatrolManage
{
    /// <summary>
    /// 片区数据实体类
    /// </summary>
    public class PatrolPieceModel
    {
        /// <summary>
        /// One backing field per public property below. The trailing 1 keeps each name apart from
        /// its property, which reuses the same stem. Ints start at 0, bools at false, and strings
        /// and nullable times at null.
        /// </summary>
        private int nID1;
        private int nPlanID1;
        private string strGeoArea1;
        private int nPatrolManID1;
        private string strPatrolManName1;
        private string strPatrolDept1;
        private bool bIsNormal1;
        private bool bIsUsed1;
        private bool bBIsArrived1;
        /// <summary>
        /// Nullable: null is a legal value here, and the converter passes a null from the server
        /// model through unchanged.
        /// </summary>
        private DateTime? dtmArriveTime1;
        private bool bIsFeeded1;
        private DateTime? dtmFeedTime1;
        private DateTime? dtmPlanTimeStart1;
        private DateTime? dtmPlanTimeEnd1;
        private bool bIsAssigned1;
        private DateTime? dtmAssignTime1;
        private string strAssignMan1;
        private string strAssignType1;
        private bool bIsGeted1;
        private DateTime? dtmGetTime1;
        private bool bIsOverTime1;
        private string strAddMan1;
        private DateTime? dtmAddTime1;

        /// <summary>
        /// ID
        /// </summary>
        [Display(Name = "ID")]
        public int nID
        {
            // Display(Name) only supplies a caption. The property stays visible to auto-generating
            // controls, unlike members marked AutoGenerateField = false.
            get { return nID1; }
            set { nID1 = value; }
        }

        /// <summary>
        /// 计划准备ID
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int nPlanID
        {
            get { return nPlanID1; }
            set { nPlanID1 = value; }
        }

        /// <summary>
        /// 地理空间信息
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string strGeoArea
        {
            get { return strGeoArea1; }
            set { strGeoArea1 = value; }
        }

        /// <summary>
        /// AutoGenerateField = false keeps this id out of fields that a DataAnnotations-aware
        /// control generates by itself. ConvertToClientClass still fills it, and code can still
        /// read it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int nPatrolManID
        {
            get { return nPatrolManID1; }
            set { nPatrolManID1 = value; }
        }
        /// <summary>
        /// 巡检员名称
        /// </summary>
        [Display(Name = "巡检员名称")]
        public string strPatrolManName
        {
            get { return strPatrolManName1; }
            set { strPatrolManName1 = value; }
        }

        /// <summary>
        /// 巡检单位
        /// </summary>
        [Display(Name = "巡检单位")]
        public string strPatrolDept
        {
            get { return strPatrolDept1; }
            set { strPatrolDept1 = value; }
        }
        /// <summary>
        /// 是否是常规任务
        /// </summary>
        [Display(Name = "是否常规任务")]
        public bool IsNormal
        {
            // The property name drops the b prefix that the field uses; ConvertToClientClass fills
            // it from the server member BIsNormal.
            get { return bIsNormal1; }
            set { bIsNormal1 = value; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        [Display(Name = "是否启用任务")]
        public bool IsUsed
        {
            get { return bIsUsed1; }
            set { bIsUsed1 = value; }
        }

        /// <summary>
        /// 是否已到位
        /// </summary>
        [Display(Name = "是否已到位")]
        public bool BIsArrived
        {
            // In this class the arrival flag carries a caption and is shown. PatrolLinePieceModel
            // hides the same member.
            get { return bBIsArrived1; }
            set { bBIsArrived1 = value; }

        }
        /// <summary>
        /// 到位时间
        /// </summary>
        [Display(Name = "到位时间")]
        public DateTime? DtmArriveTime
        {
            get { return dtmArriveTime1; }
            set { dtmArriveTime1 = value; }
        }

        /// <summary>
        /// 是否已反馈
        /// </summary>
        [Display(Name = "是否已反馈")]
        public bool IsFeeded
        {
            // Fed from the server's BIsFeeded. The property name differs from the server member,
            // which matters when matching the two by hand.
            get { return bIsFeeded1; }
            set { bIsFeeded1 = value; }
        }

        /// <summary>
        /// 反馈时间
        /// </summary>
        [Display(Name = "反馈时间")]
        public DateTime? FeedTime
        {
            // Fed from the server's DtmFeedTime, the other renamed pair next to IsFeeded.
            get { return dtmFeedTime1; }
            set { dtmFeedTime1 = value; }
        }

        /// <summary>
        /// 巡检起始时间
        /// </summary>
        [Display(Name = "起始时间")]
        public DateTime? dtmPlanTimeStart
        {
            get { return dtmPlanTimeStart1; }
            set { dtmPlanTimeStart1 = value; }
        }
        /// <summary>
        /// 巡检结束时间
        /// </summary>
        [Display(Name = "结束时间")]
        public DateTime? dtmPlanTimeEnd
        {
            get { return dtmPlanTimeEnd1; }
            set { dtmPlanTimeEnd1 = value; }
        }
        /// <summary>
        /// 是否已分配
        /// </summary>
        [Display(Name = "是否已分配")]
        public bool bIsAssigned
        {
            get { return bIsAssigned1; }
            set { bIsAssigned1 = value; }
        }

        /// <summary>
        /// 任务分配时间
        /// </summary>
        [Display(Name = "分配时间")]
        public DateTime? dtmAssignTime
        {
            get { return dtmAssignTime1; }
            set { dtmAssignTime1 = value; }
        }
        /// <summary>
        /// 任务分配人
        /// </summary>
        [Display(Name = "分配人")]
        public string strAssignMan
        {
            get { return strAssignMan1; }
            set { strAssignMan1 = value; }
        }

        /// <summary>
        /// 任务分配类型
        /// </summary>
        [Display(Name = "分配类型")]
        public string strAssignType
        {
            get { return strAssignType1; }
            set { strAssignType1 = value; }
        }
        /// <summary>
        /// 是否已获取
        /// </summary>
        [Display(Name = "是否已获取")]
        public bool bIsGeted
        {
            get { return bIsGeted1; }
            set { bIsGeted1 = value; }
        }

        /// <summary>
        /// 任务获取时间
        /// </summary>
        [Display(Name = "获取时间")]
        public DateTime? dtmGetTime
        {
            get { return dtmGetTime1; }
            set { dtmGetTime1 = value; }
        }

        [Display(AutoGenerateField = false)]
        public bool IsOverTime
        {
            get { return bIsOverTime1; }
            set { bIsOverTime1 = value; }
        }

        /// <summary>
        /// 数据入库人
        /// </summary>
        [Display(Name = "录入人")]
        public string strAddMan
        {
            get { return strAddMan1; }
            set { strAddMan1 = value; }
        }

        /// <summary>
        /// 数据入库时间
        /// </summary>
        [Display(Name = "录入时间")]
        public DateTime? dtmAddTime
        {
            get { return dtmAddTime1; }
            set { dtmAddTime1 = value; }
        }

        /// <summary>
        /// Makes a new instance and copies all 23 members one by one from the service proxy. Most
        /// targets share the server name apart from letter case. Five are renamed: IsNormal,
        /// IsUsed, IsFeeded, FeedTime and IsOverTime. The server's StrCompeteRate is not read here,
        /// because this class has no completion-rate member. A null serverModel throws
        /// NullReferenceException at the first member access, and nothing is returned.
        /// </summary>
        public static PatrolPieceModel ConvertToClientClass(K9PatrolManage.PatrolServices.PatrolPieceModel serverModel)
        {
            // Each call returns a separate object, so later edits to it leave the server model and
            // earlier results untouched.
            PatrolPieceModel result = new PatrolPieceModel();
            result.nID = serverModel.NID;
            result.nPlanID = serverModel.NPlanID;
            result.strGeoArea = serverModel.StrGeoArea;
            result.nPatrolManID = serverModel.NPatrolManID;
            result.strPatrolManName = serverModel.StrPatrolManName;
            result.strPatrolDept = serverModel.StrPatrolDept;
            result.dtmPlanTimeStart = serverModel.DtmPlanTimeStart;
            result.dtmPlanTimeEnd = serverModel.DtmPlanTimeEnd;
            result.bIsAssigned = serverModel.BIsAssigned;
            result.dtmAssignTime = serverModel.DtmAssignTime;
            result.strAssignMan = serverModel.StrAssignMan;
            result.strAssignType = serverModel.StrAssignType;
            result.bIsGeted = serverModel.BIsGeted;
            result.dtmGetTime = serverModel.DtmGetTime;
            result.BIsArrived = serverModel.BIsArrived;
            result.DtmArriveTime = serverModel.DtmArriveTime;
            // BIsFeeded and DtmFeedTime map onto the shorter client names IsFeeded and FeedTime.
            result.IsFeeded = serverModel.BIsFeeded;
            result.FeedTime = serverModel.DtmFeedTime;
            result.IsOverTime = serverModel.BIsOverTime;
            result.strAddMan = serverModel.StrAddMan;
            result.dtmAddTime = serverModel.DtmAddTime;
            // The setters are independent, so the order of these assignments does not change the
            // result.
            result.IsNormal = serverModel.BIsNormal;
            result.IsUsed = serverModel.BIsUsed;
            return result;
        }
    }

    /// <summary>
    /// 巡检线路实体类
    /// </summary>
    public class PatrolLinePieceModel
    {
        /// <summary>
        /// Same backing fields as PatrolPieceModel plus strCompleteRate1, 24 in all, with the same
        /// starting values.
        /// </summary>
        private int nID1;
        private int nPlanID1;
        private string strGeoArea1;
        private int nPatrolManID1;
        private string strPatrolManName1;
        private string strPatrolDept1;
        private bool bIsNormal1;
        private bool bIsUsed1;
        private bool bBIsArrived1;
        private DateTime? dtmArriveTime1;
        private bool bIsFeeded1;
        private DateTime? dtmFeedTime1;
        private DateTime? dtmPlanTimeStart1;
        private DateTime? dtmPlanTimeEnd1;
        /// <summary>
        /// Holds the completion rate as text; no parsing or range check is applied.
        /// </summary>
        private string strCompleteRate1;
        private bool bIsAssigned1;
        private DateTime? dtmAssignTime1;
        private string strAssignMan1;
        private string strAssignType1;
        private bool bIsGeted1;
        private DateTime? dtmGetTime1;
        private bool bIsOverTime1;
        private string strAddMan1;
        private DateTime? dtmAddTime1;
        /// <summary>
        /// ID
        /// </summary>
        [Display(Name = "ID")]
        public int nID
        {
            get { return nID1; }
            set { nID1 = value; }
        }

        /// <summary>
        /// 计划准备ID
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int nPlanID
        {
            get { return nPlanID1; }
            set { nPlanID1 = value; }
        }

        /// <summary>
        /// 地理空间信息
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string strGeoArea
        {
            get { return strGeoArea1; }
            set { strGeoArea1 = value; }
        }

        [Display(AutoGenerateField = false)]
        public int nPatrolManID
        {
            get { return nPatrolManID1; }
            set { nPatrolManID1 = value; }
        }
        /// <summary>
        /// 巡检员名称
        /// </summary>
        [Display(Name = "巡检员名称")]
        public string strPatrolManName
        {
            get { return strPatrolManName1; }
            set { strPatrolManName1 = value; }
        }

        /// <summary>
        /// 巡检单位
        /// </summary>
        [Display(Name = "巡检单位")]
        public string strPatrolDept
        {
            get { return strPatrolDept1; }
            set { strPatrolDept1 = value; }
        }
        /// <summary>
        /// 是否是常规任务
        /// </summary>
        [Display(Name = "是否常规任务")]
        public bool IsNormal
        {
            get { return bIsNormal1; }
            set { bIsNormal1 = value; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        [Display(Name = "是否启用任务")]
        public bool IsUsed
        {
            get { return bIsUsed1; }
            set { bIsUsed1 = value; }
        }

        /// <summary>
        /// 是否巡检段到位（适用于巡检线路）
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool BIsArrived
        {
            // Hidden here, though PatrolPieceModel shows the same flag with a caption. The
            // converter still copies it, so the value is present for code that reads it.
            get { return bBIsArrived1; }
            set { bBIsArrived1 = value; }
        }

        /// <summary>
        /// 巡检段到位时间（适用于巡检线路）
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? DtmArriveTime
        {
            // Also hidden in this class and filled from DtmArriveTime.
            get { return dtmArriveTime1; }
            set { dtmArriveTime1 = value; }
        }

        /// <summary>
        /// 巡检段是否已反馈(适用于巡检线路）
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsFeeded
        {
            get { return bIsFeeded1; }
            set { bIsFeeded1 = value; }
        }

        /// <summary>
        /// 巡检段反馈时间（适用于巡检线路）
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? FeedTime
        {
            get { return dtmFeedTime1; }
            set { dtmFeedTime1 = value; }
        }

        /// <summary>
        /// 巡检起始时间
        /// </summary>
        [Display(Name = "起始时间")]
        public DateTime? dtmPlanTimeStart
        {
            get { return dtmPlanTimeStart1; }
            set { dtmPlanTimeStart1 = value; }
        }
        /// <summary>
        /// 巡检结束时间
        /// </summary>
        [Display(Name = "结束时间")]
        public DateTime? dtmPlanTimeEnd
        {
            get { return dtmPlanTimeEnd1; }
            set { dtmPlanTimeEnd1 = value; }
        }

        /// <summary>
        /// 完成度（适用于巡检线路）
        /// </summary>
        [Display(Name = "完成率")]
        public string strCompleteRate
        {
            // Shown with a caption. It is the one member this class has that PatrolPieceModel
            // lacks, filled from the server's StrCompeteRate.
            get { return strCompleteRate1; }
            set { strCompleteRate1 = value; }
        }
        /// <summary>
        /// 是否已分配
        /// </summary>
        [Display(Name = "是否已分配")]
        public bool bIsAssigned
        {
            get { return bIsAssigned1; }
            set { bIsAssigned1 = value; }
        }

        /// <summary>
        /// 任务分配时间
        /// </summary>
        [Display(Name = "分配时间")]
        public DateTime? dtmAssignTime
        {
            get { return dtmAssignTime1; }
            set { dtmAssignTime1 = value; }
        }
        /// <summary>
        /// 任务分配人
        /// </summary>
        [Display(Name = "分配人")]
        public string strAssignMan
        {
            get { return strAssignMan1; }
            set { strAssignMan1 = value; }
        }

        /// <summary>
        /// 任务分配类型
        /// </summary>
        [Display(Name = "分配类型")]
        public string strAssignType
        {
            get { return strAssignType1; }
            set { strAssignType1 = value; }
        }
        /// <summary>
        /// 是否已获取
        /// </summary>
        [Display(Name = "是否已获取")]
        public bool bIsGeted
        {
            get { return bIsGeted1; }
            set { bIsGeted1 = value; }
        }

        /// <summary>
        /// 任务获取时间
        /// </summary>
        [Display(Name = "获取时间")]
        public DateTime? dtmGetTime
        {
            get { return dtmGetTime1; }
            set { dtmGetTime1 = value; }
        }

        [Display(AutoGenerateField = false)]
        public bool IsOverTime
        {
            get { return bIsOverTime1; }
            set { bIsOverTime1 = value; }
        }

        /// <summary>
        /// 数据入库人
        /// </summary>
        [Display(Name = "录入人")]
        public string strAddMan
        {
            get { return strAddMan1; }
            set { strAddMan1 = value; }
        }

        /// <summary>
        /// 数据入库时间
        /// </summary>
        [Display(Name = "录入时间")]
        public DateTime? dtmAddTime
        {
            get { return dtmAddTime1; }
            set { dtmAddTime1 = value; }
        }

        /// <summary>
        /// Takes the same server type as PatrolPieceModel.ConvertToClientClass and copies all 24
        /// members. It does the same work as that method plus the completion rate. It uses the same
        /// five renamed targets and the same null behaviour.
        /// </summary>
        public static PatrolLinePieceModel ConvertToClientClass(K9PatrolManage.PatrolServices.PatrolPieceModel serverModel)
        {
            PatrolLinePieceModel result = new PatrolLinePieceModel();
            result.nID = serverModel.NID;
            result.nPlanID = serverModel.NPlanID;
            result.strGeoArea = serverModel.StrGeoArea;
            result.nPatrolManID = serverModel.NPatrolManID;
            result.strPatrolManName = serverModel.StrPatrolManName;
            result.strPatrolDept = serverModel.StrPatrolDept;
            result.dtmPlanTimeStart = serverModel.DtmPlanTimeStart;
            result.dtmPlanTimeEnd = serverModel.DtmPlanTimeEnd;
            // The source member's spelling, StrCompeteRate, differs from the target name; the
            // value is copied as-is.
            result.strCompleteRate = serverModel.StrCompeteRate;
            result.bIsAssigned = serverModel.BIsAssigned;
            result.dtmAssignTime = serverModel.DtmAssignTime;
            result.strAssignMan = serverModel.StrAssignMan;
            result.strAssignType = serverModel.StrAssignType;
            result.bIsGeted = serverModel.BIsGeted;
            result.dtmGetTime = serverModel.DtmGetTime;
            result.BIsArrived = serverModel.BIsArrived;
            result.DtmArriveTime = serverModel.DtmArriveTime;
            result.IsFeeded = serverModel.BIsFeeded;
            result.FeedTime = serverModel.DtmFeedTime;
            result.IsOverTime = serverModel.BIsOverTime;
            result.strAddMan = serverModel.StrAddMan;
            result.dtmAddTime = serverModel.DtmAddTime;
            result.IsNormal = serverModel.BIsNormal;
            // The last two copies come from BIsNormal and BIsUsed, finishing the renamed pairs
            // before the new object is returned.
            result.IsUsed = serverModel.BIsUsed;
            return result;
        }
    }
}
