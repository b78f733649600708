/*
 * Serves attendance audit type lookups, a customer and merchant visit report, and two workflow
 * queries. The list and report methods build SQL text by concatenation: text values have their
 * single quotes doubled, and numeric inputs pass through decimal conversion so they enter the
 * statement as numbers. Type lists are read through SQLDBManger for the named database, while the
 * settings and report queries run through pubcls.OpenSql. GetAttendanceAuditTypeList issues one
 * extra query per type row to attach its display values. The two workflow methods return a new
 * empty DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;
using DBUtility;
using DBUtility.DBManager;
using RALMEVEL.HashObject;
using System.ComponentModel.DataAnnotations;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 我的考勤API模块
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        /// <summary>
        /// 获取考勤审核类型列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<HashObject> GetAttendanceAuditTypeList(GetAttendanceAuditTypeListModel model)
        {
            List<HashObject> list = new List<HashObject>();
            // Each loop pass assigns a new HashObject before filling it, so list entries never
            // share one instance. This first instance is never added to the list.
            HashObject hashobject = new HashObject();

            // TypeValue goes into the statement with its single quotes doubled.
            string GetTypeSQLstr = " SELECT '" + model.TypeValue.ToNonNullString().Replace("'", "''");
            DataTable Dttype = new SQLDBManger().getDbHelper(model.DbName).Query(GetTypeSQLstr).Tables[0];
            if(Dttype.Rows.Count>0)
            {
                // Every row must carry FieldValue, Field, FieldValue2 and BITEM columns, or the
                // indexers below throw.
                for (int i = 0; i < Dttype.Rows.Count; i++)
                {
                    hashobject = new HashObject();
                    // The row's FieldValue becomes the [Field] match for a second query on
                    // _StringTable, so n type rows cost n+1 queries in total.
                    string FStr = "[Field]='" + Dttype.Rows[i]["FieldValue"].ToString().Replace("'", "''") + "'";
                    DataTable DtFstr = new SQLDBManger().getDbHelper(model.DbName).Query(" SELECT [Field],[FieldValue] FROM [DBName].dbo._StringTable WHERE " + FStr).Tables[0];
                    hashobject["FieldValue"] = Dttype.Rows[i]["FieldValue"].ToString();
                    hashobject["Field"] = Dttype.Rows[i]["Field"].ToString();
                    hashobject["FieldValue2"] = Dttype.Rows[i]["FieldValue2"].ToString();
                    hashobject["BITEM"] = Dttype.Rows[i]["BITEM"].ToString();
                    // ShowValue holds the matching _StringTable rows converted by DataTableToList,
                    // and this may be an empty result.
                    hashobject["ShowValue"] = new PublicClassInfo().DataTableToList(DtFstr);
                    
                    list.Add(hashobject);
                }
            }

            return list;
        }

        /// <summary>
        /// 获取考勤审核类型设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetAttendanceAuditTypeSet(GetAttendanceAuditTypeSetModel model)
        {
            string wherestr = "";
            // The incoming BITEM becomes a decimal, and only a value above zero adds a filter. For
            // example, 12 appends AND fb.BITEM=12, while zero or less returns every ATTTYPE row.
            decimal bitem = model.BITEM.ToNonNullString().ToDecimal();
            if (bitem > 0)
            {
                wherestr += " AND fb.BITEM=" + bitem.ToString();
            }

            string sqlStr = " SELECT fb.BITEM,fb.BNAME2 FROM [DBName].dbo.FTYPE_B fb WHERE fb.BTYPEID='ATTTYPE' " + wherestr;

            return pubcls.OpenSql(sqlStr);
        }


        /// <summary>
        /// 按商户类型区分看网点拜访情况
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetCustomerVisitReportByBType(GetCustomerVisitReportModel model)
        {
            string loginId = model.LoginId.ToNonNullString().Replace("'", "''");
            // Converting DeptID to decimal and back keeps it numeric in the SQL. For example, 15
            // ends up in fun_RALMEVEL_DeptLow(15,1) and in any department filter.
            string deptId = model.DeptID.ToNonNullString().ToDecimal().ToString();
            string wherestr = string.Empty;
            // HaveDeptUserList decides whether handlers are matched through FJOBUSER.LoginID or
            // through FJOBUSER.FJOBNUM. Either way, the login text is the value compared.
            if (pubcls.HaveDeptUserList(model.UserID, model.LoginId))
            {
                wherestr = " AND sz.HANDLEI IN(SELECT fj.BITEM FROM dbo.FJOBUSER fj WHERE fj.LoginID='" + loginId + "' ) ";
            }
            else {
                wherestr = " AND sz.HANDLEI IN(SELECT fj.BITEM FROM dbo.FJOBUSER fj WHERE fj.FJOBNUM='" + loginId + "' ) ";
            }
            
            string wherestr1 = "";
            string wherestr0 = "";
            // DeptType 2 filters on FINUMBER and DeptType 1 on BITEM. Any other value adds no
            // department filter, but #DeptID is still built and still decides BelongType.
            if (model.DeptType.ToNonNullString() == "2")
            {
                wherestr1 = " AND a.FINUMBER=" + deptId;
            }

            if (model.DeptType.ToNonNullString() == "1")
            {
                wherestr0 = " AND a.BITEM=" + deptId;
            }

            string wherestr2 = "";
            decimal bitem = model.BITEM.ToNonNullString().ToDecimal();
            if (bitem > 0)
            {
                // This filter is written against bz.BITEM but is rewritten to a.BITEM3 by Replace
                // in both halves of the query below.
                wherestr2 = " AND bz.BITEM=" + bitem.ToString();
            }

            string wherestr3 = "";
            decimal merchantBType = model.MerchantBType.ToNonNullString().ToDecimal();
            if (merchantBType > 0)
            {
                // Only the merchant half of the union uses this filter.
                wherestr3 = " AND MerchantBType=" + merchantBType.ToString();
            }

            // The customer half takes View_JcCustBank rows whose BLEIXING is not 3, 8 or 9, and
            // marks a row visited when FACTORVISIT has a BRANTY 0 row for it. The merchant half
            // takes fmerchant rows of BLEIXING 3, 8 or 9 and checks BRANTY 2 rows instead.
            // wherestr is used as written in the merchant half and with sz.HANDLEI renamed to
            // bs.HANDLEI in the customer half. BelongType is 商户 when the unit is in #DeptID and 客户
            // otherwise.
            string sqlStr = @" SELECT * INTO #DeptID FROM dbo.fun_RALMEVEL_DeptLow(" + deptId + @",1) 
                              SELECT vcr.*,zd_fb.FieldValue2 MerchantBTypeName 
                              FROM (
                              SELECT bs.BItem1,bs.BItem,bs.bitem2,bs.bitem3,bs.bcode CustCode,bs.bname CustName,(CASE WHEN f.MERCID IS NULL THEN 0 ELSE 1 END) VisitValue,g.DeptShortName DEPTNAME,
                              bs.BITEM3 ComMerchantBType,(CASE WHEN bs.bitem1 IN(SELECT BITEM FROM #DeptID) THEN '商户' ELSE '客户' END) BelongType,
                              (CASE WHEN f.MERCID IS NULL THEN '未拜访' ELSE '已拜访' END) VisitValueText,(CASE WHEN (fu.BCODE<>'' AND fu.BCODE IS NOT NULL) THEN fu.BCODE WHEN (fu.LoginID<>'' AND fu.LoginID IS NOT NULL) THEN fu.LoginID ELSE fu.FJOBNUM END) BelongCode,
                              (CASE WHEN (fu.BCODE<>'' AND fu.BCODE IS NOT NULL) THEN '(编码:' + fu.BCODE + fu.LoginID+')' WHEN (fu.LoginID<>'' AND fu.LoginID IS NOT NULL) THEN '(登录账号:' + fu.LoginID + ')' ELSE '(职号 :' + fu.FJOBNUM + ')' END) BelongCodeText,fu.BUSERNAME BelongName,bs.BITEM3 MerchantBType
                              FROM (
                              SELECT a.BITEM,a.BCODE,a.BNAME,a.HANDLEI,b.BCODE BITEM1,(CASE WHEN a.BLEIXING IN(3,8,9) THEN a.FINUMBER WHEN a.BLEIXING=2 THEN a.BITEM END) bitem2,a.BLEIXING ,(CASE WHEN a.BLEIXING IN(3,8,9) THEN a.BLEIXING WHEN a.BLEIXING=2 THEN a.BITEM3 END) bitem3
                               FROM View_JcCustBank a 
                               LEFT JOIN dbo.FUNIT b ON a.BITEM1=b.BITEM WHERE a.BRANTY=0 AND (a.bflag IS NULL or a.bflag NOT in(1,4,5)) " + wherestr0 + @"  " + wherestr2.Replace("bz.BITEM", "a.BITEM3") + @"
															) bs
                              LEFT JOIN (
                              SELECT f.MERCID,MIN(f.BCREATEDT) BCREATEDT FROM dbo.FACTORVISIT f WHERE f.BRANTY=0 GROUP BY f.MERCID
                              ) f ON bs.bcode=f.MERCID
                              LEFT JOIN dbo.FTYPE_B bz ON bs.bitem3=bz.BITEM
                              LEFT JOIN dbo.FCOMONEY g ON bs.BITEM1=g.BITEM
                              LEFT JOIN dbo.FJOBUSER fu ON bs.handlei=fu.BITEM 
                              WHERE bs.BLEIXING NOT IN(3,8,9) " + wherestr1 + @" " + wherestr.Replace("sz.HANDLEI", "bs.HANDLEI") + @" 
                              UNION ALL 
                              SELECT a.BITEM,a.BITEM1,a.BITEM2,a.BITEM3,a.BCODE CustCode,a.BNAME CustName,(CASE WHEN Sz_B.MERCID IS NULL THEN 0 ELSE 1 END) VisitValue,b.DeptShortName DEPTNAME
                              ,a.BITEM3 ComMerchantBType,(CASE WHEN a.FINUMBER IN(SELECT BITEM FROM #DeptID) THEN '商户' ELSE '客户' END) BelongType
                              ,(CASE WHEN Sz_B.MERCID IS NULL THEN '未拜访' ELSE '已拜访' END) VisitValueText,g.FJOBNUM BelongCode,
                              (CASE WHEN (g.BCODE<>'' AND g.BCODE IS NOT NULL) THEN '(编码:' + g.BCODE+')'  WHEN (g.LoginID<>'' AND g.LoginID IS NOT NULL) THEN '(登录账号:' + g.LoginID + ')' ELSE '(职号 :' + g.FJOBNUM + ')' END) BelongCodeText,g.BUSERNAME BelongName,a.BITEM3 MerchantBType 
                              FROM (
                              SELECT SZ.BITEM bitem2,sz.mercid merid,SZ.BLEIXING,f.bcreatedt,sz.HANDLEI,sz.FINUMBER,sz.bitem itemzw FROM dbo.fmerchant sz
                              WHERE  sz.BLEIXING IN (3,8,9) " + wherestr + @"
                              AND sz.BRANTY=0  " + wherestr3 + @"
                              ) Sz_B
                              LEFT JOIN (
                              SELECT f.MERCID,MIN(f.BCREATEDT) BCREATEDT FROM dbo.FACTORVISIT f WHERE f.BRANTY=2 GROUP BY f.MERCID
                              ) f ON f.mercid=Sz_B.merid
                              LEFT JOIN View_JcCustBank a ON Sz_B.merid=a.BITEM
                              LEFT JOIN dbo.FCOMONEY b ON a.BITEM1=b.BITEM
                              LEFT JOIN dbo.FJOBUSER g ON Sz_B.HANDLEI=g.BITEM
                              WHERE 1=1 " + wherestr1 + @" " + wherestr2.Replace("bz.BITEM", "a.BITEM3") + @"
                              ) vcr 
                              LEFT JOIN dbo.FTYPE_B zd_fb ON vcr.ComMerchantBType=zd_fb.BITEM
                              WHERE 1=1  ";
            return pubcls.OpenSql(sqlStr);
        }

        /// <summary>
        /// GetWorkflowApprovalList
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="Success"></param>
        /// <param name="MsgType"></param>
        /// <param name="Detail"></param>
        /// <returns></returns>
        public DataTable GetWorkflowApprovalList(WorkflowRequestModel Model, ref string Success, ref string MsgType, ref string Detail)
        {
            // The method returns this new empty table, and Success, MsgType and Detail keep the
            // values the caller passed in.
            DataTable dtF = new DataTable();

            try
            {
            }
            catch (Exception)
            {

                throw;
            }

            return dtF;
        }

        /// <summary>
        /// GetWorkflowBillStatus
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="Success"></param>
        /// <param name="MsgType"></param>
        /// <param name="Detail"></param>
        /// <returns></returns>
        public DataTable GetWorkflowBillStatus(BillStatusRequestModel Model, ref string Success, ref string MsgType, ref string Detail)
        {
            // As in GetWorkflowApprovalList, an empty table is returned and the ref arguments are
            // left unchanged.
            DataTable dtF = new DataTable();

            try
            {
            }
            catch (Exception)
            {

                throw;
            }

            return dtF;
        }

    }
}
