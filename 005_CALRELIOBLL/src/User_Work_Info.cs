using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// member shop/work profile (store audit)
    /// </summary>
    public class User_Work_Info
    {
        private readonly DAL.User_Work_Info dal = new DAL.User_Work_Info();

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
        /// 获得数据列表
        /// </summary>
        public List<Model.User_Work_Info> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.User_Work_Info model)
        {
            return dal.Update(model);
        }
    }
}
