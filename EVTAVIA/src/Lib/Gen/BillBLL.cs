/*
 * Holds four lookups that each take an id list and an orgID: ptype, ktype, btype and etype. Each
 * throws the exception that Lacking.Of builds from its qualified name, so none of its arguments is
 * read.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class BillBLL
    {
        public static DataTable GetAllPtypeByPtypeIds(object value, string ptypeIds, string orgID)
        {
            throw Lacking.Of("BillBLL.GetAllPtypeByPtypeIds");
        }

        public static DataTable GetAllStockByKtypeIds(object value, string ktypeIds, string orgID)
        {
            throw Lacking.Of("BillBLL.GetAllStockByKtypeIds");
        }

        public static DataTable GetAllBtypeByBtypeIds(object value, string btypeIds, string orgID)
        {
            throw Lacking.Of("BillBLL.GetAllBtypeByBtypeIds");
        }

        public static DataTable GetAllEmployeeByEtypeIds(object value, string etypeIds, string orgID)
        {
            throw Lacking.Of("BillBLL.GetAllEmployeeByEtypeIds");
        }
    }
}
