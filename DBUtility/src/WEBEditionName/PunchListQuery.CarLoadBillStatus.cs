/*
 * Chooses a source table, an ID column and a subtype value by comparing BillType with one resource
 * string. The subtype is passed back through the ref BillTypeID before any query runs. The query
 * text is then built by concatenating resource-string fragments around those choices and the
 * quote-escaped BillID. It runs through Holders.DtHelper's web SQL helper for DBName, and one
 * table of the result is returned.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取指定用户的磅单是工厂进货还是发货
        /// </summary>
        /// <param name="BillID">磅单ID</param>
        /// <param name="BillType">磅单类型</param>
        /// <param name="BillTypeID">接收磅单子类型</param>
        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName)
        {
            string Srctable = "";
            string SrcQueryID = "";
            string ssql = "";
            // Every BillType other than that one resource value, null included, takes the else
            // branch, so BillTypeID is assigned in every case.
            if (BillType == Holders.StringResources.GetString(24413))
            {
                Srctable = Holders.StringResources.GetString(209687);
                SrcQueryID = Holders.StringResources.GetString(209706);
                BillTypeID = Holders.StringResources.GetString(25274);
            }
            else
            {
                Srctable = Holders.StringResources.GetString(209543);
                SrcQueryID = Holders.StringResources.GetString(209560);
                BillTypeID = Holders.StringResources.GetString(24340);
            }
            // The null-or-empty test becomes 1 or 0 and is compared with an integer constant. The
            // branch not taken returns a new DataTable with no columns.
            if ((string.IsNullOrEmpty(BillID) ? 1 : 0) == Holders.IntConstants.Get(246472))
            {
                // The array size and each slot index come from IntConstants, and string.Concat
                // joins the slots in index order. The query text therefore follows those constant
                // values, not the order of these assignments.
                string[] Parm = new string[Holders.IntConstants.Get(246476)];

                Parm[Holders.IntConstants.Get(246480)] = Holders.StringResources.GetString(1014186);
                Parm[Holders.IntConstants.Get(246484)] = SrcQueryID;
                Parm[Holders.IntConstants.Get(246488)] = Holders.StringResources.GetString(1015388);

                Parm[Holders.IntConstants.Get(246492)] = Srctable;
                Parm[Holders.IntConstants.Get(246496)] = Holders.StringResources.GetString(1015524);

                // Single quotes in BillID are doubled before it is placed between the surrounding
                // fragments.
                Parm[Holders.IntConstants.Get(246500)] = BillID.Replace("'", "''");
                Parm[Holders.IntConstants.Get(246504)] = Holders.StringResources.GetString(1015752);
                ssql = string.Concat(Parm);
                return Holders.DtHelper.GetWebSQLHelper(DBName).Query(ssql).Tables[Holders.IntConstants.Get(246508)];
            }
            else return new DataTable();
        }

        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
