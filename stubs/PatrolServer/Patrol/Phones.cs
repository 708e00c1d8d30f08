// Part of the replacement for the module's server: PatrolService operations on handsets (手持端).
// A handset is in use (nPhone_Used 1) while an inspector holds it; the screens leave such a
// handset out of the inspector's choice and ask before deleting it.
using System.Collections.Generic;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Phones
    {
        readonly PatrolDb db;

        public Phones(PatrolDb db)
        {
            this.db = db;
        }

        public ErrorMsg GetPhone(out List<PhoneMod> phones)
        {
            phones = new List<PhoneMod>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT h.*, EXISTS (SELECT 1 FROM 巡检员 i WHERE i.手持端ID = h.ID) AS 在用 FROM 手持端 h ORDER BY h.ID"))
                {
                    phones.Add(new PhoneMod
                    {
                        nPhone_Id = PatrolDb.Int(r["ID"]),
                        strPhone_Number = PatrolDb.Text(r["号码"]),
                        strPhone_Factory = PatrolDb.Text(r["生产厂家"]),
                        strPhone_Model = PatrolDb.Text(r["型号"]),
                        strPhone_Remark = PatrolDb.Text(r["备注"]),
                        nPhone_Used = PatrolDb.Int(r["在用"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>An empty number is refused (Failed), a number another handset has too (DBOperError).</summary>
        public ErrorMsg AddPhone(PhoneMod phone)
        {
            if (phone == null || string.IsNullOrWhiteSpace(phone.strPhone_Number))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            {
                if (PatrolDb.Scalar(connection, "SELECT ID FROM 手持端 WHERE 号码 = @p0", phone.strPhone_Number.Trim()) != null)
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "INSERT INTO 手持端 (号码, 生产厂家, 型号, 备注) VALUES (@p0, @p1, @p2, @p3)",
                    phone.strPhone_Number.Trim(), phone.strPhone_Factory ?? "", phone.strPhone_Model ?? "", phone.strPhone_Remark ?? "");
            }
            return ErrorMsg.Success;
        }

        /// <summary>Overwrites handset nPhone_Id's details; whether it is in use stays as it is.</summary>
        public ErrorMsg EditPhone(PhoneMod phone)
        {
            if (phone == null || string.IsNullOrWhiteSpace(phone.strPhone_Number))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            {
                if (PatrolDb.Scalar(connection, "SELECT ID FROM 手持端 WHERE 号码 = @p0 AND ID <> @p1", phone.strPhone_Number.Trim(), phone.nPhone_Id) != null)
                    return ErrorMsg.DBOperError;
                return PatrolDb.Execute(connection, "UPDATE 手持端 SET 号码 = @p0, 生产厂家 = @p1, 型号 = @p2, 备注 = @p3 WHERE ID = @p4",
                    phone.strPhone_Number.Trim(), phone.strPhone_Factory ?? "", phone.strPhone_Model ?? "", phone.strPhone_Remark ?? "", phone.nPhone_Id) > 0
                    ? ErrorMsg.Success : ErrorMsg.DBOperError;
            }
        }

        /// <summary>Deletes the handset; an inspector holding it is left without one.</summary>
        public ErrorMsg DelPhone(int nPhoneId)
        {
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                if (PatrolDb.Execute(connection, "DELETE FROM 手持端 WHERE ID = @p0", nPhoneId) == 0)
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "UPDATE 巡检员 SET 手持端ID = 0 WHERE 手持端ID = @p0", nPhoneId);
                work.Commit();
            }
            return ErrorMsg.Success;
        }
    }
}
