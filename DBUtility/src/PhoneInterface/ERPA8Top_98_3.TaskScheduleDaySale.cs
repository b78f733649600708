/*
 * Builds two reports as SQL from resource strings, GetLimitTable permission fragments and request
 * values, and runs each on the helper chosen by DbName. GetTaskScheduleReport may first rewrite
 * back.BrandID. It then concatenates pieces into a format template and fills the placeholders with
 * request values. GetBTypeDaySaleSumReport collects optional filters into several WHERE fragments
 * and passes them to BillSqlReflectionCaller.Format with a resource key. It appends a
 * permission-limited tail and passes the text through ObjectTextFormatter before querying. Both
 * methods return one table chosen by an IntConstants index and can change fields of the request
 * object.
 */
using DBUtility;
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using System.Web;
using Model;
using System.IO;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetTaskScheduleReport(Model.JsonClass.GetTaskScheduleReportObject back, string begindate, string enddate)
        {
            // When this branch runs, the wrapped value is stored back into the request. The caller
            // therefore sees the changed BrandID, and a second call with the same object wraps it
            // again.
            if ((string.IsNullOrEmpty(back.BrandID) ? 1 : 0) == IntConstants.Get(265372))
            {
                back.BrandID = StringResources.GetString(5309090) + back.BrandID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
            }

            // Stays empty unless CheckType matches. The typeid test only decides which of two
            // fragments a matching CheckType receives.
            string strSQLWhereAdd = "";
            if (back.typeid == StringResources.GetString(22585))
            {
                if (back.CheckType == StringResources.GetString(4738987))
                {
                    strSQLWhereAdd = StringResources.GetString(5309127);
                }
            }
            else
            {
                if (back.CheckType == StringResources.GetString(4738987))
                {
                    strSQLWhereAdd = StringResources.GetString(5309200);
                }
            }

            // tbBegin starts from a fixed piece while tbEnd starts empty. Each then gets a
            // permission fragment for the login; the empty + result form yields a string even if
            // the call returns null.
            string tbBegin = StringResources.GetString(35630);
            string tbEnd = "";
            tbBegin = tbBegin + this.GetLimitTable(back.DbName, StringResources.GetString(4292149), StringResources.GetString(5309271), back.LoginID);
            tbEnd = tbEnd + this.GetLimitTable(back.DbName, StringResources.GetString(4292367), StringResources.GetString(5309290), back.LoginID);

            // string.Concat joins slots in index order, so the IntConstants slot values, not the
            // written order of the assignments, fix the layout. An unassigned slot is null and
            // adds nothing.
            string[] sqlParts = new string[IntConstants.Get(265376)];
            sqlParts[IntConstants.Get(265380)] = StringResources.GetString(5309315);
            // GetTaskColumn is called three times with the BrandID as possibly rewritten above.
            // The second and third calls pass identical arguments.
            sqlParts[IntConstants.Get(265384)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18500));
            sqlParts[IntConstants.Get(265388)] = StringResources.GetString(5310201);
            sqlParts[IntConstants.Get(265392)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
            sqlParts[IntConstants.Get(265396)] = StringResources.GetString(5310523);
            sqlParts[IntConstants.Get(265400)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
            sqlParts[IntConstants.Get(265404)] = StringResources.GetString(5310819);
            sqlParts[IntConstants.Get(265408)] = tbEnd;
            sqlParts[IntConstants.Get(265412)] = StringResources.GetString(5311549);
            // The two BrandID variants replace the same token with different text. The first uses
            // the same resource string that is tbEnd's second GetLimitTable argument.
            sqlParts[IntConstants.Get(265416)] = back.BrandID.Replace(StringResources.GetString(4440821), StringResources.GetString(5309290));
            sqlParts[IntConstants.Get(265420)] = StringResources.GetString(5311731);
            sqlParts[IntConstants.Get(265424)] = back.BrandID.Replace(StringResources.GetString(4440821), StringResources.GetString(4446101));
            sqlParts[IntConstants.Get(265428)] = StringResources.GetString(5315635);
            sqlParts[IntConstants.Get(265432)] = tbBegin;
            sqlParts[IntConstants.Get(265436)] = StringResources.GetString(5316701);
            string sql = string.Concat(sqlParts);

            object[] param = new object[IntConstants.Get(265440)];
            param[IntConstants.Get(265444)] = back.BrandID;
            param[IntConstants.Get(265448)] = begindate;
            param[IntConstants.Get(265452)] = enddate;
            param[IntConstants.Get(265456)] = back.typeid;
            param[IntConstants.Get(265460)] = back.BrandID;
            param[IntConstants.Get(265464)] = back.BranchCode;
            param[IntConstants.Get(265468)] = strSQLWhereAdd;
            // The concatenated text serves as a format template, so every brace in the spliced
            // pieces, BrandID and GetTaskColumn output is parsed as a placeholder or escape, and
            // an unmatched one throws FormatException. The dates, typeid and BranchCode are
            // inserted as given.
            string result = string.Format(sql, param);
            return DtHelper.GetWebSQLHelper(back.DbName).Query(result).Tables[IntConstants.Get(265472)];
        }

        public override DataTable GetBTypeDaySaleSumReport(Model.JsonClass.GetBTypeDaySaleModel back)
        {
            // strSQLWhereAdd gathers row filters and strSQLHARepAllWhereAdd gathers the company
            // filter. Each request value added to them passes through EscapeSqlLiteral.
            string strSQLWhereAdd = StringResources.GetString(5119682);
            string strSQLHARepAllWhereAdd = StringResources.GetString(35630);
            if ((string.IsNullOrEmpty(back.CompanyCode) ? 1 : 0) == IntConstants.Get(265476))
            {
                strSQLHARepAllWhereAdd = strSQLHARepAllWhereAdd + StringResources.GetString(5119691) + EscapeSqlLiteral(back.CompanyCode) + StringResources.GetString(5119722);
            }
            if ((string.IsNullOrEmpty(back.ClassCode) ? 1 : 0) == IntConstants.Get(265480))
            {
                strSQLWhereAdd = strSQLWhereAdd + StringResources.GetString(5093953) + EscapeSqlLiteral(back.ClassCode) + StringResources.GetString(18361);
            }
            // An empty DateRange is replaced by the login's GetDeptTypesGUID result and stored
            // back into the request, so this filter is always appended.
            if (string.IsNullOrEmpty(back.DateRange))
            {
                string provinceId = this.GetDeptTypesGUID(back.DbName, back.LoginID);
                back.DateRange = provinceId;
            }
            strSQLWhereAdd = strSQLWhereAdd + StringResources.GetString(5119755) + EscapeSqlLiteral(back.DateRange) + StringResources.GetString(18361);
            if ((string.IsNullOrEmpty(back.BTypeID) ? 1 : 0) == IntConstants.Get(265484))
            {
                strSQLWhereAdd = strSQLWhereAdd + StringResources.GetString(5093891) + EscapeSqlLiteral(back.BTypeID) + StringResources.GetString(18361);
            }

            string strSQLSBtpeWhereAdd = StringResources.GetString(5119784);
            string strSQLDCTPWhereAdd = StringResources.GetString(5119996);
            string strSQLDWTPWhereAdd = StringResources.GetString(5120208);
            string strSQLMCTPWhereAdd = StringResources.GetString(5120281);
            string strSQLMWTPWhereAdd = StringResources.GetString(5120356);
            string strSQLECTPWhereAdd = StringResources.GetString(5120441);
            string strSQLDCSCWhereAdd = StringResources.GetString(5120514);

            string rePersonInCharge = this.GetDeptTypesGUIDList(back.DbName);
            // The list from GetDeptTypesGUIDList is spliced in as returned, between two fixed
            // pieces, when its emptiness flag equals the IntConstants value.
            if ((string.IsNullOrEmpty(rePersonInCharge) ? 1 : 0) == IntConstants.Get(265488))
            {
                strSQLWhereAdd = strSQLWhereAdd + StringResources.GetString(5120806) + rePersonInCharge + StringResources.GetString(23163);
            }

            string strSQLDPWhereAdd = "";
            string strSQLMPWhereAdd = "";
            strSQLDPWhereAdd = this.GetLimitTable(back.DbName, StringResources.GetString(4292325), StringResources.GetString(5316923), back.LoginID);
            // strSQLMPWhereAdd copies the permission fragment and is what the tail below splices
            // in.
            strSQLMPWhereAdd = strSQLDPWhereAdd;
            // BillSqlReflectionCaller.Format receives this instance, a resource key and the
            // database name, followed by nine fragments in this fixed order.
            string sql = BillSqlReflectionCaller.Format(this, StringResources.GetString(816484), back.DbName, strSQLWhereAdd, strSQLHARepAllWhereAdd, strSQLSBtpeWhereAdd, strSQLDCTPWhereAdd, strSQLDWTPWhereAdd, strSQLMCTPWhereAdd, strSQLMWTPWhereAdd, strSQLECTPWhereAdd, strSQLDCSCWhereAdd);
            // The all-null argument array makes string.Format blank any placeholders in the tail
            // and collapse doubled braces, including any inside the spliced permission fragment.
            sql = sql + string.Format(StringResources.GetString(5316940) + strSQLMPWhereAdd + StringResources.GetString(5321830), new object[IntConstants.Get(265492)]);

            // ObjectTextFormatter.Format is applied to the whole text, main query plus tail,
            // immediately before it is executed.
            return DtHelper.GetWebSQLHelper(back.DbName).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(265496)];
        }
    }
}
