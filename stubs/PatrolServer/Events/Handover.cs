// Part of the replacement for the module's server: EventService operations that move a case through
// its workflow's steps. The id the module passes (EventInfo.ID0) is the case's open step (事件步骤):
// handing it over closes that step and opens the target step with the chosen user; a step handed
// over, or a case archived, no longer takes the id.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using K9PatrolManage.EventService;
using MapGISClientControl.MemberRuntime;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Events
{
    public class Handover
    {
        readonly PatrolDb db;

        public Handover(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>The open step id with its case, flow and step order; null when not open.</summary>
        static Dictionary<string, object> OpenStep(SqliteConnection connection, long id)
        {
            return PatrolDb.Rows(connection,
                "SELECT s.ID, s.事件ID, s.环节ID, e.事件编号, e.事件名称, e.流程ID, f.流程名称, h.环节名称, h.序号 FROM 事件步骤 s " +
                "JOIN 事件 e ON e.ID = s.事件ID JOIN 工作流 f ON f.ID = e.流程ID JOIN 流程环节 h ON h.ID = s.环节ID " +
                "WHERE s.ID = @p0 AND s.完成时间 IS NULL AND e.是否归档 = 0", id).FirstOrDefault();
        }

        /// <summary>The flow's steps before (back) or after the step, nearest first.</summary>
        static List<Dictionary<string, object>> Neighbours(SqliteConnection connection, Dictionary<string, object> step, bool back)
        {
            return PatrolDb.Rows(connection, back
                ? "SELECT ID, 环节名称 FROM 流程环节 WHERE 流程ID = @p0 AND 序号 < @p1 ORDER BY 序号 DESC"
                : "SELECT ID, 环节名称 FROM 流程环节 WHERE 流程ID = @p0 AND 序号 > @p1 ORDER BY 序号", step["流程ID"], step["序号"]);
        }

        /// <summary>
        /// Forward: the next step. Back: backID when it is an earlier step of the flow, the
        /// previous step for 0. Null for other directions or when there is no such step.
        /// </summary>
        static Dictionary<string, object> Target(SqliteConnection connection, Dictionary<string, object> step, HandoverDirection direction, int backID)
        {
            if (direction == HandoverDirection.Forward)
                return Neighbours(connection, step, false).FirstOrDefault();
            if (direction == HandoverDirection.Back)
                return Neighbours(connection, step, true).FirstOrDefault(s => backID == 0 || PatrolDb.Int(s["ID"]) == backID);
            return null;
        }

        /// <summary>
        /// The target step as a root node with a checkable node "stepId/userId" for each of its users
        /// (every user when filter is false); a root with no children when there is no target.
        /// </summary>
        static TreeNodeSerializable UserTree(SqliteConnection connection, Dictionary<string, object> target, bool filter)
        {
            TreeNodeSerializable root = new TreeNodeSerializable { ShowCheckBox = false, Text = "", Value = "", ChildNodes = new List<TreeNodeSerializable>() };
            if (target == null)
                return root;
            root.Text = (string)target["环节名称"];
            root.Value = PatrolDb.Text(target["ID"]);
            foreach (Dictionary<string, object> user in PatrolDb.Rows(connection, filter
                ? "SELECT u.ID, u.真实姓名 FROM 用户 u JOIN 环节用户 s ON s.用户ID = u.ID WHERE s.环节ID = @p0 ORDER BY u.ID"
                : "SELECT ID, 真实姓名 FROM 用户 ORDER BY ID", target["ID"]))
            {
                root.ChildNodes.Add(new TreeNodeSerializable
                {
                    ShowCheckBox = true,
                    Text = PatrolDb.Text(user["真实姓名"]),
                    Value = root.Value + "/" + PatrolDb.Text(user["ID"]),
                    ChildNodes = new List<TreeNodeSerializable>()
                });
            }
            return root;
        }

        /// <summary>
        /// The open step's case, the directions it can go (Forward while a later step exists, Back
        /// while an earlier one does), the earlier steps to go back to, and the next step's users.
        /// </summary>
        public StepHandoverInfo GetStepHandoverInfo(long id)
        {
            using (SqliteConnection connection = db.Open())
            {
                Dictionary<string, object> step = OpenStep(connection, id);
                if (step == null)
                    throw new InvalidOperationException("案件已移交或已归档");
                Dictionary<string, object> next = Target(connection, step, HandoverDirection.Forward, 0);
                Dictionary<int, string> earlier = Neighbours(connection, step, true)
                    .ToDictionary(s => PatrolDb.Int(s["ID"]), s => (string)s["环节名称"]);
                Dictionary<HandoverDirection, string> directions = new Dictionary<HandoverDirection, string>();
                if (next != null)
                    directions.Add(HandoverDirection.Forward, "移交下一环节");
                if (earlier.Count > 0)
                    directions.Add(HandoverDirection.Back, "回退");
                return new StepHandoverInfo
                {
                    ActiveIds = earlier,
                    HandoverDirections = directions,
                    Info = new StepInfo
                    {
                        ActivityName = (string)step["环节名称"],
                        CaseNo = (string)step["事件编号"],
                        CaseName = PatrolDb.Text(step["事件名称"]),
                        FlowName = (string)step["流程名称"]
                    },
                    UserTree = UserTree(connection, next, true)
                };
            }
        }

        public TreeNodeSerializable GetStepHandoverToUsers(long id, HandoverDirection direction, bool filter, string option, int backID)
        {
            using (SqliteConnection connection = db.Open())
            {
                Dictionary<string, object> step = OpenStep(connection, id);
                if (step == null)
                    throw new InvalidOperationException("案件已移交或已归档");
                return UserTree(connection, Target(connection, step, direction, backID), filter);
            }
        }

        /// <summary>
        /// Hands the open step id on to one user of au at the target step (Forward: the next step,
        /// Back: an earlier one), with au's time limit in hours; the step is closed as handled by
        /// userID with option as its remark. Replies "" on success, else the reason.
        /// </summary>
        public string HandoverCase(int id, int userID, HandoverDirection direction, string option, List<ActivityAndUserPolymer> au)
        {
            if (direction != HandoverDirection.Forward && direction != HandoverDirection.Back)
                return "不支持此移交方式";
            List<ActivityAndUserPolymer> chosen = (au ?? new List<ActivityAndUserPolymer>())
                .GroupBy(p => new { p.ActivityID, p.UserID }).Select(g => g.Last()).ToList();
            if (chosen.Count != 1)
                return "请选择一位承办人";
            ActivityAndUserPolymer to = chosen[0];
            if (to.Preset_TimeLimite < 0 || double.IsNaN(to.Preset_TimeLimite))
                return "时限不能为负";
            DateTime now = DateTime.Now;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                Dictionary<string, object> step = OpenStep(connection, id);
                if (step == null)
                    return "案件已移交或已归档";
                if (PatrolDb.Scalar(connection, "SELECT 1 FROM 用户 WHERE ID = @p0", userID) == null
                    || PatrolDb.Scalar(connection, "SELECT 1 FROM 用户 WHERE ID = @p0", to.UserID) == null)
                    return "用户不存在";
                Dictionary<string, object> target = Target(connection, step, direction, direction == HandoverDirection.Back ? to.ActivityID : 0);
                if (target == null || PatrolDb.Int(target["ID"]) != to.ActivityID)
                    return "所选环节不能接收此案件";
                PatrolDb.Execute(connection, "UPDATE 事件步骤 SET 完成时间 = @p1, 承办人ID = @p2, 意见 = @p3 WHERE ID = @p0", id, now, userID, option ?? "");
                PatrolDb.Execute(connection, "INSERT INTO 事件步骤 (事件ID, 环节ID, 承办人ID, 接收时间, 时限) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    step["事件ID"], to.ActivityID, to.UserID, now, to.Preset_TimeLimite);
                PatrolDb.Execute(connection, "UPDATE 事件 SET 当前环节ID = @p1, 当前承办人ID = @p2 WHERE ID = @p0", step["事件ID"], to.ActivityID, to.UserID);
                work.Commit();
            }
            return "";
        }

        /// <summary>Closes the last step of a case that stands at its flow's last step and archives it.</summary>
        public void ArchiveCase(string caseNo)
        {
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                object id = PatrolDb.Scalar(connection,
                    "SELECT s.ID FROM 事件步骤 s JOIN 事件 e ON e.ID = s.事件ID WHERE e.事件编号 = @p0 AND s.完成时间 IS NULL AND e.是否归档 = 0", caseNo);
                Dictionary<string, object> step = id == null ? null : OpenStep(connection, Convert.ToInt64(id, CultureInfo.InvariantCulture));
                if (step == null)
                    throw new InvalidOperationException("案件不存在或已归档");
                if (Target(connection, step, HandoverDirection.Forward, 0) != null)
                    throw new InvalidOperationException("案件未到流程的最后环节，不能归档");
                DateTime now = DateTime.Now;
                PatrolDb.Execute(connection, "UPDATE 事件步骤 SET 完成时间 = @p1 WHERE ID = @p0", step["ID"], now);
                PatrolDb.Execute(connection, "UPDATE 事件 SET 是否归档 = 1, 归档时间 = @p1, 当前环节ID = NULL, 当前承办人ID = NULL WHERE ID = @p0", step["事件ID"], now);
                work.Commit();
            }
        }
    }
}
