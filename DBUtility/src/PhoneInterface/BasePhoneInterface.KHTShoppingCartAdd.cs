/*
 * Adds items to a shopping cart for the phone API through a fixed sequence of queries on the
 * model's database. It first counts rows from two lookups keyed by MDMemberCode to set ResCode and
 * ResMessage. It then loads the rows to write, plus a status row keyed by S2Name. The status row
 * and the first character of TypeNo choose one of three branches that compose a message and a
 * result text, some with an extra query through DataBaseHelper. Finally, each loaded row gets its
 * own statement, executed on a new connection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

using DBUtility;
using log4net;
using Model;
using Newtonsoft.Json;
namespace DBUtility.PhoneInterface
{
    //需要返回值的或是先执行先处理的参与部分
    public abstract partial class BasePhoneInterface : BaseCore
    {
          /// <summary>
        /// 添加购物车
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public Boolean KHTSubmitOrderPTypeJoinShoppingCart(KHTSubmitOrderPTypeJoinShoppingCart Model,ref string ResCode, ref string ResMessage)
        {
            DataTable DT2 = new DataTable();
            DataTable DT3= new DataTable();
            // Ids comes from a setting read for SGid and S2Name. It is spliced into both the first
            // lookup and the row-set query.
            string Ids = GetSetting_XIds(this, Model.SGid, "5335042", "5740361", Model.S2Name);
            string Sql = string.Format("5740386" + Ids + "5740670");
            // Each query opens and disposes its own DbContext from DB(Model), so no transaction
            // ties the queries together.
            using (DbContext db = DB(Model))
            {
                DT2 = DbCore.PrepareParamsCommand(db, Sql, Tools.DBConvert.ToDBParamArrayAndNoDefVal(Model.MDMemberCode),
                                null, null, CommandType.Text);
            }
            Sql = string.Format("5740834");
            using (DbContext db = DB(Model))
            {
                DT3 = DbCore.PrepareParamsCommand(db, Sql, Tools.DBConvert.ToDBParamArrayAndNoDefVal(Model.MDMemberCode),
                                null, null, CommandType.Text);
            }
            // ResCode and ResMessage are decided here from the two counts and are not changed
            // later. An empty DT2 gives one code. Otherwise a second code is used, with a message
            // that depends on whether DT2 has fewer rows than DT3.
            if (DT2.Rows.Count > 0)
            {
                if (DT2.Rows.Count < DT3.Rows.Count)
                {
                    ResCode = "22588";
                    ResMessage = "5741194";
                }
                else
                {
                    ResCode = "22588";
                    ResMessage = "5741225";
                }
            }
            else
            {
                ResCode = "22585";
                ResMessage = "5741234";
            }

            DataTable DT = new DataTable();
            Sql = string.Format("5741271" + Ids + "5741583");
            using (DbContext db = DB(Model))
            {
                DT = DbCore.PrepareParamsCommand(db, Sql, Tools.DBConvert.ToDBParamArrayAndNoDefVal(Model.MDMemberCode),
                                null, null, CommandType.Text);
            }
            DataTable DT4 = new DataTable();
            string Sql2 = string.Format("5741779");
            using (DbContext db = DB(Model))
            {
                DT4 = DbCore.PrepareParamsCommand(db, Sql2, Tools.DBConvert.ToDBParamArrayAndNoDefVal(Model.S2Name),
                                null, null, CommandType.Text);
            }

            string XResMessage = "";
            string result = "";
            string XResData = "";
            string aa = "";
            // These defaults stand when DT4 is empty. When it has rows, only the first row is
            // read.
            string XResCode = "270864";
            // The Substring(0, 1) branch test below throws for a null or empty TypeNo, after all
            // four lookups have already run.
            if (DT4.Rows.Count > 0)
            {
                result = DT4.Rows[0]["5741973"].ToString();
                XResData = DT4.Rows[0]["358814"].ToString();
                aa = DT4.Rows[0]["133799"].ToString();
                XResCode = DT4.Rows[0]["1187731"].ToString();
            }

            //根据状态判断操作
            if (Model.TypeNo.Substring(0, 1) == "24335")
            {
                if (result == "5366097")
                {
                    result = "5741992" + aa;
                    XResMessage = "5742296";
                }
                else
                {
                    string billNos = XResData;
                    // XResData goes through a Replace before being spliced into the query. The
                    // total is read from the first row of the first table, so an empty result
                    // throws.
                    string querySql = string.Format("5742397" + billNos.Replace("270864", "5742805") + "28787");
                    string total = new DataBaseHelper().GetDataBase(Model.SGid).Query(querySql).Tables[0].Rows[0]["4472138"].ToString();
                    result = string.Format("5742814" + total + "5742976");
                    XResMessage = "5743168";
                }
            }
            else if (Model.TypeNo.Substring(0, 1) == "25260")
            {
                string code = "22588";
                // GetSetting_XCode may overwrite both aa and code by reference before they are
                // joined into result.
                GetSetting_XCode(this, Model.SGid, ref aa, ref code);
                if (result == "5366097")
                {
                    result = "5743281" + aa + code + XResCode;
                    XResMessage = "5743569";
                }
                else
                {
                    string value = XResData;
                    // Only one exact XResData value triggers the extra lookup. Any other value is
                    // replaced by a fixed string before the message is built.
                    if (value == "4471733")
                    {
                        string querySql = string.Format("5342333" + value + "5342553");
                        XResData = new DataBaseHelper().GetDataBase(Model.SGid).Query(querySql).Tables[0].Rows[0]["358814"].ToString();
                    }
                    else
                    {
                        XResData = "4471657";
                    }
                    result = string.Format("5743642");
                    XResMessage = "5390948" + XResData + "5743820";
                }
            }
            else
            {
                if (result == "5366097")
                {
                    result = "5743889" + aa;
                    XResMessage = "5744035";
                }
                else
                {
                    string value = XResData;
                    string querySql = string.Format("5342333" + value + "5342553");
                    // In this branch the lookup runs for any XResData value, and an empty result
                    // table throws.
                    XResData = new DataBaseHelper().GetDataBase(Model.SGid).Query(querySql).Tables[0].Rows[0]["358814"].ToString();
                    result = string.Format("5744112");
                    XResMessage = "5744286" + XResData + "5744309";
                }
            }

            if (DT.Rows.Count > 0)
            {
                for (int k = 0; k < DT.Rows.Count; k++)
                {
                    // The statement is assembled from 19 pieces: fixed fragments at even indexes,
                    // and at odd indexes the composed texts plus this row's columns, two of which
                    // are each repeated three times.
                    string[] parts = new string[19];
                    parts[0] = "5744376";
                    parts[1] = DT.Rows[k]["525037"].ToString();
                    parts[2] = "5744516";
                    parts[3] = DT.Rows[k]["767886"].ToString();
                    parts[4] = "5744545";
                    parts[5] = XResMessage;
                    parts[6] = "5745573";
                    parts[7] = result;
                    parts[8] = "5745983";
                    parts[9] = DT.Rows[k]["525037"].ToString();
                    parts[10] = "5746167";
                    parts[11] = DT.Rows[k]["767886"].ToString();
                    parts[12] = "5746206";
                    parts[13] = DT.Rows[k]["5746710"].ToString();
                    parts[14] = "5746725";
                    parts[15] = DT.Rows[k]["525037"].ToString();
                    parts[16] = "5744516";
                    parts[17] = DT.Rows[k]["767886"].ToString();
                    parts[18] = "5746760";
                    Sql = string.Format(string.Concat(parts));
                    using (DbContext db = DB(Model))
                    {
                        // Three member fields are bound as parameters, while row data and messages
                        // are part of the text itself. Each row's statement runs on its own
                        // connection, so a failure partway through leaves the earlier rows
                        // written.
                        DbCore.ExecuteParamsCommand(db, Sql, Tools.DBConvert.ToDBParamArrayAndNoDefVal(Model.MDMemberCode, Model.MemberCode, Model.S2Name),
                                null, null, null);
                    }
                }
            }
            // The method returns true whenever no exception occurs, including when DT is empty and
            // nothing was written.
            return true;
        }



    }
}
