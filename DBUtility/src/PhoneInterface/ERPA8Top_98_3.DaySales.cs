/*
 * Builds three day-sales queries from StringResources fragments and request fields. The text runs
 * through DtHelper.GetWebSQLHelper(...).Query after ObjectTextFormatter.Format, and one table,
 * chosen by an IntConstants index, is returned. Request values go through EscapeSqlLiteral, while
 * lists from GetDeptTypesGUIDList are spliced in as returned. A missing type GUID or DateRange is
 * filled from GetDeptTypesGUID and written back into the request. The BType and user variants
 * build identical conditions and differ only in the invoked method name and the ordering suffix.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;

using Model;
using Model.JsonClass;
using System.Web.UI;
using log4net;
using Holders;



namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// 根据类别获取当天销售数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDaySaleList(GetDaySalePTypeList model)
        {
            string hankKind = string.Empty;
            // GetTypes decides hankKind: one compared value gives a resource fragment, a second
            // gives an empty string, and any other value gives a different fragment.
            string rank_or_jyzc = this.GetTypes(model.Base_Guid);

            if (rank_or_jyzc == StringResources.GetString(330787))
            {
                hankKind = StringResources.GetString(5093747);
            }
            else if (rank_or_jyzc == StringResources.GetString(4670390))
            {
                hankKind = "";
            }
            else
            {
                hankKind = StringResources.GetString(5093780);
            }

            //初始化条件
            string TYypeCondition = StringResources.GetString(1393674);

            // Each optional clause uses the same test. An emptiness flag (1 for null or empty, 0
            // otherwise) is compared with an IntConstants value, so that constant decides whether
            // the clause applies to empty or non-empty input.
            if ((string.IsNullOrEmpty(model.ParentCode) ? 1 : 0) == IntConstants.Get(264176))
            {
                TYypeCondition = TYypeCondition + StringResources.GetString(5093813) + EscapeSqlLiteral(model.ParentCode) + StringResources.GetString(18361);
            }

            //获取条件
            if (string.IsNullOrEmpty(model.PType_TypeGUID))
            {
                // A missing PType_TypeGUID is looked up from Base_Guid and LoginID and stored on
                // the model, so the caller sees the filled value.
                string s = this.GetDeptTypesGUID(model.Base_Guid, model.LoginID);
                model.PType_TypeGUID = s;
            }

            // This clause is appended in every case, after the default above has been applied.
            TYypeCondition = TYypeCondition + StringResources.GetString(5093842) + EscapeSqlLiteral(model.PType_TypeGUID) + StringResources.GetString(18361);

            if ((string.IsNullOrEmpty(model.PType_TypeGUID) ? 1 : 0) == IntConstants.Get(264180))
            {
                TYypeCondition = TYypeCondition + StringResources.GetString(5093891) + EscapeSqlLiteral(model.PType_TypeGUID) + StringResources.GetString(18361);
            }

            // The department type list is inserted as returned, between two resource fragments.
            string empKind = this.GetDeptTypesGUIDList(model.Base_Guid);
            if ((string.IsNullOrEmpty(empKind) ? 1 : 0) == IntConstants.Get(264184))
            {
                TYypeCondition = TYypeCondition + StringResources.GetString(5093920) + empKind + StringResources.GetString(23163);
            }

            if ((string.IsNullOrEmpty(model.ClassCode) ? 1 : 0) == IntConstants.Get(264188))
            {
                TYypeCondition = TYypeCondition + StringResources.GetString(5093953) + EscapeSqlLiteral(model.ClassCode) + StringResources.GetString(18361);
            }

            string fieldNames = this.GetLimitTable(model.Base_Guid, StringResources.GetString(4292325), StringResources.GetString(5093984), model.LoginID);

            //初始化表格
            string strSQL = "";
            // OperationType picks one of three templates, each formatted with the condition as
            // {0}, hankKind as {1} and fieldNames as {2}. Any value other than the two compared
            // falls through to the third.
            if (model.OperationType == StringResources.GetString(24345))
            {
                strSQL = string.Format(StringResources.GetString(5094019), TYypeCondition, hankKind, fieldNames);
            }
            else if (model.OperationType == StringResources.GetString(5102039))
            {
                strSQL = string.Format(StringResources.GetString(5102048), TYypeCondition, hankKind, fieldNames);
            }
            else
            {
                strSQL = string.Format(StringResources.GetString(5106600), TYypeCondition, hankKind, fieldNames);
            }

            // The array has IntConstants.Get(264192) elements, all null, so in-range placeholders
            // format as empty strings. A placeholder beyond that range would throw
            // FormatException.
            strSQL = strSQL + string.Format(StringResources.GetString(5118446), new object[IntConstants.Get(264192)]);

            //生成表的查询结果
            return DtHelper.GetWebSQLHelper(model.Base_Guid).Query(ObjectTextFormatter.Format(strSQL)).Tables[IntConstants.Get(264196)];
        }



        /// <summary>
        /// 根据类别获取当天销售数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDaySaleBTypeList(GetDaySaleBTypeList back)
        {
            //获取条件
            string baseTypes = StringResources.GetString(5119682);
            // where collects the barcode clause and baseTypes the other conditions; they reach the
            // invoked SQL builder as separate arguments.
            string where = StringResources.GetString(35630);

            if ((string.IsNullOrEmpty(back.BarCode) ? 1 : 0) == IntConstants.Get(264200))
            {
                where = where + StringResources.GetString(5119691) + EscapeSqlLiteral(back.BarCode) + StringResources.GetString(5119722);
            }

            if ((string.IsNullOrEmpty(back.User_Guid) ? 1 : 0) == IntConstants.Get(264204))
            {
                baseTypes = baseTypes + StringResources.GetString(5093953) + EscapeSqlLiteral(back.User_Guid) + StringResources.GetString(18361);
            }

            // A missing DateRange is looked up with BillDate and LoginID and written back to the
            // request. It is then always appended as a condition.
            if (string.IsNullOrEmpty(back.DateRange))
            {
                string defaultValue = this.GetDeptTypesGUID(back.BillDate, back.LoginID);
                back.DateRange = defaultValue;
            }

            baseTypes = baseTypes + StringResources.GetString(5119755) + EscapeSqlLiteral(back.DateRange) + StringResources.GetString(18361);

            if ((string.IsNullOrEmpty(back.BTypeId) ? 1 : 0) == IntConstants.Get(264208))
            {
                baseTypes = baseTypes + StringResources.GetString(5093891) + EscapeSqlLiteral(back.BTypeId) + StringResources.GetString(18361);
            }

            //初始化表格
            string SQLString0 = StringResources.GetString(5119784);
            // Seven fixed resource texts, passed unchanged to the invoked builder together with
            // the conditions.
            string SQLString1 = StringResources.GetString(5119996);
            string SQLString2 = StringResources.GetString(5120208);
            string SQLString3 = StringResources.GetString(5120281);
            string SQLString4 = StringResources.GetString(5120356);
            string SQLString5 = StringResources.GetString(5120441);
            string SQLString6 = StringResources.GetString(5120514);

            // BillDate is the first argument to every helper in this method, in the slot
            // GetDaySaleList fills with Base_Guid.
            string s = this.GetDeptTypesGUIDList(back.BillDate);
            if ((string.IsNullOrEmpty(s) ? 1 : 0) == IntConstants.Get(264212))
            {
                baseTypes = baseTypes + StringResources.GetString(5120806) + s + StringResources.GetString(23163);
            }

            // BillSqlReflectionCaller invokes, on this instance, the method whose name is read
            // from resources. It passes BillDate, both condition strings and the seven texts, and
            // the SQL it returns gets the ordering suffix below.
            string strSQL = BillSqlReflectionCaller.Invoke(this, StringResources.GetString(816484), back.BillDate, baseTypes, where, SQLString0, SQLString1, SQLString2, SQLString3, SQLString4, SQLString5, SQLString6);
            // Uses the same all-null argument array as GetDaySaleList, so the suffix's in-range
            // placeholders become empty.
            strSQL = strSQL + string.Format(StringResources.GetString(5120841), new object[IntConstants.Get(264216)]);

            //生成表的查询结果
            return DtHelper.GetWebSQLHelper(back.BillDate).Query(ObjectTextFormatter.Format(strSQL)).Tables[IntConstants.Get(264220)];
        }



        /// <summary>
        /// 根据类别获取当天用户销售数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDaySaleUserData(GetDaySaleBTypeList back)
        {
            //获取条件
            string baseTypes = StringResources.GetString(5119682);
            string where = StringResources.GetString(35630);

            if ((string.IsNullOrEmpty(back.BarCode) ? 1 : 0) == IntConstants.Get(264224))
            {
                where = where + StringResources.GetString(5119691) + EscapeSqlLiteral(back.BarCode) + StringResources.GetString(5119722);
            }

            if ((string.IsNullOrEmpty(back.User_Guid) ? 1 : 0) == IntConstants.Get(264228))
            {
                baseTypes = baseTypes + StringResources.GetString(5093953) + EscapeSqlLiteral(back.User_Guid) + StringResources.GetString(18361);
            }

            if (string.IsNullOrEmpty(back.DateRange))
            {
                string defaultValue = this.GetDeptTypesGUID(back.BillDate, back.LoginID);
                back.DateRange = defaultValue;
            }

            baseTypes = baseTypes + StringResources.GetString(5119755) + EscapeSqlLiteral(back.DateRange) + StringResources.GetString(18361);

            if ((string.IsNullOrEmpty(back.BTypeId) ? 1 : 0) == IntConstants.Get(264232))
            {
                baseTypes = baseTypes + StringResources.GetString(5093891) + EscapeSqlLiteral(back.BTypeId) + StringResources.GetString(18361);
            }

            //初始化表格
            string SQLString0 = StringResources.GetString(5119784);
            string SQLString1 = StringResources.GetString(5119996);
            string SQLString2 = StringResources.GetString(5120208);
            string SQLString3 = StringResources.GetString(5120281);
            string SQLString4 = StringResources.GetString(5120356);
            string SQLString5 = StringResources.GetString(5120441);
            string SQLString6 = StringResources.GetString(5120514);

            string s = this.GetDeptTypesGUIDList(back.BillDate);
            if ((string.IsNullOrEmpty(s) ? 1 : 0) == IntConstants.Get(264236))
            {
                baseTypes = baseTypes + StringResources.GetString(5120806) + s + StringResources.GetString(23163);
            }

            // Same inputs as GetDaySaleBTypeList; only the resource that names the invoked method
            // differs.
            string strSQL = BillSqlReflectionCaller.Invoke(this, StringResources.GetString(359889), back.BillDate, baseTypes, where, SQLString0, SQLString1, SQLString2, SQLString3, SQLString4, SQLString5, SQLString6);
            // DateRange is spliced into the ordering text as is, and that text then serves as a
            // format string. Any brace in DateRange is therefore parsed by string.Format.
            string orderFormat = StringResources.GetString(5127605) + back.DateRange + StringResources.GetString(5130983);
            strSQL = strSQL + string.Format(orderFormat, new object[IntConstants.Get(264240)]);

            //生成表的查询结果
            return DtHelper.GetWebSQLHelper(back.BillDate).Query(ObjectTextFormatter.Format(strSQL)).Tables[IntConstants.Get(264244)];
        }

    }
}
