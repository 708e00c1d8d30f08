/*
 * Declares an abstract base of public fields for one patrol task record: its plan and area, the
 * assigned patrol man and department, and flags paired with times for arrival, feedback, the
 * planned window, assignment, getting and overtime. It holds no logic of its own.
 */
namespace K9PatrolManage
{
    public abstract class PatrolModel
    {
        public int nID;

        public int nPlanID;

        public string strGeoArea;

        public int nPatrolManID;

        public string strPatrolManName;

        public string strPatrolDept;

        public bool IsNormal;

        public bool IsUsed;

        public bool BIsArrived;

        /// <summary>
        /// Time fields are nullable, so null means no time is set.
        /// </summary>
        public System.Nullable<System.DateTime> DtmArriveTime;

        public bool IsFeeded;

        public System.Nullable<System.DateTime> FeedTime;

        public System.Nullable<System.DateTime> dtmPlanTimeStart;

        public System.Nullable<System.DateTime> dtmPlanTimeEnd;

        public bool bIsAssigned;

        public System.Nullable<System.DateTime> dtmAssignTime;

        public string strAssignMan;

        public string strAssignType;

        public bool bIsGeted;

        public System.Nullable<System.DateTime> dtmGetTime;

        public bool IsOverTime;

        public string strAddMan;

        public System.Nullable<System.DateTime> dtmAddTime;

        /// <summary>
        /// Protected, so only subclasses can create instances.
        /// </summary>
        protected PatrolModel()
        {
        }
    }
}
