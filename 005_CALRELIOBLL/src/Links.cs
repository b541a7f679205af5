/*
 * Forwards friend-link listing, fetching, adding, updating and bulk deletion to one DAL.Links
 * instance and returns that layer's results unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// friend links
    /// </summary>
    public class Links
    {
        private readonly DAL.Links dal = new DAL.Links();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Links> GetModelList(string strWhere)
        {
            // The list and DataSet forms both take raw condition text that goes to the DAL as
            // written.
            return dal.GetModelList(strWhere);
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
            // All ids arrive in one string, and the whole batch reports a single success flag.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Links GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Links model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Links model)
        {
            return dal.Add(model);
        }
    }
}
