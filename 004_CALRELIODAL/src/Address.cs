/*
 * Maps Model.Address to the SQLite Address table through DbHelperSQLite. Add passes the table
 * name, the Fields list and the model to Insert, and GetModel reads one row by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Address（shipping addresses entered in Shop.aspx）
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Lists every Model.Address property except id.
        /// </summary>
        private const string Fields = "name,phone,address,sheng,shi,xian,age,allphone,Email,Sex,work,state,type,userid";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Address model)
        {
            return DbHelperSQLite.Insert("Address", Fields, model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Address GetModel(int id)
        {
            // The id is sent as a SqliteParameter rather than pasted into the SQL text.
            return DbHelperSQLite.GetModel<Model.Address>("select * from Address where id=@id", new SqliteParameter("@id", id));
        }
    }
}
