using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// shipping addresses entered in Shop.aspx
    /// </summary>
    public class Address
    {
        private readonly DAL.Address dal = new DAL.Address();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Address model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Address GetModel(int id)
        {
            return dal.GetModel(id);
        }
    }
}
