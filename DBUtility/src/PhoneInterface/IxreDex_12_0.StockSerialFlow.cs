/*
 * Serves stock and serial lookups: goods counts per stock, serial stock filtered by warehouse and
 * type, serial tracking, product lookup by serial for two bill modes, and bill dates or persons.
 * Each method assembles SQL from resource fragments plus caller values and returns a table from
 * the web SQL helper for the named database. Caller text enters either as SqlParameter values,
 * through EscapeSqlLiteral, or as filter text from GetMoreLikes and GetLimitTable. No state is
 * shared between the methods beyond the helpers they call.
 */
using Holders;
using Model.JsonClass;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override System.Data.DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            System.Data.DataTable dataTable = new DataTable();
            string text = "";
            System.Text.StringBuilder conditions = new StringBuilder();
            if (ObjectTextFormatter.Format(PTypeid).Trim() == "")
            {
                text = text + StringResources.GetString(7702532) + PTypeid + StringResources.GetString(838451);
            }
            if (ObjectTextFormatter.Format(KTypeid).Trim() == "")
            {
                text = text + StringResources.GetString(7702569) + KTypeid + StringResources.GetString(511289);
            }
            // Append returns the same builder each time, so every strsql local refers to
            // conditions; the final query is these fragments in order followed by the collected
            // text.
            System.Text.StringBuilder strsql = conditions.Append(StringResources.GetString(8125600));
            System.Text.StringBuilder strsql2 = conditions.Append(StringResources.GetString(8125699));
            System.Text.StringBuilder strsql3 = conditions.Append(StringResources.GetString(8125782));
            System.Text.StringBuilder strsql4 = conditions.Append(StringResources.GetString(8125907));
            System.Text.StringBuilder strsql5 = conditions.Append(StringResources.GetString(8126075));
            System.Text.StringBuilder strsql6 = conditions.Append(StringResources.GetString(8126245));
            System.Text.StringBuilder strsql7 = conditions.Append(StringResources.GetString(8126585));
            System.Text.StringBuilder strsql8 = conditions.Append(StringResources.GetString(8126883));
            System.Text.StringBuilder strsql9 = conditions.Append(StringResources.GetString(8126942));
            System.Text.StringBuilder text2 = conditions.Append(StringResources.GetString(8127096));
            System.Text.StringBuilder strsql10 = conditions.Append(StringResources.GetString(838386) + text);

            // Convert.ToString on the builder yields its accumulated text, which is sent as a
            // single command.
            return DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(conditions)).Tables[IntConstants.Get(322144)];
        }

        public override System.Data.DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            System.Data.DataTable dataTable = new DataTable();
            string text = "";
            // Warehouse and stock-type filters come from GetMoreLikes, applied to KtypeId first
            // and then STypeID_.
            text = this.GetMoreLikes(StringResources.GetString(4458274), KtypeId);
            text = text + this.GetMoreLikes(StringResources.GetString(4458293), STypeID_);
            // The product filter depends on IsNullOrEmpty(PtypeId) compared with a constant, and
            // PtypeId passes through EscapeSqlLiteral before it is placed between two fragments.
            if ((string.IsNullOrEmpty(PtypeId) ? 1 : 0) == IntConstants.Get(322164))
            {
                text = text + StringResources.GetString(4458312) + EscapeSqlLiteral(PtypeId) + StringResources.GetString(18361);
            }
            string text2 = StringResources.GetString(8128350) + text;

            // The formatted SQL and an empty table go to QueryTableFiller, and its result is
            // returned.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(text2), dataTable);
        }

        public override System.Data.DataTable GetSerialTrackOnLine(Model.JsonClass.GetSerialTrackOnLineRootObject model)
        {
            System.Data.DataTable dataTable = new DataTable();
            string text = "";
            // The permission-limit text sits between two fragments before formatting, so its
            // content is parsed as part of the format string, with model.serial as the single
            // argument.
            text = text + this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4459300), model.LoginID);
            string sql = SingleArgFormatter.Format(StringResources.GetString(8128824) + text + StringResources.GetString(8129800), model.serial);
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(sql), dataTable);
        }

        public override System.Data.DataTable BillHeadGetPTypeBySerial(Model.JsonClass.BillHeadGetPTypeBySerialRootObject m)
        {
            System.Text.StringBuilder strsql = new StringBuilder();
            // The type ID selects one of two fixed query texts; any other type ID leaves the
            // builder empty, and that empty text is what gets sent.
            bool stocktakingHighMode = m.TypeId == StringResources.GetString(4463341);
            if (stocktakingHighMode)
            {
                System.Text.StringBuilder strsql2 = strsql.Append(StringResources.GetString(7759824));
                System.Text.StringBuilder strsql3 = strsql.Append(StringResources.GetString(8131328));
                System.Text.StringBuilder strsql4 = strsql.Append(StringResources.GetString(7760358));
                System.Text.StringBuilder strsql5 = strsql.Append(StringResources.GetString(8131616));
                System.Text.StringBuilder strsql6 = strsql.Append(StringResources.GetString(7760603));
                System.Text.StringBuilder strsql7 = strsql.Append(StringResources.GetString(7760809));
            }
            else
            {
                bool isOur = m.TypeId == StringResources.GetString(4464616);
                if (isOur)
                {
                    System.Text.StringBuilder strsql8 = strsql.Append(StringResources.GetString(7760991));
                    System.Text.StringBuilder strsql9 = strsql.Append(StringResources.GetString(8131784));
                    System.Text.StringBuilder strsql10 = strsql.Append(StringResources.GetString(7761565));
                    System.Text.StringBuilder strsql11 = strsql.Append(StringResources.GetString(8132062));
                    System.Text.StringBuilder strsql12 = strsql.Append(StringResources.GetString(7762115));
                }
            }
            // Serial number and type are bound as parameters in both branches, so neither value is
            // spliced into the SQL text.
            System.Data.SqlClient.SqlParameter[] cmdParms = new SqlParameter[IntConstants.Get(322168)];
            cmdParms[IntConstants.Get(322172)] = new SqlParameter(StringResources.GetString(4464996), m.SerialNo);
            cmdParms[IntConstants.Get(322176)] = new SqlParameter(StringResources.GetString(4465013), m.Type);
            System.Data.SqlClient.SqlParameter[] cmdParams = cmdParms;
            return DtHelper.GetWebSQLHelper(m.DbName).Query(Convert.ToString(strsql), cmdParams).Tables[IntConstants.Get(322180)];
        }

        public override System.Data.DataTable GetBillDateorPerson(Model.JsonClass.GetBillDateorPersonRootObject UPback)
        {
            System.Data.DataTable dataTable = new DataTable();
            System.Data.DataRow dataRow = null;
            System.Data.DataColumn column = dataTable.Columns.Add(StringResources.GetString(1314375));
            System.Data.DataColumn column2 = dataTable.Columns.Add(StringResources.GetString(8138630));
            System.Data.DataColumn column3 = dataTable.Columns.Add(StringResources.GetString(8138651));
            System.Data.DataColumn column4 = dataTable.Columns.Add(StringResources.GetString(8138680));
            System.Data.DataColumn column5 = dataTable.Columns.Add(StringResources.GetString(8138703));
            System.Data.DataColumn column6 = dataTable.Columns.Add(StringResources.GetString(8138722));
            System.Data.DataColumn column7 = dataTable.Columns.Add(StringResources.GetString(8138739));
            string sql = StringResources.GetString(1393674);
            // Each optional filter is appended only when its field passes the emptiness test;
            // LastDate and EntryId are escaped with EscapeSqlLiteral before being placed between
            // fragments.
            if ((string.IsNullOrEmpty(UPback.LastDate) ? 1 : 0) == IntConstants.Get(322264))
            {
                sql = sql + StringResources.GetString(8138760) + EscapeSqlLiteral(UPback.LastDate) + StringResources.GetString(28787);
            }
            bool flag = (string.IsNullOrEmpty(UPback.DataClass) ? 1 : 0) == IntConstants.Get(322268);
            if (flag)
            {
                // DataClass is not used directly; Billtype resolves it to a bill type name for the
                // database, and that name is appended.
                string authority = Billtype.GetBillTypeName(UPback.DbName, UPback.DataClass);
                sql = sql + StringResources.GetString(8138797) + authority + StringResources.GetString(28787);
            }
            bool flag2 = (string.IsNullOrEmpty(UPback.EntryId) ? 1 : 0) == IntConstants.Get(322272);
            if (flag2)
            {
                sql = sql + StringResources.GetString(8138834) + EscapeSqlLiteral(UPback.EntryId) + StringResources.GetString(28787);
            }
            // The accumulated condition text fills the outer format string's placeholder, and
            // ObjectTextFormatter then formats the result before the query runs.
            string sql2 = string.Format(StringResources.GetString(8138871), sql);
            return DtHelper.GetWebSQLHelper(UPback.DbName).Query(ObjectTextFormatter.Format(sql2)).Tables[IntConstants.Get(322276)];
        }
    }

}
