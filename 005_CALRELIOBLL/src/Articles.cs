/*
 * Forwards every article operation to one DAL.Articles instance created with the object, so each
 * result, exceptions included, comes straight from that layer.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// CMS content
    /// </summary>
    public class Articles
    {
        private readonly DAL.Articles dal = new DAL.Articles();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Articles> GetModelList(string strWhere)
        {
            // strWhere is passed on as written; this layer neither builds nor checks the
            // condition.
            return dal.GetModelList(strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Articles GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Takes the same condition text as GetModelList and GetList.
            return dal.GetRecordCount(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // idlist travels as a single string; it is not split or validated here.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Articles model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Articles model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 点击数加一
        /// </summary>
        public void Hot(int id)
        {
            // Returns nothing, so a caller learns nothing here about whether the id existed.
            dal.Hot(id);
        }
    }
}
