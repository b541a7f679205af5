using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:WebConfig（site switches: row 1 watermark text or picture, row 2 watermark on or off, row 3 static or dynamic pages）
    /// </summary>
    public class WebConfig
    {
        private const string Fields = "key,value";

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WebConfig GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.WebConfig>("select * from WebConfig where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WebConfig model)
        {
            return DbHelperSQLite.Update("WebConfig", Fields, "id", model);
        }
    }
}
