/*
 * Reads, adds, updates and bulk-deletes rows of the ProductList table through DbHelperSQLite, with
 * one column list serving both insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:ProductList（product category tree）
    /// </summary>
    public class ProductList
    {
        /// <summary>
        /// fatherid is stored as given; nothing here checks that it refers to an existing row.
        /// </summary>
        private const string Fields = "fatherid,name,orders,states";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from ProductList where " + strWhere);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.ProductList model)
        {
            return DbHelperSQLite.Insert("ProductList", Fields, model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ProductList GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.ProductList>("select * from ProductList where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ProductList model)
        {
            // Rewrites all four columns of the row whose id matches the model's id, and returns
            // false if none matches.
            return DbHelperSQLite.Update("ProductList", Fields, "id", model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Accepts ids such as "5,9"; every item must parse as an integer.
            return DbHelperSQLite.DeleteList("ProductList", idlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ProductList> GetModelList(string strWhere)
        {
            // strWhere follows where verbatim and must be a complete condition.
            return DbHelperSQLite.GetModelList<Model.ProductList>("select * from ProductList where " + strWhere);
        }
    }
}
