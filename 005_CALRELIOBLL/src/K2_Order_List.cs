using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// shop orders (Shop.aspx / admin ProductOrder)
    /// </summary>
    public class K2_Order_List
    {
        private readonly DAL.K2_Order_List dal = new DAL.K2_Order_List();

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
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.K2_Order_List GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.K2_Order_List model)
        {
            return dal.Add(model);
        }
    }
}
