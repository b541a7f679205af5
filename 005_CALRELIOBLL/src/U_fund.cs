using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// member balance (one row per user)
    /// </summary>
    public class U_fund
    {
        private readonly DAL.U_fund dal = new DAL.U_fund();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_fund GetModel(string userid)
        {
            return dal.GetModel(userid);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_fund model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_fund model)
        {
            return dal.Add(model);
        }
    }
}
