/*
 * Reads, adds, updates and bulk-deletes U_Msg rows through DbHelperSQLite, using one column list
 * for both insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Msg（visitors' messages (Service/AddMsg.ashx)）
    /// </summary>
    public class U_Msg
    {
        /// <summary>
        /// Update rewrites every one of these columns, so load a model fully, for example through
        /// GetModel, before changing State and saving it.
        /// </summary>
        private const string Fields = "msg,msgtitle,types,UserId,State,Addtimes";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after where unchanged.
            return DbHelperSQLite.Query("select * from U_Msg where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("U_Msg", idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Msg GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.U_Msg>("select * from U_Msg where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Msg model)
        {
            return DbHelperSQLite.Update("U_Msg", Fields, "id", model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Msg model)
        {
            // Sets the model's id to the new row's id on success.
            return DbHelperSQLite.Insert("U_Msg", Fields, model);
        }
    }
}
