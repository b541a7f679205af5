/*
 * Forwards member account operations to one DAL.U_Users instance, offering a fetch by numeric id
 * or by name, a name-existence check and a login lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// member accounts
    /// </summary>
    public class U_Users
    {
        private readonly DAL.U_Users dal = new DAL.U_Users();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 是否存在该用户名
        /// </summary>
        public bool Exists(string name)
        {
            // A caller must call this before Add to avoid a second account with the same name,
            // because Add does not call it.
            return dal.Exists(name);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Users model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 按用户名和密码取登录用户
        /// </summary>
        public List<Model.U_Users> GetModelListForLogin(string name, string pass)
        {
            // Returns a list, so zero or several matches reach the caller, which decides what
            // counts as a login.
            return dal.GetModelListForLogin(name, pass);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.U_Users GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 按用户名得到一个对象实体
        /// </summary>
        public Model.U_Users GetModel(string name)
        {
            // The overload is chosen by argument type: a string comes here and an int goes to the
            // id version.
            return dal.GetModel(name);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.U_Users model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            return dal.DeleteList(idlist);
        }
    }
}
