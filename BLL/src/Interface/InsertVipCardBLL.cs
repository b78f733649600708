/*
 * Forwards a coupon-issuing request to the handler returned by BasePhoneInterceClass for the given
 * EditionName and returns that handler's string result unchanged.
 */
using Model;
using System.Collections.Generic;

namespace BLL.Interface
{
    public class InsertVipCardBLL:BaseInterfaceBLL
    {
        /// <summary>
        /// 卡卷赠券
        /// </summary>
        /// <param name="DbName">数据中心名</param>
        /// <param name="EditionName">使用的类名（版本号）</param>
        /// <param name="back">Json转换的Model</param>
        /// <returns>返回（成功/失败）</returns>
        public string InsertVipCard(string DbName, string EditionName,InsertVip back)
        {
            List<InsertVip> list = new List<InsertVip>();
            // The handler is requested on every call, using EditionName as the key.
            DBUtility.PhoneInterface.BasePhoneInterface B = BasePhoneInterceClass(EditionName);
            return B.InsertVipCard(DbName, back);
        }
    }
}
