// Part of the replacement for the module's server: PatrolService operations on the workflows a
// user may use and their description words (流程描述), which feedback fields name as events.
using System.Collections.Generic;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Flows
    {
        readonly PatrolDb db;

        public Flows(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// One entry per description of each flow the user may use; a flow without descriptions
        /// gives one entry with an empty description, so that one can be added to it.
        /// </summary>
        public ErrorMsg GetFlowNameCodeList(int userID, out List<FlowNameCode> flows)
        {
            flows = new List<FlowNameCode>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT f.ID, f.流程名称, d.描述 FROM 工作流 f JOIN 流程用户 u ON u.流程ID = f.ID " +
                    "LEFT JOIN 流程描述 d ON d.流程ID = f.ID WHERE u.用户ID = @p0 ORDER BY f.ID, d.ID", userID))
                {
                    flows.Add(new FlowNameCode
                    {
                        FlowID = PatrolDb.Int(r["ID"]),
                        FlowName = r["流程名称"] as string,
                        Description = PatrolDb.Text(r["描述"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// operCode "add" adds flowNameCode.Description to flow FlowID (refused when the flow is
        /// unknown, the text empty or already there); "delete" removes it (refused when absent).
        /// </summary>
        public ErrorMsg ModifyFlowDescription(FlowNameCode flowNameCode, string operCode)
        {
            if (flowNameCode == null || string.IsNullOrWhiteSpace(flowNameCode.Description))
                return ErrorMsg.Failed;
            string description = flowNameCode.Description.Trim();
            using (SqliteConnection connection = db.Open())
            {
                switch (operCode)
                {
                    case "add":
                        if (PatrolDb.Scalar(connection, "SELECT ID FROM 工作流 WHERE ID = @p0", flowNameCode.FlowID) == null
                            || PatrolDb.Scalar(connection, "SELECT ID FROM 流程描述 WHERE 流程ID = @p0 AND 描述 = @p1", flowNameCode.FlowID, description) != null)
                            return ErrorMsg.DBOperError;
                        PatrolDb.Execute(connection, "INSERT INTO 流程描述 (流程ID, 描述) VALUES (@p0, @p1)", flowNameCode.FlowID, description);
                        return ErrorMsg.Success;
                    case "delete":
                        return PatrolDb.Execute(connection, "DELETE FROM 流程描述 WHERE 流程ID = @p0 AND 描述 = @p1", flowNameCode.FlowID, description) > 0
                            ? ErrorMsg.Success : ErrorMsg.DBOperError;
                    default:
                        return ErrorMsg.Failed;
                }
            }
        }
    }
}
