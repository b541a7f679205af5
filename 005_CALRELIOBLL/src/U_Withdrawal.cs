/*
 * Forwards withdrawal listing, fetching, updating and bulk deletion to one DAL.U_Withdrawal
 * instance; this class has no Add and touches no member balance.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// withdrawal requests
    /// </summary>
    public class U_Withdrawal
    {
        private readonly DAL.U_Withdrawal dal = new DAL.U_Withdrawal();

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
            // All ids travel to the DAL in one string.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Withdrawal GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Withdrawal model)
        {
            return dal.Update(model);
        }
    }
}
