/*
 * Reads and writes rows of the Articles table by handing each operation to DbHelperSQLite. Add,
 * Update and Hot change rows, and the other methods read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Articles（CMS content）
    /// </summary>
    public class Articles
    {
        /// <summary>
        /// Column list for Add. Every name must match a model property exactly, and Add writes the
        /// new row's id back into the model.
        /// </summary>
        private const string Fields = "title,keywords,description,author,authorid,content,menuid,addtime,addtimeunix,source,handpic,hot,types,tui,productUrl,productprice,productpic,downurl,discuss,states";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Articles> GetModelList(string strWhere)
        {
            // strWhere is placed verbatim after where, so it must be a complete condition such as
            // "menuid=3"; pass "1=1" to read every row.
            return DbHelperSQLite.GetModelList<Model.Articles>("select * from Articles where " + strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Articles GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.Articles>("select * from Articles where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // count(1) yields 0 when nothing matches, so GetSingle never returns null here.
            return Convert.ToInt32(DbHelperSQLite.GetSingle("select count(1) from Articles where " + strWhere));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from Articles where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperSQLite.DeleteList("Articles", idlist);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Articles model)
        {
            return DbHelperSQLite.Insert("Articles", Fields, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Articles model)
        {
            // This list leaves out hot, so saving an edited article keeps the click count that Hot
            // has built up.
            return DbHelperSQLite.Update("Articles", "title,keywords,description,author,authorid,content,menuid,addtime,addtimeunix,source,handpic,types,tui,productUrl,productprice,productpic,downurl,discuss,states", "id", model);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQLite.GetMaxID("Articles");
        }

        /// <summary>
        /// 点击数加一
        /// </summary>
        public void Hot(int id)
        {
            // ifnull turns a NULL hot into 0 first, because NULL+1 stays NULL in SQL. The
            // increment happens inside one statement rather than as a separate read and write.
            DbHelperSQLite.ExecuteSql("update Articles set hot=ifnull(hot,0)+1 where id=@id", new SqliteParameter("@id", id));
        }
    }
}
