using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// user login log
    /// </summary>
    public class U_LoginRecode
    {
        private readonly DAL.U_LoginRecode dal = new DAL.U_LoginRecode();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_LoginRecode model)
        {
            return dal.Add(model);
        }
    }
}
