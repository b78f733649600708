/*
 * Builds a name from "WSBasicV3" plus the local time as yyyyMMddHHmmssfff; two calls within one
 * millisecond yield the same name.
 */
using System;

namespace DBUtility.PhoneInterface
{
    public class DownLoadGoodsStocksDBDAL
    {
        public DownLoadGoodsStocksDBDAL()
        {
        }

        /// <summary>
        /// 额外数据库格式化
        /// </summary>
        /// <returns></returns>
        public string FnameRandom()
        {
            var dt = DateTime.Now;
            return string.Format("WSBasicV3{0:yyyyMMddHHmmssfff}", (object)dt);
        }
    }
}
