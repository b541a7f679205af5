/*
 * Manages the menu table for Model.Menu objects. It reads by id, by a caller-built condition or by
 * type, and adds, updates and deletes single rows through DbHelperSQLite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Menu（CMS menu tree / columns）
    /// </summary>
    public class Menu
    {
        /// <summary>
        /// Used by both Add and Update, in this order, for the insert columns and the set clauses.
        /// </summary>
        private const string Fields = "FatherMenuId,Name,Orders,keywords,descript,Types,url,Groups,states,templateart,templatelist";

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Menu GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.Menu>("select * from menu where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Menu> GetModelList(string strWhere)
        {
            return DbHelperSQLite.GetModelList<Model.Menu>("select * from menu where " + strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from menu where " + strWhere);
        }

        /// <summary>
        /// 按类型取菜单列表
        /// </summary>
        public DataSet GetMenuList(string types, string order)
        {
            // The sort direction cannot be a bound parameter, so only the exact string "desc"
            // sorts descending; any other value, including null, sorts ascending.
            return DbHelperSQLite.Query("select * from menu where types=@types order by orders " + (order == "desc" ? "desc" : "asc"), new SqliteParameter("@types", types));
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Returns 0 when the table is empty.
            return DbHelperSQLite.GetMaxID("menu");
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Menu model)
        {
            return DbHelperSQLite.Insert("menu", Fields, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            // Deletes one row and returns false when the id does not exist.
            return DbHelperSQLite.ExecuteSql("delete from menu where id=@id", new SqliteParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Menu model)
        {
            // Key "Id" makes the statement filter on id=@Id and read the value from a property
            // named exactly Id, since that lookup is case-sensitive.
            return DbHelperSQLite.Update("menu", Fields, "Id", model);
        }
    }
}
