/*
 * Answers report and lookup requests from the mobile interface: partner balances, order-call
 * lists, today's sales, stock counts, serial-number bills, serial stock, serial tracking and
 * products found by serial. Each method builds SQL from StringResources fragments and request
 * values, runs it through the helper for the named database, and returns one DataTable.
 * GetSerialStock instead uses DbHelperSQL with an inline query and converts the result's columns
 * before returning it. GetStockCargoReport and GetListTrack throw on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DBUtility;
using Holders;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
	internal partial class ReportPhoneInterface : BasePhoneInterface
	{
        public override DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_, string bTypeID_)
        {
            // The filter uses bTypeID_ only, and dbName selects the database.
            string where = string.Format(StringResources.GetString(5899010), bTypeID_);
            return DtHelper.GetWebSQLHelper(dbName).Query(where).Tables[IntConstants.Get(279320)];
        }

        public override DataTable GetOrderCallBodyList(GetOrderCallBodyList json)
        {
            DataTable dt_Havecard = new DataTable();
            string cardWhere = "";
            // The user ID is resolved from LoginID before branching, and both templates use it.
            string UserID = SqlHelper.GetUserId(json.LoginID, json.DbName);
            // One login gets a two-argument template. Every other login gets a four-argument
            // template, whose OU values are filled only for a second specific login and are
            // otherwise left as empty strings.
            if (json.LoginID == StringResources.GetString(25000))
            {
                cardWhere = string.Format(StringResources.GetString(5910483), json.otherObjTypeID, UserID);
            }
            else
            {
                string OuNameCon = "";
                string TopOuName = "";
                if (json.LoginID == StringResources.GetString(24413))
                {
                    // TopOuName is filled through the ref argument, and the return value becomes
                    // OuNameCon.
                    OuNameCon = SqlHelper.GetOUNameByLoginID(this, json.LoginID, json.DbName, ref TopOuName);
                }
                string sqlTemplate = StringResources.GetString(5915951);
                object[] args = new object[4];
                args[0] = json.otherObjTypeID;
                args[1] = UserID;
                args[2] = OuNameCon;
                args[3] = TopOuName;
                cardWhere = string.Format(sqlTemplate, args);
            }
            // Fill loads the rows into dt_Havecard and its result is returned.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(json.DbName), cardWhere.ToString(), dt_Havecard);
        }

        public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            // Every call throws, so callers never get a table from this method.
            throw new Exception();
        }

        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            throw new Exception();
        }

        public override DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model)
        {
            DataTable dataTable = new DataTable();
            Dictionary<string, object> whereparam = new Dictionary<string, object>();

            // Five named parameters are passed to the stored procedure, and only its first result
            // table is returned.
            whereparam.Add(StringResources.GetString(5922812), model.headerBillTypeId);
            whereparam.Add(StringResources.GetString(362737), model.LoginID);
            whereparam.Add(StringResources.GetString(5922823), model.KTypeIDStr);
            whereparam.Add(StringResources.GetString(5922842), model.PTypeIDStr);
            whereparam.Add(StringResources.GetString(5922857), model.SaleEmpId);
            dataTable = DictionaryProcedureRunner.RunProcedure(DtHelper.GetWebSQLHelper(model.DbName), StringResources.GetString(4440918), dataTable, whereparam).Tables[0];

            return dataTable;
        }

        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string Where = "";
            StringBuilder sb = new StringBuilder();
            // Each filter is added only when ArrayToStringV2 returns non-empty text, so an empty
            // product or stock value adds no condition.
            if (StringTools.ArrayToStringV2(PTypeid.ToString()) != "")
            {
                Where = string.Concat(Where, StringResources.GetString(4456000), PTypeid, StringResources.GetString(4456035));
            }
            if (StringTools.ArrayToStringV2(KTypeid.ToString()) != "")
            {
                Where = string.Concat(Where, StringResources.GetString(5929619), KTypeid, StringResources.GetString(838451));
            }
            sb.Append(StringResources.GetString(5929656));
            sb.Append(StringResources.GetString(5929757));
            sb.Append(StringResources.GetString(5929858));
            sb.Append(StringResources.GetString(5930002));
            sb.Append(StringResources.GetString(5930109));
            sb.Append(StringResources.GetString(5930170));
            sb.Append(StringResources.GetString(5930227));
            sb.Append(StringResources.GetString(5930274));
            sb.Append(StringResources.GetString(5930391));
            // The fixed fragments come first, and the filter text is placed between the last two
            // fragments.
            sb.Append(string.Concat(StringResources.GetString(35630), Where, StringResources.GetString(5930565)));
            return DtHelper.GetWebSQLHelper(DbName).Query(sb.ToString()).Tables[IntConstants.Get(280124)];
        }

        public override DataTable GetSerialBill(GetSerialBillRootObject UPback)
        {
            DataTable dataTable = new DataTable();

            string[] SerialWhere = new string[5];

            // The begin and end dates are joined directly between three fixed fragments.
            SerialWhere[0] = StringResources.GetString(5930853);
            SerialWhere[1] = UPback.DateBegin;
            SerialWhere[2] = StringResources.GetString(5931077);
            SerialWhere[3] = UPback.DateEnd;
            SerialWhere[4] = StringResources.GetString(5931110);
            string sqlStr = string.Concat(SerialWhere);
            QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(UPback.DbName), sqlStr.ToString(), dataTable);

            return dataTable;
        }

        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            // DbName is handed to DbHelperSQL before the DBQuery call below, which takes no
            // database argument.
            DbHelperSQL.FillDbName(DbName);
            DataTable dt = new DataTable();
            string Where = "";
            // The product filter is added only when PtypeId passes the numeric check and is not
            // zero, so int.Parse runs only on text that passed that check.
            if (DataValid.ObjectValid(PtypeId, "num") && int.Parse(PtypeId) != 0)
            {
                Where = JoinSqlTemplate(Where, " and p.PSID = {0}", PtypeId);
            }
            // Any KtypeId and STypeID_ conditions are wrapped by GetMoreLikes and appended to the
            // same filter.
            Where = JoinSqlTemplate(Where, this.GetMoreLikes("and ({0})", KtypeId));
            Where = JoinSqlTemplate(Where, this.GetMoreLikes("and ({0})", STypeID_));
            StringBuilder sb = new StringBuilder();

            // The same filter text is used in both the stock-sum subquery and the outer query, so
            // each condition must resolve in both scopes.
            sb.Append($@"select s.SerialNoID,s.BillID,s.BillID as BillIDInt,s.PSID as PTypeID,s.SNNo,p.NUM,p.FullName PTypeName,isnull(p.PYCode, p.PY) PY,p.Systype,p.BarCode,p.Unit as PUnitID,  
convert(decimal(28,8), Round((SELECT SUM(dbo.QTYtoRealQty(isnull(p.NUM,0), bpkp.[Num2],bpkp.[Num3]) * Exceptnum) FROM CStockIOIndex p INNER JOIN BParaAttachmentK bpkp ON p.PSID = bpkp.ParentID and bpkp.BParaID = {Consts.ProdType}
where {Where}),2)) StockNum from dbo.stk_SerialStock s  
INNER JOIN BPara AS p ON s.PSID = p.BParaID AND p.BParaID = s.PSID  AND p.Systype = {Consts.ProdType} AND p.Enabled = 1 
where {Where} and isnull(p.NUM,0) <> 0 and s.AStatus <> 0");
            dt = DbHelperSQL.DBQuery(sb.ToString());
            // The table is renamed before ConvertToColumns runs with the fixed argument 1005.
            dt.TableName = "Table1";
            return DbHelperSQL.ConvertToColumns(dt, 1005);
        }


        public override DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model)
        {
            DataTable dataTable = new DataTable();

            string pwhere = "";
            // The limit clause is inserted between two template parts, and then serial fills {0}.
            // Because the limit text also passes through Format, any braces in it are parsed.
            pwhere = string.Concat(pwhere, this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4459300), model.LoginID));
            string sqlStr = string.Format(string.Concat(StringResources.GetString(5938001), pwhere, StringResources.GetString(5938939)), model.serial);

            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), sqlStr.ToString(), dataTable);
        }

        public override DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject Model)
        {
            StringBuilder wherestr = new StringBuilder();
            // TypeId picks one of two three-fragment queries that share their middle fragment. Any
            // other TypeId leaves the command text empty.
            if (Model.TypeId == StringResources.GetString(4463341))
            {
                wherestr.Append(StringResources.GetString(5940419));
                wherestr.Append(StringResources.GetString(5940641));
                wherestr.Append(StringResources.GetString(5940917));
            }
            else if (Model.TypeId == StringResources.GetString(4464616))
            {
                wherestr.Append(StringResources.GetString(5941113));
                wherestr.Append(StringResources.GetString(5940641));
                wherestr.Append(StringResources.GetString(5941427));
            }
            // SerialNo and Type are passed as SQL parameters rather than being formatted into the
            // text.
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter(StringResources.GetString(4464996), Model.SerialNo);
            param[1] = new SqlParameter(StringResources.GetString(4465013), Model.Type);

            return DtHelper.GetWebSQLHelper(Model.DbName).Query(wherestr.ToString(), param).Tables[IntConstants.Get(280168)];
        }
    }
}
