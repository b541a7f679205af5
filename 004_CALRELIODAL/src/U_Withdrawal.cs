/*
 * Reads, updates and bulk-deletes U_Withdrawal rows through DbHelperSQLite; this class offers no
 * insert method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Withdrawal（withdrawal requests）
    /// </summary>
    public class U_Withdrawal
    {
        /// <summary>
        /// Used only by Update, which sets all twelve columns from the model, so load the unchanged
        /// values first.
        /// </summary>
        private const string Fields = "bandkname,username,UserBankKaiHu,UserCardId,UserReadName,money,moneyTrue,poundage,returntime,states,msg,userid";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from U_Withdrawal where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("U_Withdrawal", idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Withdrawal GetModel(int id)
        {
            // Returns null when no row has that id.
            return DbHelperSQLite.GetModel<Model.U_Withdrawal>("select * from U_Withdrawal where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Withdrawal model)
        {
            // Returns false when no row matches the model's id.
            return DbHelperSQLite.Update("U_Withdrawal", Fields, "id", model);
        }
    }
}
