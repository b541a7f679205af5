using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// user menu operation log
    /// </summary>
    public class U_Menu_Operation_ecords
    {
        private readonly DAL.U_Menu_Operation_ecords dal = new DAL.U_Menu_Operation_ecords();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Menu_Operation_ecords model)
        {
            return dal.Add(model);
        }
    }
}
