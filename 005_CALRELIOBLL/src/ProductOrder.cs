using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// front-end order form (Order.ashx)
    /// </summary>
    public class ProductOrder
    {
        private readonly DAL.ProductOrder dal = new DAL.ProductOrder();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.ProductOrder model)
        {
            return dal.Add(model);
        }
    }
}
