/*
 * Forwards visitor-message listing, fetching, updating, adding and bulk deletion to one DAL.U_Msg
 * instance and returns each result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// visitors' messages (Service/AddMsg.ashx)
    /// </summary>
    public class U_Msg
    {
        private readonly DAL.U_Msg dal = new DAL.U_Msg();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The condition text reaches the DAL as written.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // All ids arrive in one string and produce one flag for the whole batch.
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Msg GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Msg model)
        {
            // This is the only method here that changes a stored message, so any change of its
            // state goes through a whole-model update.
            return dal.Update(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Msg model)
        {
            return dal.Add(model);
        }
    }
}
