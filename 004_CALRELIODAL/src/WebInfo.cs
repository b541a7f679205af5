/*
 * Reads a WebInfo row by id and writes a model back, handing both the query and the update to the
 * shared DbHelperSQLite helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:WebInfo（site info (row 1)）
    /// </summary>
    public class WebInfo
    {
        /// <summary>
        /// Columns that Update writes, comma-separated; id is not among them because it is passed
        /// separately as the key column.
        /// </summary>
        private const string Fields = "yingxiao,webindexname,templatepath,websitename,record,QQ,postcode,phone,keywords,footwords,email,description,copyright,companyname,allphone,address,hotsearch";

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WebInfo GetModel(int id)
        {
            // The id is bound as @id rather than spliced into the SQL text.
            return DbHelperSQLite.GetModel<Model.WebInfo>("select * from WebInfo where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WebInfo model)
        {
            return DbHelperSQLite.Update("WebInfo", Fields, "id", model);
        }
    }
}
