using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// site info (row 1)
    /// </summary>
    public class WebInfo
    {
        private readonly DAL.WebInfo dal = new DAL.WebInfo();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WebInfo GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WebInfo model)
        {
            return dal.Update(model);
        }
    }
}
