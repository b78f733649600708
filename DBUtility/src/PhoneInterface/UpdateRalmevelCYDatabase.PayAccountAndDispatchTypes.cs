/*
 * Three readers. Each fills its own resource template with a filter built from XW, runs it through
 * the web SQL helper for DbName and returns one table, chosen by a resource index, from the
 * result.
 */
using System.Text;
using System.Data;
using System.IO;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class UpdateRalmevelCYDatabase
    {

        public static DataTable SqliteBelrator_GraspPayAccountOfSTypeCYH(string DbName, string XW)
        {
            // A null or empty XW takes one fixed fragment. Otherwise XW is wrapped between two
            // other fragments, and the result fills slot {0}. The other two readers build their
            // filter the same way.
            XW = string.IsNullOrEmpty(XW) ? StringResources.GetString(838386) : (StringResources.GetString(9173849) + XW + StringResources.GetString(18361));
            string XW3 = string.Format(StringResources.GetString(9175053), XW);
            // Indexing Tables throws if the returned set has no table at that index.
            return DtHelper.GetWebSQLHelper(DbName).Query(XW3).Tables[IntConstants.Get(344732)];
        }

        public static DataTable SqliteBelrator_GraspPayAccountOfUserCYH(string DbName, string XW)
        {
            XW = string.IsNullOrEmpty(XW) ? StringResources.GetString(838386) : (StringResources.GetString(9173849) + XW + StringResources.GetString(18361));
            string XW3 = string.Format(StringResources.GetString(9175283), XW);
            return DtHelper.GetWebSQLHelper(DbName).Query(XW3).Tables[IntConstants.Get(344736)];
        }

        public static DataTable SqliteBelrator_DispatchBillType(string DbName, string XW)
        {
            XW = string.IsNullOrEmpty(XW) ? StringResources.GetString(838386) : (StringResources.GetString(9173849) + XW + StringResources.GetString(18361));
            string XW3 = string.Format(StringResources.GetString(9175507), XW);
            return DtHelper.GetWebSQLHelper(DbName).Query(XW3).Tables[IntConstants.Get(344740)];
        }
    }
}
