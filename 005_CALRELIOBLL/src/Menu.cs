using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// CMS menu tree / columns
    /// </summary>
    public class Menu
    {
        private readonly DAL.Menu dal = new DAL.Menu();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Menu GetModel(int id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Menu> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 按类型取菜单列表
        /// </summary>
        public DataSet GetMenuList(string types, string order)
        {
            return dal.GetMenuList(types, order);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Menu model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Menu model)
        {
            return dal.Update(model);
        }
    }
}
