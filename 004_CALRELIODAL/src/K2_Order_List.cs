/*
 * Reads, adds and bulk-deletes rows of the K2_Order_List table, with each call passed straight to
 * DbHelperSQLite. This class offers no update method, so it changes stored orders only by adding
 * or deleting them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:K2_Order_List（shop orders (Shop.aspx / admin ProductOrder)）
    /// </summary>
    public class K2_Order_List
    {
        private const string Fields = "address,addtime,paystate,price,Product_List,state,userid";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from K2_Order_List where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // idlist is a comma-separated list of integer ids such as "5,9"; a non-numeric item
            // throws.
            return DbHelperSQLite.DeleteList("K2_Order_List", idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.K2_Order_List GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.K2_Order_List>("select * from K2_Order_List where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.K2_Order_List model)
        {
            // On success, the model's id property receives the new row's id.
            return DbHelperSQLite.Insert("K2_Order_List", Fields, model);
        }
    }
}
