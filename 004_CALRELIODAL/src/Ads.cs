/*
 * Inserts Model.Ads rows into the SQLite Ads table through DbHelperSQLite.Insert. This class has
 * no read or update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Ads（advertisements (Admin/Links/Ads.aspx)）
    /// </summary>
    public class Ads
    {
        /// <summary>
        /// Names all 22 Model.Ads properties in their declared order.
        /// </summary>
        private const string Fields = "title,dialog,releasedate,url,video,price,compname,phone,wxqrcode,advantage,identifying,contact,workprice,address,workname,linkimage,qq,tousu_phone,baozheng,endtime,images,types";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Ads model)
        {
            return DbHelperSQLite.Insert("Ads", Fields, model);
        }
    }
}
