/*
 * Forwards slide and picture-ad operations to one DAL.SlidePicUrl instance, filtering lists by raw
 * condition text and deleting by an id string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// slides + picture ads
    /// </summary>
    public class SlidePicUrl
    {
        private readonly DAL.SlidePicUrl dal = new DAL.SlidePicUrl();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.SlidePicUrl> GetModelList(string strWhere)
        {
            // Returns typed models, while GetList answers the same kind of condition with a
            // DataSet.
            return dal.GetModelList(strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SlidePicUrl GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.SlidePicUrl model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SlidePicUrl model)
        {
            return dal.Update(model);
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
            // The id string is handed over whole, and splitting it is left to the DAL.
            return dal.DeleteList(idlist);
        }
    }
}
