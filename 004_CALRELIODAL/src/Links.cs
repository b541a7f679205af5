/*
 * Gives read, add, update and bulk-delete access to the Links table through DbHelperSQLite, with
 * one column list shared by Add and Update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Links（friend links）
    /// </summary>
    public class Links
    {
        /// <summary>
        /// Shared by Add and Update, so a column added here is both inserted and overwritten on
        /// edit. Each name must match a Links model property exactly.
        /// </summary>
        private const string Fields = "name,url,pic,orders,types";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Links> GetModelList(string strWhere)
        {
            // strWhere is inserted verbatim after where, so it must be a full SQL condition.
            return DbHelperSQLite.GetModelList<Model.Links>("select * from Links where " + strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from Links where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("Links", idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Links GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.Links>("select * from Links where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Links model)
        {
            // Matches on the model's id and returns false when no row has that id.
            return DbHelperSQLite.Update("Links", Fields, "id", model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Links model)
        {
            return DbHelperSQLite.Insert("Links", Fields, model);
        }
    }
}
