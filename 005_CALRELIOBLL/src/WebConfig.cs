using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// switches (rows 1,2,3)
    /// </summary>
    public class WebConfig
    {
        private readonly DAL.WebConfig dal = new DAL.WebConfig();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WebConfig GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WebConfig model)
        {
            return dal.Update(model);
        }
    }
}
