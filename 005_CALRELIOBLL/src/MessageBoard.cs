using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// guestbook entries added in Admin/MessageBoard1/Add.aspx
    /// </summary>
    public class MessageBoard
    {
        private readonly DAL.MessageBoard dal = new DAL.MessageBoard();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.MessageBoard model)
        {
            return dal.Add(model);
        }
    }
}
