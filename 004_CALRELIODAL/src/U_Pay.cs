/*
 * Reads, adds, updates and bulk-deletes U_Pay rows through DbHelperSQLite, with one column list
 * serving both insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Pay（payments / top-ups）
    /// </summary>
    public class U_Pay
    {
        /// <summary>
        /// usreid must match the model property name exactly, because DbHelperSQLite looks up each
        /// field as a property by its exact name.
        /// </summary>
        private const string Fields = "addtime,amount,number,usreid,state";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from U_Pay where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("U_Pay", idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Pay GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.U_Pay>("select * from U_Pay where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Pay model)
        {
            // Overwrites all five columns of the row with the model's id, so load the row first to
            // keep the values you are not changing.
            return DbHelperSQLite.Update("U_Pay", Fields, "id", model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Pay model)
        {
            return DbHelperSQLite.Insert("U_Pay", Fields, model);
        }
    }
}
