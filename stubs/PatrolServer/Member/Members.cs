// Part of the replacement for the module's server: MemberService.svc, the operation of the host's
// member service that the module calls. Users and their passwords are in 用户.
using Microsoft.Data.Sqlite;

namespace PatrolServer.Member
{
    public class Members
    {
        readonly PatrolDb db;

        public Members(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// Sets the user's password to newPwd when oldPwd is the current one. The reply is empty on
        /// success, else the text the password screen shows.
        /// </summary>
        public string ChangeUserPassword(int userId, string oldPwd, string newPwd)
        {
            if (string.IsNullOrEmpty(newPwd))
                return "新密码不能为空！";
            using (SqliteConnection connection = db.Open())
            {
                string current = PatrolDb.Scalar(connection, "SELECT 密码 FROM 用户 WHERE ID = @p0", userId) as string;
                if (current == null)
                    return "用户不存在！";
                if (current != (oldPwd ?? ""))
                    return "原密码错误，请重新输入！";
                PatrolDb.Execute(connection, "UPDATE 用户 SET 密码 = @p0 WHERE ID = @p1", newPwd, userId);
            }
            return "";
        }
    }
}
