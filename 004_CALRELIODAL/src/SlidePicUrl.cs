/*
 * Reads, adds, updates and bulk-deletes SlidePicUrl rows through DbHelperSQLite, using one column
 * list for both insert and update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:SlidePicUrl（slides + picture ads）
    /// </summary>
    public class SlidePicUrl
    {
        /// <summary>
        /// Each name must equal a Model.SlidePicUrl property exactly; a mismatch throws while the
        /// parameters are built.
        /// </summary>
        private const string Fields = "pic,url,orders,name,types,states";

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.SlidePicUrl> GetModelList(string strWhere)
        {
            // Rows come back as models, and a NULL text column is read as an empty string rather
            // than null.
            return DbHelperSQLite.GetModelList<Model.SlidePicUrl>("select * from SlidePicUrl where " + strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SlidePicUrl GetModel(int id)
        {
            return DbHelperSQLite.GetModel<Model.SlidePicUrl>("select * from SlidePicUrl where id=@id", new SqliteParameter("@id", id));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.SlidePicUrl model)
        {
            return DbHelperSQLite.Insert("SlidePicUrl", Fields, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SlidePicUrl model)
        {
            // Filters on the model's id and returns false when no row has it.
            return DbHelperSQLite.Update("SlidePicUrl", Fields, "id", model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Query("select * from SlidePicUrl where " + strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Takes an idlist such as "5,9"; an empty string or a trailing comma throws.
            return DbHelperSQLite.DeleteList("SlidePicUrl", idlist);
        }
    }
}
