/*
 * Manages member rows in the users table through DbHelperSQLite. It covers existence and login
 * checks, lookup by id or by name, add, update and bulk delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Users（member accounts）
    /// </summary>
    public class U_Users
    {
        /// <summary>
        /// Shared by Add and Update, so an update rewrites Pass and every other listed column with
        /// the model's current values.
        /// </summary>
        private const string Fields = "Names,Pass,NikeNames,Email,Addtime,store";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from users where " + strWhere);
        }

        /// <summary>
        /// 是否存在该用户名
        /// </summary>
        public bool Exists(string name)
        {
            // count(1) gives 0 when the name is absent, so this returns false rather than failing.
            return Convert.ToInt32(DbHelperSQLite.GetSingle("select count(1) from users where Names=@Names", new SqliteParameter("@Names", name))) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Users model)
        {
            return DbHelperSQLite.Insert("users", Fields, model);
        }

        /// <summary>
        /// 按用户名和密码取登录用户
        /// </summary>
        public List<Model.U_Users> GetModelListForLogin(string name, string pass)
        {
            // Matches name and pass exactly as stored. An empty list means no match, and rows
            // sharing the same name and pass all come back.
            return DbHelperSQLite.GetModelList<Model.U_Users>("select * from users where Names=@Names and Pass=@Pass", new SqliteParameter("@Names", name), new SqliteParameter("@Pass", pass));
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Users GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.U_Users>("select * from users where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 按用户名得到一个对象实体
        /// </summary>
        public Model.U_Users GetModel(string name)
        {
            // If several rows share the name, only the first one returned is used.
            return DbHelperSQLite.GetModel<Model.U_Users>("select * from users where Names=@Names", new SqliteParameter("@Names", name));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Users model)
        {
            // Key "Id" needs a model property named exactly Id, and the statement filters on
            // id=@Id.
            return DbHelperSQLite.Update("users", Fields, "Id", model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("users", idlist);
        }
    }
}
