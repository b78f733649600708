/*
 * Serves the customer bill-list requests. Each method takes the data object that g.GetDBUtility
 * returns for the request's edition and runs one query or write on it. Every method except
 * FinishData then wraps the outcome in a HashObject through g.MakeHashObject; FinishData returns
 * its bool directly. The first argument of that call is always g.请求成功标识, and success or failure
 * travels in the second. Query tables pass through DataTableToJson, and LossCustomerReport also
 * passes them through CreateMyDataSoure, before being returned. GetBTypeWaitBillGatherList also
 * filters and gates its rows for one edition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using RALMEVEL.HashObject;
using System.Web;
using System.Net.Http;
using System.Collections.Concurrent;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Contexts;
using System.Runtime.CompilerServices;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class Belrator_BTypeNoteBLL : BaseInterfaceBLL
    {
        private static Dictionary<string, DataTable> dic = new Dictionary<string, DataTable>();
        /// <summary>
        /// 通过查询条件获取客户清单主表的数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetBelrator_BTypeNote(LookBTypeNoteRootObject model)
        {
            try
            {
                DataTable dt = new DataTable();
                //查询的代码
                dt = g.GetDBUtility(model.EDITIONNAME).LookBTypeNote(model);
                //将查询到的结果转化为JSON字符串内嵌内JSON返回
                dt = DataTableToJson(dt, "NOTEJSON");
                // The converted table is the payload, and the two empty strings leave the info and
                // error texts blank on success.
                return g.MakeHashObject(g.请求成功标识, g.成功, "", "", dt);
            }
            catch (Exception)
            {
                // Any exception from the query or the conversion ends here. Its details are
                // dropped, and the payload is an empty string instead of a table.
                return g.MakeHashObject(g.请求成功标识, g.失败标识, g.服务器内部错误, g.服务器内部错误, "");
            }
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject InsertData(InsertBTypeNoteRootObject model)
        {
            try
            {
                // Whatever the data layer's InsertData returns becomes the payload as is; this
                // layer does not inspect it.
                return g.MakeHashObject(g.请求成功标识, g.成功, "", "", g.GetDBUtility(model.EDITIONNAME).InsertData(model));
            }
            catch (Exception)
            {
                return g.MakeHashObject(g.请求成功标识, g.失败标识, g.服务器内部错误, g.服务器内部错误, "");
            }
        }

        /// <summary>
        /// 结束录入
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="LoginID"></param>
        /// <param name="NoteID"></param>
        /// <returns></returns>
        public bool FinishData(string DbName, string EditionName, string LoginID, string NoteID, string Comment)
        {
            // Unlike the HashObject methods, there is no try/catch here, so a data-layer exception
            // reaches the caller. Comment is passed through unchanged.
            return g.GetDBUtility(EditionName).FinishData(DbName, LoginID, NoteID, Comment);
        }

        /// <summary>
        /// 查询应收账款清单的账款清单
        /// </summary>
        /// <returns></returns>
        public HashObject GetBTypeWaitBillGatherList(Model.JsonClass.GetBTypeWaitBillGatherListModel model)
        {
            try
            {
                DBUtility.PhoneInterface.BasePhoneInterface dal = g.GetDBUtility(model.EDITIONNAME);

                DataTable dt = dal.GetBTypeWaitBillGatherList(model);


                // Only RtnType "cus" on the g.新旗舰版 edition gets the row handling below. Any other
                // RtnType or edition returns the query table untouched with g.成功.
                if (g.GetMyString(model.RtnType) == "cus")
                {
                    if (model.EDITIONNAME.Equals(g.新旗舰版))
                    {//条码大 版进行返回专用的清欠的对象

                        // With fifteen rows or fewer, the full table still comes back, but it is
                        // flagged with g.失败标识 rather than g.成功.
                        if (!(dt.Rows.Count > 15))
                        {
                            return g.MakeHashObject(g.请求成功标识, g.失败标识, "", "", dt);
                        }
                        //开始处理数据
                        List<DataRow> rows = (from T in dt.AsEnumerable() where g.GetMyString(T["TYPE"]) != "返利释放" && g.GetMyString(T["TYPE"]) != "返利冲销" select T).ToList();//过滤返利清欠的金额


                        // The threshold is checked again after rows with TYPE 返利释放 or 返利冲销 are
                        // removed. For example, 20 rows with 5 such rows leave 15, which fall to
                        // the failure branch.
                        if (rows.Count > 15)
                        {
                            // rows[15] is the sixteenth remaining row, and its date and type
                            // decide whether the filtered list is returned.
                            DataRow lastrow = rows[15];
                            // If that row's DATADATE equals the request's DDATE, the unfiltered
                            // table is returned under the failure code.
                            if (g.GetMyDateTime(lastrow["DATADATE"]) == model.DDATE)
                            {
                                return g.MakeHashObject(g.请求成功标识, g.失败标识, "", "", dt);
                            }
                            // A TYPE of 播客上限 on that row also sends back the unfiltered table
                            // under the failure code.
                            if (g.GetMyString(lastrow["TYPE"]) == "播客上限")
                            {
                                return g.MakeHashObject(g.请求成功标识, g.失败标识, "", "", dt);
                            }
                            // Clone copies only the columns, so newdt starts empty. ImportRow then
                            // fills it with every filtered row, not just the first sixteen.
                            DataTable newdt = dt.Clone();

                            foreach (var item in rows)
                            {
                                newdt.ImportRow(item);
                            }
                            //剔除返利释放
                            return g.MakeHashObject(g.请求成功标识, g.成功, "", "", newdt);

                        }
                        else
                        {
                            return g.MakeHashObject(g.请求成功标识, g.失败标识, "", "", dt);
                        }
                    }
                    else
                    {
                        return g.MakeHashObject(g.请求成功标识, g.成功, "", "", dt);
                    }
                }
                else
                {
                    return g.MakeHashObject(g.请求成功标识, g.成功, "", "", dt);

                }
            }
            catch (Exception)
            {
                return g.MakeHashObject( g.请求成功标识 ,g.失败标识, g.服务器内部错误, g.服务器内部错误, "");
            }
        }


        /// <summary>
        /// 损失客户报表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject LossCustomerReport(LossCustomerReportObject model)
        {
            // errcode starts as the failure code and is switched to g.成功 only after the query
            // returns. The single return at the end sends whatever the variables hold.
            string errcode = g.失败标识;

            string recinfo = string.Empty;
            string recerr = string.Empty;
            DataTable dt = new DataTable();
            try
            {
                DBUtility.PhoneInterface.BasePhoneInterface dal = g.GetDBUtility(model.EDITIONNAME);

                dt = dal.LossCustomerReport(model);

                errcode = g.成功;
                recinfo = g.返回查询成功无数据;

                if (dt.Rows.Count > 0)
                {
                    // g.GetMyInt(model.Index) - 1 is passed on, so an Index of "2" becomes 1. The
                    // result then goes through DataTableToJson with the column SJOFPERSON.
                    dt = CreateMyDataSoure(this, dt, g.GetMyInt(model.Index) - 1);
                    dt = DataTableToJson(dt, "SJOFPERSON");
                }
                else
                {
                    // With no rows, the success code stays, but the info text is replaced and an
                    // empty table is sent.
                    recinfo = g.请求不符合网络协议;
                    dt = new DataTable();
                }
            }
            catch (Exception by)
            {
                // The exception's stack trace is appended to the info text, while the error text
                // gets the generic message.
                recinfo = g.服务器内部出错 + g.GetStackTrace(by);
                recerr = g.服务器内部错误;
            }
            return g.MakeHashObject(g.请求成功标识, errcode, recinfo, recerr, dt);
        }


        /// <summary>
        /// 获取账款清单详细数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public HashObject GetBillGatherData(GetBillGatherData model)
        {
            try
            {
                DataTable dt = new DataTable();
                //查询的代码
                dt = g.GetDBUtility(model.EDITIONNAME).GetBillGatherData(model);
                // DETAILJSON names the column handed to DataTableToJson, just as NOTEJSON does in
                // GetBelrator_BTypeNote.
                dt = DataTableToJson(dt, "DETAILJSON");
                return g.MakeHashObject(g.请求成功标识, g.成功, "", "", dt);
            }
            catch (Exception)
            {
                return g.MakeHashObject(g.请求成功标识, g.失败标识, g.服务器内部错误, g.服务器内部错误, "");
            }
        }
    }
}
