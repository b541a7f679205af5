/*
 * Forwards product category operations to one DAL.ProductList instance; this class never touches a
 * category's parent or children itself.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// product category tree
    /// </summary>
    public class ProductList
    {
        private readonly DAL.ProductList dal = new DAL.ProductList();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere goes to the DAL as written, as it does in GetModelList.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.ProductList model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ProductList GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ProductList model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Only the ids given are passed down; no child categories are added to the list here.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ProductList> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }
    }
}
