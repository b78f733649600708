/*
 * Maintains custom field rows in B_BillCustomFields, grouped by a CustomType and HeadBody pair,
 * through three controller actions that each return a serialized ResponseData. Adding creates new
 * rows whose SYSCODE values, of the form MAXSQLBILLNO@n, are numbered on from the pair's current
 * row count. Deleting removes one row and renumbers the rest of its pair from 1. Each action
 * builds its SQL text with EscapeSqlLiteral around caller values and sends it in one
 * ExecuteSqlByTime call, treating a positive result as success. Exceptions become an error code
 * carrying the exception message.
 */
using DBUtility;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 用户自定义
        /// <summary>
        /// 新增自定义字段
        /// </summary>
        public string AddBillCustomFields(string billType, string headBody, List<BillUserField> dataList)
        {
            ResponseData res = new ResponseData();
            try
            {
                // An empty list returns code 4001 at once, without any database access.
                if (dataList.Count == 0)
                {
                    res.rspCode = 4001;
                    res.rspMsg = "操作成功";
                    return Util.SerializeObject(res);
                }
                string saveList = "";
                DbHelperSQL dbHelperSQL = new DbHelperSQL(SqlWLT(), Code);
                // Numbering continues from how many rows the pair already has: with 3 existing
                // rows, two new fields get SYSCODE MAXSQLBILLNO@4 and MAXSQLBILLNO@5.
                int maxNo = (int)dbHelperSQL.ExecuteScalar("select count(1) from B_BillCustomFields where CustomType = '" + EscapeSqlLiteral(billType) + "' and HeadBody = '" + EscapeSqlLiteral(headBody) + "'");
                foreach (var r in dataList)
                {
                    maxNo += 1;
                    string fieldCode = "MAXSQLBILLNO@" + maxNo.ToString();
                    // Every insert is appended to one semicolon-separated batch, so all rows are
                    // sent in a single call below. Used starts at 1, and CreateDate is the
                    // server's local time.
                    saveList += string.Format("Insert into B_BillCustomFields(CustomType,HeadBody,FieldType,FieldID,FieldName,FieldDesc,Used,CreateDate,SYSCODE) values('{0}','{1}','{2}','{3}','{4}','{5}',1,'{6}','{7}');",
                        EscapeSqlLiteral(billType), EscapeSqlLiteral(headBody),
                        EscapeSqlLiteral(Convert.ToString(r.FieldType)), EscapeSqlLiteral(Convert.ToString(r.FieldID)),
                        EscapeSqlLiteral(Convert.ToString(r.fieldName)), EscapeSqlLiteral(Convert.ToString(r.FieldDesc)),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fieldCode);
                }
                if (string.IsNullOrEmpty(saveList))
                {
                    res.rspCode = 4002;
                    res.rspMsg = "未保存成功，请检查提交的数据";
                    return Util.SerializeObject(res);
                }
                // The batch result is converted to an int. Only a value above zero counts as
                // saved; otherwise code 4003 is returned.
                if (Convert.ToInt32(new DbHelperSQL(SqlWLT(), Code).ExecuteSqlByTime(saveList)) > 0)
                {
                    res.rspCode = 1000;
                    res.rspMsg = "操作成功";
                    return Util.SerializeObject(res);
                }
                res.rspCode = 4003;
                res.rspMsg = "未保存成功，请检查提交的数据";
                return Util.SerializeObject(res);
            }
            catch (Exception ex)
            {
                // Any exception, including a database error during the count or the batch, reports
                // code 5000 with the exception text.
                res.rspCode = 5000;
                res.rspMsg = ex.Message;
                return Util.SerializeObject(res);
            }
        }
        /// <summary>
        /// 修改自定义字段使用启用状态
        /// </summary>
        public string UpdateBillCustomFieldsUsed(string sysID, string used)
        {
            ResponseData res = new ResponseData();
            try
            {
                // Placeholders are filled out of order: {0} is the escaped sysID in the where
                // clause, {1} the new Used value and {2} the current time for updatetime.
                string sql = string.Format("Update B_BillCustomFields set Used = '{1}',updatetime = '{2}' where sysid = '{0}'",
                    EscapeSqlLiteral(sysID), EscapeSqlLiteral(used), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (Convert.ToInt32(new DbHelperSQL(SqlWLT(), Code).ExecuteSqlByTime(sql)) > 0)
                {
                    res.rspCode = 1000;
                    res.rspMsg = "操作成功";
                }
                else
                {
                    // No affected rows, as with an unmatched sysID, gives 50001; an exception
                    // gives 50002 instead.
                    res.rspCode = 50001;
                    res.rspMsg = "操作失败";
                }
                return Util.SerializeObject(res);
            }
            catch (Exception ex)
            {
                res.rspCode = 50002;
                res.rspMsg = ex.Message;
                return Util.SerializeObject(res);
            }

        }
        /// <summary>
        /// 删除自定义字段
        /// </summary>
        public string DeleteBillCustomFields(string sysID)
        {
            ResponseData res = new ResponseData();
            try
            {
                // The row is read before deleting so its CustomType and HeadBody can select the
                // sibling rows to renumber.
                DataTable oldData = new DbHelperSQL(SqlWLT(), Code).Query("select * from B_BillCustomFields where sysid = '" + EscapeSqlLiteral(sysID) + "'").Tables[0];
                if (Convert.ToInt32(oldData.Rows.Count) > 0)
                {
                    string sql = "Delete from B_BillCustomFields where sysid = '" + EscapeSqlLiteral(sysID) + "';";
                    DbHelperSQL dbHelperSQL = new DbHelperSQL(SqlWLT(), Code);
                    object customType = oldData.Rows[0]["CustomType"];
                    object headBody = oldData.Rows[0]["HeadBody"];
                    // Siblings are the other rows of the same pair, excluding the one being
                    // deleted, taken in sysid order, which fixes their new numbering.
                    DataTable otherData = dbHelperSQL.Query("select * from B_BillCustomFields where CustomType = '"
                        + EscapeSqlLiteral(customType == null ? null : customType.ToString())
                        + "' and HeadBody = '"
                        + EscapeSqlLiteral(headBody == null ? null : headBody.ToString())
                        + "' and sysid <> '" + EscapeSqlLiteral(sysID) + "' order by sysid").Tables[0];
                    int num = 0;
                    foreach (DataRow row in otherData.Rows)
                    {
                        // Each remaining row gets SortNo and SYSCODE from 1 upward: if rows with
                        // sysid 5, 9 and 12 remain, they become SortNo 1, 2 and 3 with
                        // MAXSQLBILLNO@1 to @3.
                        num += 1;
                        string fieldCode = "MAXSQLBILLNO@" + num.ToString();
                        object rowID = row["sysid"];
                        sql = sql + " update B_BillCustomFields set SortNo = " + num.ToString()
                            + ",SYSCODE = '" + fieldCode
                            + "',updatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "' where sysid = '" + EscapeSqlLiteral(rowID == null ? null : rowID.ToString()) + "'";
                    }
                    // The delete and all renumbering updates run as one batch. A result above zero
                    // gives 1000; otherwise the code is 40003.
                    if (Convert.ToInt32(new DbHelperSQL(SqlWLT(), Code).ExecuteSqlByTime(sql)) > 0)
                    {
                        res.rspCode = 1000;
                        res.rspMsg = "操作成功";
                    }
                    else
                    {
                        res.rspCode = 40003;
                        res.rspMsg = "操作失败";
                    }
                }
                else
                {
                    // A sysID with no matching row is answered with code 40004 and nothing is
                    // changed.
                    res.rspCode = 40004;
                    res.rspMsg = "操作成功";
                }
                return Util.SerializeObject(res);
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup, the sibling query or the batch all report 40005 with
                // the exception message.
                res.rspCode = 40005;
                res.rspMsg = ex.Message;
                return Util.SerializeObject(res);
            }
        }
        #endregion

    }

}
