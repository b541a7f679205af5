/*
 * Reads, updates and bulk-deletes User_Work_Info rows through DbHelperSQLite, returning either a
 * DataSet or typed models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:User_Work_Info（member shop/work profile (store audit)）
    /// </summary>
    public class User_Work_Info
    {
        /// <summary>
        /// Update sets only these four columns, so the row's other columns keep their stored
        /// values.
        /// </summary>
        private const string Fields = "name,position,info,business";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from User_Work_Info where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Takes ids such as "5,9"; each item must parse as an integer.
            return DbHelperSQLite.DeleteList("User_Work_Info", idlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.User_Work_Info> GetModelList(string strWhere)
        {
            return DbHelperSQLite.GetModelList<Model.User_Work_Info>("select * from User_Work_Info where " + strWhere);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.User_Work_Info model)
        {
            // Filters on the model's id and returns false when no row matches.
            return DbHelperSQLite.Update("User_Work_Info", Fields, "id", model);
        }
    }
}
