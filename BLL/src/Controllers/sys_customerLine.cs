/*
 * Every member throws NotSupportedException, whose message names the member. Callers get no page,
 * model or row count, and the out parameter records is never assigned, since the throw comes
 * first.
 */
using System;
using System.Data;

namespace BLL
{
    /// <summary>The contacts (customer lines) of a shop: no edition class holds their statements.</summary>
    public class sys_customerLine
    {
        public static DataTable GetPage(int start, int pageSize, out int records, string where, string shopNum)
        {
            throw NotHeld("GetPage");
        }

        public static Model.sys_customerLine GetModel(string shopNum, string linkman)
        {
            throw NotHeld("GetModel");
        }

        public static int InsertByShopnum(string userId, string shopNum, string linkman, string tel, string email)
        {
            throw NotHeld("InsertByShopnum");
        }

        public static int Delete(string userId, string shopNum, string linkman)
        {
            throw NotHeld("Delete");
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so each caller writes throw NotHeld(...)
        /// and the compiler sees that the method ends there and needs no return value.
        /// </summary>
        private static Exception NotHeld(string name)
        {
            return new NotSupportedException("sys_customerLine." + name + ": no edition class holds the shop-contact statement");
        }
    }
}
