/*
 * Reads and updates back-office accounts in the SQLite Admin table through DbHelperSQLite. It
 * offers a lookup by name and password, a fetch by id, and an update keyed on id. All values are
 * passed as SqliteParameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Admin（back-office accounts）
    /// </summary>
    public class Admin
    {
        /// <summary>
        /// These are the columns Update writes; id is named separately as the key.
        /// </summary>
        private const string Fields = "nikename,password";

        /// <summary>
        /// 按用户名和密码取登录用户
        /// </summary>
        public List<Model.Admin> GetModelListForLogin(string name, string pass)
        {
            // Returns a list, so no match gives an empty list rather than null, and duplicate rows
            // would all come back. The password is compared exactly as passed in.
            return DbHelperSQLite.GetModelList<Model.Admin>("select * from Admin where name=@name and password=@password", new SqliteParameter("@name", name), new SqliteParameter("@password", pass));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Admin GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.Admin>("select * from Admin where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Admin model)
        {
            return DbHelperSQLite.Update("Admin", Fields, "id", model);
        }
    }
}
