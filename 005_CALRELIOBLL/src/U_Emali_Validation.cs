/*
 * Records e-mail validation entries by passing each model to DAL.U_Emali_Validation and returning
 * its success flag unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// e-mail validation log
    /// </summary>
    public class U_Emali_Validation
    {
        private readonly DAL.U_Emali_Validation dal = new DAL.U_Emali_Validation();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Emali_Validation model)
        {
            return dal.Add(model);
        }
    }
}
