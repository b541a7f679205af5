using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// site switches: row 1 watermark text or picture, row 2 watermark on or off, row 3 static or dynamic pages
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
