/*
 * Forwards back-office account lookups and updates to one DAL.Admin instance and adds no checks of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// back-office accounts
    /// </summary>
    public class Admin
    {
        private readonly DAL.Admin dal = new DAL.Admin();

        /// <summary>
        /// 按用户名和密码取登录用户
        /// </summary>
        public List<Model.Admin> GetModelListForLogin(string name, string pass)
        {
            // Yields a list, not one account, so the caller decides what an empty list or several
            // matches mean for a login.
            return dal.GetModelListForLogin(name, pass);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Admin GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Admin model)
        {
            return dal.Update(model);
        }
    }
}
