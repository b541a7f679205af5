/*
 * Adds user-created menu records by forwarding each model to DAL.U_Menu and returning its result
 * as is.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// user-created menus
    /// </summary>
    public class U_Menu
    {
        private readonly DAL.U_Menu dal = new DAL.U_Menu();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Menu model)
        {
            return dal.Add(model);
        }
    }
}
