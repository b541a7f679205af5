using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// client error log
    /// </summary>
    public class Error
    {
        private readonly DAL.Error dal = new DAL.Error();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Error model)
        {
            return dal.Add(model);
        }
    }
}
