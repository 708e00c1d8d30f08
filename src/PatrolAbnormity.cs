/*
 * Client-side record of one patrol abnormity: who patrolled, which department, when the abnormity
 * started and ended, whether it is still open, its detail and the handling opinion. Each property
 * carries a Display name used as its label, and the static ConvertTo copies a service-side
 * PatrolServices.PatrolAbnormity into this type field by field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PatrolServices = K9PatrolManage.PatrolServices;

namespace K9PatrolManage
{
    /// <summary>
    /// 巡检异常表
    /// </summary>
    public class PatrolAbnormity
    {
        private int id;
       /// <summary>
       /// ID
       /// </summary>
        [Display(Name="ID")]
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        private string patrolManName;
        /// <summary>
        /// 巡检员名称
        /// </summary>
        [Display(Name = "巡检员名称")]
        public string PatrolManName
        {
            get
            {
                return patrolManName;
            }
            set
            {
                patrolManName = value;
            }
        }

        private string patrolDept;
        /// <summary>
        /// 巡检部门
        /// </summary>
        [Display(Name = "巡检部门")]
        public string PatrolDept
        {
            get
            {
                return patrolDept;
            }
            set
            {
                patrolDept = value;
            }
        }

        /// <summary>
        /// Nullable, so a record without a start time keeps null instead of a default date.
        /// </summary>
        private DateTime? errStartTime;
        /// <summary>
        /// 异常开始时间
        /// </summary>
        [Display(Name = "异常开始时间")]
        public DateTime? ErrStartTime
        {
            get
            {
                return errStartTime;
            }
            set
            {
                errStartTime = value;
            }
        }

        /// <summary>
        /// Nullable like the start time; the pair is copied as-is and is not checked for order.
        /// </summary>
        private DateTime? errEndTime;
        /// <summary>
        /// 异常结束时间
        /// </summary>
        [Display(Name = "异常结束时间")]
        public DateTime? ErrEndTime
        {
            get
            {
                return errEndTime;
            }
            set
            {
                errEndTime = value;
            }
        }

        /// <summary>
        /// Three-valued: true, false or null, copied unchanged from the service object.
        /// </summary>
        private bool? isExist;
        /// <summary>
        ///  逻辑字段
        /// </summary>
        [Display(Name = "是否未处理")]
        public bool? IsExist
        {
            get
            {
                return isExist;
            }
            set
            {
                isExist = value;
            }
        }
        private string errDetail;
        /// <summary>
        /// 异常详情
        /// </summary>
        [Display(Name = "异常详情")]
        public string ErrDetail
        {
            get
            {
                return errDetail;
            }
            set
            {
                errDetail = value;
            }
        }

        private string errReason;
        /// <summary>
        /// 处理意见
        /// </summary>
        [Display(Name = "处理意见")]
        public string ErrReason
        {
            get
            {
                return errReason;
            }
            set
            {
                errReason = value;
            }
        }

        /// <summary>
        /// 将服务端对象类型转换成前端对象类型
        /// </summary>
        /// <param name="serverAb">服务端对象</param>
        /// <returns>前端对象</returns>
        public static PatrolAbnormity ConvertTo(K9PatrolManage.PatrolServices.PatrolAbnormity serverAb)
        {
            // Copies all eight values one to one, so a new service field is dropped unless added
            // here; a null serverAb throws NullReferenceException when its first member is read.
            // IsExist is set through its backing field, which is the same as using its trivial
            // setter.
            return new PatrolAbnormity()
            {
                ID = serverAb.ID,
                PatrolManName = serverAb.PatrolManName,
                PatrolDept = serverAb.PatrolDept,
                ErrStartTime = serverAb.ErrStartTime,
                ErrEndTime = serverAb.ErrEndTime,
                ErrDetail = serverAb.ErrDetail,
                ErrReason = serverAb.ErrReason,
                isExist = serverAb.IsExist
            };

        }
    }
}
