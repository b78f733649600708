/*
 * Partial phone-interface class members for audit progress and price checks. Every SQL text here
 * comes from StringResources by id, and caller values go through EscapeSql before being spliced
 * in. IsBPriceType runs a scalar query for a business unit and compares its integer result to a
 * constant. That result picks which of two statements it executes, both built from the price type
 * and the unit id. GetAuditProgress grows a filter string from the non-empty request fields, adds
 * a permission fragment and a status fragment, and formats all three into one final query.
 * GetAuditBillQty runs two stored procedures with identical parameter values and appends the
 * second result's rows to the first table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using Model;
using Model.JsonClass;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
    /// <summary>
    /// 判断这个往来单位是否为系统价,做返回变价前的检查
    /// </summary>
    /// <param name="DbName"></param>
    /// <param name="btypeId"></param>
    ///<param name="pricePtye">要变价的价格类型</param>
    public static void IsBPriceType(string DbName, string btypeId, string pricePtye)
    {
      // The escaped unit id fills the single slot of the first template. GetSingle returns one
      // object, and Convert.ToInt32 throws if that object is not numeric; a null reference becomes
      // 0.
      string sql = SingleArgFormatter.Format(StringResources.GetString(8087080), EscapeSql(btypeId));
      // A result above the constant picks the first update template, otherwise the second. Both
      // receive the price type as {0} and the unit id as {1}, so both templates must keep that
      // argument order.
      if (Convert.ToInt32(DtHelper.GetWebSQLHelper(DbName).GetSingle(sql)) > IntConstants.Get(319856))
      {
        sql = string.Format(StringResources.GetString(8087216), EscapeSql(pricePtye), EscapeSql(btypeId));
      }
      else
      {
        sql = string.Format(StringResources.GetString(8087341), EscapeSql(pricePtye), EscapeSql(btypeId));
      }
      //执⾏sql

      int aa = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql);
    }
    /// <summary>
    /// 获取APP进度
    /// 可以根据起止时间、人员、大类、小类、品牌、供应商筛选还有对应的列值。
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public DataTable GetAuditProgress(Model.JsonClass.GetApprovedRootObject model)
    {
      // The slots alternate fixed fragments with the begin and end dates, so the dates land
      // between the resource texts in exactly this order. string.Concat treats a null slot as
      // empty.
      string[] ParaArray = new string[IntConstants.Get(319996)];
      ParaArray[IntConstants.Get(320000)] = StringResources.GetString(5947541);
      ParaArray[IntConstants.Get(320004)] = model.begin_date;
      ParaArray[IntConstants.Get(320008)] = StringResources.GetString(5947608);
      ParaArray[IntConstants.Get(320012)] = model.end_date;
      ParaArray[IntConstants.Get(320016)] = StringResources.GetString(28787);

      string sql = string.Concat(ParaArray);
      string stype = StringResources.GetString(22585);
      // Each optional filter is appended only when the 1/0 empty flag equals the constant from
      // IntConstants. The value is escaped and followed by a closing fragment, so each appended
      // clause is self-contained. Only remark uses a different closing fragment.
      if ((string.IsNullOrEmpty(model.bill_no) ? 1 : 0) == IntConstants.Get(320020))
      {
        sql = sql + StringResources.GetString(5947685) + EscapeSql(model.bill_no) + StringResources.GetString(18361);
      }
      if ((string.IsNullOrEmpty(model.project_name) ? 1 : 0) == IntConstants.Get(320024))
      {
        sql = sql + StringResources.GetString(5947712) + EscapeSql(model.project_name) + StringResources.GetString(18361);
      }
      if ((string.IsNullOrEmpty(model.customer_name) ? 1 : 0) == IntConstants.Get(320028))
      {
        sql = sql + StringResources.GetString(5947741) + EscapeSql(model.customer_name) + StringResources.GetString(18361);
      }
      if ((string.IsNullOrEmpty(model.after_project_manager) ? 1 : 0) == IntConstants.Get(320032))
      {
        sql = sql + StringResources.GetString(5947770) + EscapeSql(model.after_project_manager) + StringResources.GetString(18361);
      }
      if ((string.IsNullOrEmpty(model.sale_man) ? 1 : 0) == IntConstants.Get(320036))
      {
        sql = sql + StringResources.GetString(5947799) + EscapeSql(model.sale_man) + StringResources.GetString(18361);
      }
      if ((string.IsNullOrEmpty(model.remark) ? 1 : 0) == IntConstants.Get(320040))
      {
        sql = sql + StringResources.GetString(5947828) + EscapeSql(model.remark) + StringResources.GetString(160663);
      }
      // stype starts as resource 22585 and is swapped for another fragment only when audit_state
      // equals resource 22585 or 22588. Any other state keeps the initial value.
      if (model.audit_state == StringResources.GetString(22585))
      {
        stype = StringResources.GetString(8087682);
      }
      else if (model.audit_state == StringResources.GetString(22588))
      {
        stype = StringResources.GetString(8088042);
      }
      string text2 = "";
      // The permission text that GetLimitTable returns for this login becomes the {1} argument of
      // the final template. It is kept separate from the filter built in sql.
      text2 = text2 + this.GetLimitTable(model.dbname, StringResources.GetString(4292149), StringResources.GetString(4729591), model.LoginID);
      // When the system setting read by IsGetSysDataValues equals the expected value, rows are
      // further limited to the login's department id from GetUserDeptId.
      if (this.IsGetSysDataValues(model.dbname, StringResources.GetString(582284)) == StringResources.GetString(529218))
      {
        sql = sql + StringResources.GetString(5119755) + this.GetUserDeptId(model.dbname, model.LoginID) + StringResources.GetString(18361);
      }
      // sql, the permission text and stype fill {0}, {1} and {2}. Argument values are not parsed
      // by string.Format, so braces inside filter values are not reinterpreted.
      string text3 = string.Format(StringResources.GetString(8088129), sql, text2, stype);
      // Only the table at the constant index of the returned DataSet is given back.
      return DtHelper.GetWebSQLHelper(model.dbname).Query(text3).Tables[IntConstants.Get(320044)];
    }
    /// <summary>
    /// 获取单据进度
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public override DataTable GetAuditBillQty(Model.JsonClass.GetAuditBillQty model)
    {
      DataTable dataTable = new DataTable();
      DataTable dataTable2 = new DataTable();
      // Fourteen parameters are filled. Only BillType, status and the time range come from the
      // request; the rest are fixed resource values or empty strings.
      IDataParameter[] array = new IDataParameter[IntConstants.Get(320048)];
      array[IntConstants.Get(320052)] = new SqlParameter(StringResources.GetString(6027148), StringResources.GetString(8087495));
      array[IntConstants.Get(320056)] = new SqlParameter(StringResources.GetString(8087510), StringResources.GetString(22585));
      array[IntConstants.Get(320060)] = new SqlParameter(StringResources.GetString(5945061), model.BillType);
      array[IntConstants.Get(320064)] = new SqlParameter(StringResources.GetString(8087527), StringResources.GetString(22588));
      // A status equal to resource 22588 is sent as an empty string; any other status is passed as
      // is.
      array[IntConstants.Get(320068)] = new SqlParameter(StringResources.GetString(4728941), ((model.status == StringResources.GetString(22588)) ? "" : model.status));
      array[IntConstants.Get(320072)] = new SqlParameter(StringResources.GetString(1217971), "");
      array[IntConstants.Get(320076)] = new SqlParameter(StringResources.GetString(4492261), model.FromTime);
      array[IntConstants.Get(320080)] = new SqlParameter(StringResources.GetString(4492282), model.ToTime);
      array[IntConstants.Get(320084)] = new SqlParameter(StringResources.GetString(112228), "");
      array[IntConstants.Get(320088)] = new SqlParameter(StringResources.GetString(4728958), "");
      array[IntConstants.Get(320092)] = new SqlParameter(StringResources.GetString(4728975), "");
      array[IntConstants.Get(320096)] = new SqlParameter(StringResources.GetString(1406776), "");
      array[IntConstants.Get(320100)] = new SqlParameter(StringResources.GetString(4728924), "");
      array[IntConstants.Get(320104)] = new SqlParameter(StringResources.GetString(4729009), StringResources.GetString(22588));
      // ProcedureTableFiller runs the first procedure with these parameters, and its result
      // becomes the table that is returned.
      dataTable = ProcedureTableFiller.Execute(DtHelper.GetWebSQLHelper(model.DbName), StringResources.GetString(8087542), array, dataTable);
      // A second, identical parameter set is built rather than reusing array, because ADO.NET
      // rejects adding a SqlParameter that already belongs to another command's collection. Only
      // the procedure name differs from the first call.
      IDataParameter[] array2 = new IDataParameter[IntConstants.Get(320108)];
      array2[IntConstants.Get(320112)] = new SqlParameter(StringResources.GetString(6027148), StringResources.GetString(8087495));
      array2[IntConstants.Get(320116)] = new SqlParameter(StringResources.GetString(8087510), StringResources.GetString(22585));
      array2[IntConstants.Get(320120)] = new SqlParameter(StringResources.GetString(5945061), model.BillType);
      array2[IntConstants.Get(320124)] = new SqlParameter(StringResources.GetString(8087527), StringResources.GetString(22588));
      array2[IntConstants.Get(320128)] = new SqlParameter(StringResources.GetString(4728941), ((model.status == StringResources.GetString(22588)) ? "" : model.status));
      array2[IntConstants.Get(320132)] = new SqlParameter(StringResources.GetString(1217971), "");
      array2[IntConstants.Get(320136)] = new SqlParameter(StringResources.GetString(4492261), model.FromTime);
      array2[IntConstants.Get(320140)] = new SqlParameter(StringResources.GetString(4492282), model.ToTime);
      array2[IntConstants.Get(320144)] = new SqlParameter(StringResources.GetString(112228), "");
      array2[IntConstants.Get(320148)] = new SqlParameter(StringResources.GetString(4728958), "");
      array2[IntConstants.Get(320152)] = new SqlParameter(StringResources.GetString(4728975), "");
      array2[IntConstants.Get(320156)] = new SqlParameter(StringResources.GetString(1406776), "");
      array2[IntConstants.Get(320160)] = new SqlParameter(StringResources.GetString(4728924), "");
      array2[IntConstants.Get(320164)] = new SqlParameter(StringResources.GetString(4729009), StringResources.GetString(22588));
      dataTable2 = ProcedureTableFiller.Execute(DtHelper.GetWebSQLHelper(model.DbName), StringResources.GetString(8087607), array2, dataTable2);
      // ImportRow copies each row of the second result into the first table, keeping values only
      // for columns the first table has. The first table is returned even when the second result
      // is empty.
      if (dataTable2.Rows.Count > IntConstants.Get(320168))
      {
        for (int i = IntConstants.Get(320172); i < dataTable2.Rows.Count; i += IntConstants.Get(320176))
        {
          dataTable.ImportRow(dataTable2.Rows[i]);
        }
      }
      return dataTable;
    }

    /// <summary>
    /// This variant does not provide the stock cargo report; every call throws
    /// NotSupportedException.
    /// </summary>
    public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
    {
      throw new NotSupportedException();
    }

    }
}
