using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// replies to U_Msg
    /// </summary>
    public class U_Msg_Reply
    {
        private readonly DAL.U_Msg_Reply dal = new DAL.U_Msg_Reply();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Msg_Reply model)
        {
            return dal.Add(model);
        }
    }
}
