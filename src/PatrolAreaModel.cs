namespace K9PatrolManage
{
    using K9PatrolManage.PatrolServices;
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.DataAnnotations;
    /// <summary>
    /// A plain data holder with no validation or change notification; every property is an
    /// auto-property with a public setter.
    /// </summary>
    public class PatrolAreaModel
    {
        [Display(Name="ID")]
        public int ID { get; set; }
        [Display(Name = "区域名称")]
        public string AreaName { get; set; }
        [Display(AutoGenerateField=false)]
        public int nPlanID { get; set; }
        [Display(AutoGenerateField=false)]
        public string OriginalArea { get; set; }
        [Display(AutoGenerateField = false)]
        public byte[] AreaGrid { get; set; }
        [Display(AutoGenerateField = false)]
        public string AreaBoundary { get; set; }
        [Display(AutoGenerateField = false)]
        public int PatrolManID { get; set; }
        [Display(Name = "巡检员名称")]
        public string PatrolManName { get; set; }
        [Display(Name = "巡检单位")]
        public string PatrolDept { get; set; }
         /// <summary>
         /// Nullable DateTimes let a plan, assignment, pickup or arrival time be absent instead of
         /// defaulting to DateTime.MinValue.
         /// </summary>
         [Display(Name = "计划开始时间")]
        public DateTime? PlanStartTime { get; set; }
         [Display(Name = "计划结束时间")]
        public DateTime? PlanEndTime { get; set; }
         /// <summary>
         /// Booleans default to false, so a newly constructed model reads as not picked up, not
         /// arrived and not assigned until set.
         /// </summary>
         [Display(Name = "是否已获取")]
        public bool bIsGeted { get; set; }
        [Display(Name = "获取时间")]
        public DateTime? dtmGetTime { get; set; }
         [Display(Name = "是否已到位")]
        public bool BIsArrived { get; set; }
        [Display(Name = "到位时间")]
        public DateTime? DtmArriveTime { get; set; }
         [Display(Name = "是否已分配")]
        public bool bIsAssigned { get; set; }
        [Display(Name = "分配时间")]
        public DateTime? dtmAssignTime { get; set; }
         [Display(Name = "分配人")]
        public string strAssignMan { get; set; }
         [Display(Name = "分配类型")]
        public string strAssignType { get; set; }
        [Display(Name = "录入人")]
        public string strAddMan { get; set; }
        [Display(Name = "录入时间")]
        public DateTime? dtmAddTime { get; set; }
        [Display(Name="备注")]
        public string Remark { get; set; }
        /// <summary>
        /// Maps names across casing differences, for example NPlanID to nPlanID and BIsAssigned to
        /// bIsAssigned. AreaGrid is not set here, so it stays null on the result. The area argument
        /// is dereferenced directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static PatrolAreaModel ConvertTo(PatrolArea area)
        {
            return new PatrolAreaModel
            {
                ID = area.ID,
                AreaName = area.AreaName,
                OriginalArea = area.OriginalArea,
                AreaBoundary = area.AreaBoundary,
                PatrolManID = area.PatrolManID,
                PatrolManName = area.PatrolManName,
                PatrolDept = area.PatrolDept,
                nPlanID = area.NPlanID,
                PlanStartTime = area.PlanStartTime,
                PlanEndTime = area.PlanEndTime,
                Remark = area.Remark,
                bIsAssigned = area.BIsAssigned,
                dtmAssignTime = area.DtmAssignTime,
                strAssignMan = area.StrAssignMan,
                strAssignType = area.StrAssignType,
                bIsGeted = area.BIsGeted,
                dtmGetTime = area.DtmGetTime, 
                BIsArrived = area.BIsArrived, 
                DtmArriveTime = area.DtmArriveTime, 
                strAddMan = area.StrAddMan, 
                dtmAddTime = area.DtmAddTime
            };
        }
    }
}
