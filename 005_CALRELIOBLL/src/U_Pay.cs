/*
 * Forwards payment records to one DAL.U_Pay instance and returns each result unchanged; no method
 * here touches a member's balance.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// payments / top-ups
    /// </summary>
    public class U_Pay
    {
        private readonly DAL.U_Pay dal = new DAL.U_Pay();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The condition text goes to the DAL as written.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // One id string yields one success flag for the whole batch.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Pay GetModel(int id)
        {
            // Fetches by numeric id only; the list methods are the way to search by other columns.
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Pay model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Pay model)
        {
            return dal.Add(model);
        }
    }
}
