/*
 * Keeps one application-wide static list of plan rows removed by scheduling, each row a
 * column-name-to-value dictionary. Every caller shares that one instance, and the setter swaps it
 * whole, so references taken earlier keep pointing at the old list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using K9PatrolManage.PatrolServices;
using System.ComponentModel.DataAnnotations;
namespace K9PatrolManage
{
    /// <summary>
    /// 前端巡检计划数据实体集合类
    /// </summary>
    public class PatrolDataSession
    {
        private static List<Dictionary<string, object>> canceledPlanRows = new List<Dictionary<string, object>>();
        /// <summary>
        /// 被调度删除的行集合
        /// </summary>
        public static List<Dictionary<string, object>> CanceledPlanRows
        {
            get
            {
                return PatrolDataSession.canceledPlanRows;
            }
            set
            {
                PatrolDataSession.canceledPlanRows = value;
            }
        }
    }
}
