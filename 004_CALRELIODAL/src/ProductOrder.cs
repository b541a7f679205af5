/*
 * Inserts one row into ProductOrder through DbHelperSQLite.Insert, binding the eleven listed
 * columns from same-named model properties and storing the new id on the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:ProductOrder（front-end order form (Order.ashx)）
    /// </summary>
    public class ProductOrder
    {
        private const string Fields = "addtime,content,email,name,phone,qq,states,title,types,productid,address";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.ProductOrder model)
        {
            return DbHelperSQLite.Insert("ProductOrder", Fields, model);
        }
    }
}
