/*
 * Loads, adds and updates U_fund rows through DbHelperSQLite, finding a row by userid but updating
 * it by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_fund（member balance (one row per user)）
    /// </summary>
    public class U_fund
    {
        private const string Fields = "addtime,money,userid";

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_fund GetModel(string userid)
        {
            // userid is bound as text. If several rows match, only the first is returned; if none
            // does, the result is null.
            return DbHelperSQLite.GetModel<Model.U_fund>("select * from U_fund where userid=@userid", new SqliteParameter("@userid", userid));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_fund model)
        {
            // Filters on id, not userid, so the model must carry the id read by GetModel or set by
            // Add.
            return DbHelperSQLite.Update("U_fund", Fields, "id", model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_fund model)
        {
            return DbHelperSQLite.Insert("U_fund", Fields, model);
        }
    }
}
