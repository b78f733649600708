/*
 * Two read-only queries for the phone interface. The gather-list report collects optional SQL
 * fragments from the request: a department range, a type condition, account filters, a GUID list
 * from GetDeptTypesGUIDList and two limit-table fragments. It splices them into a template made of
 * resource pieces and runs the result on the database named by unitid. GetGraspBillFile builds a
 * WHERE clause from bill and file identifiers and returns an empty table early when either of its
 * two checks fails, so no query is sent in that case.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        #region 物资采集
        /// <summary>
        /// 物资采集统计报表
        /// </summary>
        /// <param name="GetCollectionTotalSumReportObj">过滤条件参数</param>
        /// <returns></returns>
        public override System.Data.DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj GetCollectionTotalSumReportObj)
        {
            string strJsonResult = string.Empty;
            string strSql2 = "";
            string strConVip = string.Empty;
            string strConStore = string.Empty;
            string strConType = string.Empty;
            string strConCompanyID = "";
            string strConOtherTable = "";
            string strUnit = string.Empty;

            // strInches becomes the fifth format argument. The GetTypes branches below always
            // reassign it, leaving "1" unless the unit type matches one of two resource values.
            string strInches = "1";

            // Nested conditional: an empty deptno yields a looked-up constant; otherwise
            // deptsyslv's emptiness is compared with another constant. A nonzero result appends a
            // clause that opens with " AND (" and embeds deptno and deptsyslv verbatim.
            if ((string.IsNullOrEmpty(GetCollectionTotalSumReportObj.deptno) ? IntConstants.Get(325788) : ((string.IsNullOrEmpty(GetCollectionTotalSumReportObj.deptsyslv) ? 1 : 0) == IntConstants.Get(325784) ? 1 : 0)) != 0)
            {
                string[] strArrayParam = new string[IntConstants.Get(325792)];
                strArrayParam[IntConstants.Get(325796)] = strSql2;
                strArrayParam[IntConstants.Get(325800)] = " AND (";
                strArrayParam[IntConstants.Get(325804)] = GetCollectionTotalSumReportObj.deptno;
                strArrayParam[IntConstants.Get(325808)] = StringResources.GetString(8331769);
                strArrayParam[IntConstants.Get(325812)] = GetCollectionTotalSumReportObj.deptsyslv;
                strArrayParam[IntConstants.Get(325816)] = StringResources.GetString(28787);
                strSql2 = string.Concat(strArrayParam);
            }

            // strConType stays empty unless revsession equals one resource value.
            if (GetCollectionTotalSumReportObj.revsession == StringResources.GetString(22585))
            {
                strConType = StringResources.GetString(4670305);
            }

            // GetTypes receives unitid, the same value later used to pick the database, and its
            // result selects one of three strInches values.
            strUnit = this.GetTypes(GetCollectionTotalSumReportObj.unitid);
            if (strUnit == StringResources.GetString(330787))
            {
                strInches = StringResources.GetString(6123859);
            }
            else if (strUnit == StringResources.GetString(4670390))
            {
                strInches = StringResources.GetString(6123888);
            }
            else
            {
                strInches = "1";
            }

            // One accountno value feeds three filters: one appended to strSql2, and one each for
            // the vip and store slots of the template.
            if ((string.IsNullOrEmpty(GetCollectionTotalSumReportObj.accountno) ? 1 : 0) == IntConstants.Get(325820))
            {
                strSql2 = strSql2 + StringResources.GetString(8332179) + GetCollectionTotalSumReportObj.accountno + StringResources.GetString(160663);
                strConVip = StringResources.GetString(8338372) + GetCollectionTotalSumReportObj.accountno + StringResources.GetString(160663);
                strConStore = StringResources.GetString(8332224) + GetCollectionTotalSumReportObj.accountno + StringResources.GetString(160663);
            }

            // A GUID list that passes the emptiness check is wrapped between two resource
            // fragments and appended to strSql2.
            string strLimit = this.GetDeptTypesGUIDList(GetCollectionTotalSumReportObj.unitid);
            if ((string.IsNullOrEmpty(strLimit) ? 1 : 0) == IntConstants.Get(325824))
            {
                strSql2 = strSql2 + StringResources.GetString(6123949) + strLimit + StringResources.GetString(23163);
            }

            // Both limit-table fragments are built from unitid and printno. strConOtherTable is
            // placed into the template twice, and strConCompanyID once.
            strConOtherTable = strConOtherTable + this.GetLimitTable(GetCollectionTotalSumReportObj.unitid, StringResources.GetString(4292149), StringResources.GetString(8332267), GetCollectionTotalSumReportObj.printno);
            strConCompanyID = strConCompanyID + this.GetLimitTable(GetCollectionTotalSumReportObj.unitid, StringResources.GetString(4440967), StringResources.GetString(8321059), GetCollectionTotalSumReportObj.printno);

            // The concatenated template still holds format placeholders that string.Format fills
            // below. Any literal brace in the inserted limit-table text would be read as a format
            // item.
            string[] strSqlParts = new string[IntConstants.Get(325828)];
            strSqlParts[IntConstants.Get(325832)] = StringResources.GetString(8338419);
            strSqlParts[IntConstants.Get(325836)] = strConCompanyID;
            strSqlParts[IntConstants.Get(325840)] = StringResources.GetString(8339371);
            strSqlParts[IntConstants.Get(325844)] = strConOtherTable;
            strSqlParts[IntConstants.Get(325848)] = StringResources.GetString(8344019);
            strSqlParts[IntConstants.Get(325852)] = strConOtherTable;
            strSqlParts[IntConstants.Get(325856)] = StringResources.GetString(8344977);
            string strSqlFormat = string.Concat(strSqlParts);

            // Each value's placeholder in the template is set by its looked-up array index, so
            // reordering these assignments changes which slot each filter lands in.
            object[] objArgs = new object[IntConstants.Get(325860)];
            objArgs[IntConstants.Get(325864)] = strSql2;
            objArgs[IntConstants.Get(325868)] = strConType;
            objArgs[IntConstants.Get(325872)] = strConVip;
            objArgs[IntConstants.Get(325876)] = strConStore;
            objArgs[IntConstants.Get(325880)] = strInches;
            strJsonResult = string.Format(strSqlFormat, objArgs);

            // The whole DataSet is returned, so callers receive every result table the script
            // produces.
            return DtHelper.GetWebSQLHelper(GetCollectionTotalSumReportObj.unitid).Query(ObjectTextFormatter.Format(strJsonResult));
        }

        #endregion

        public override System.Data.DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            DataTable dtResult = new DataTable();
            string strWhere = string.Empty;
            // Same nested-conditional pattern as the department check in the gather report. A zero
            // result returns the empty dtResult without touching the database.
            if ((string.IsNullOrEmpty(BillID) ? IntConstants.Get(326068) : ((string.IsNullOrEmpty(BillTypeID) ? 1 : 0) == IntConstants.Get(326064) ? 1 : 0)) != 0)
            {
                string[] strArrayParam = new string[IntConstants.Get(326072)];
                strArrayParam[IntConstants.Get(326076)] = strWhere;
                strArrayParam[IntConstants.Get(326080)] = StringResources.GetString(8372435);
                strArrayParam[IntConstants.Get(326084)] = BillID;
                strArrayParam[IntConstants.Get(326088)] = StringResources.GetString(8320076);
                strArrayParam[IntConstants.Get(326092)] = BillTypeID;
                strArrayParam[IntConstants.Get(326096)] = StringResources.GetString(18361);
                strWhere = string.Concat(strArrayParam);
            }
            else
            {
                return dtResult;
            }

            // FileID is appended next; on the other branch the empty table is returned, so the
            // query runs only when both checks pass.
            if ((string.IsNullOrEmpty(FileID) ? 1 : 0) == IntConstants.Get(326100))
            {
                strWhere = strWhere + StringResources.GetString(8372462) + FileID + StringResources.GetString(18361);
            }
            else
            {
                return dtResult;
            }

            // strWhere fills the single placeholder of the resource query, and the table at a
            // looked-up index of the result is returned.
            string strSql = string.Format(StringResources.GetString(8372485), strWhere);
            dtResult = DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(326104)];
            return dtResult;
        }
    }
}
