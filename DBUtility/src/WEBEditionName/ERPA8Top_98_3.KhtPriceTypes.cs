/*
 * Reads bill details, customer price types, login operators, units and business-unit lists by
 * filling where-clause and paging fragments into SQL templates fetched by key from WebSqlMgr, then
 * running them against the database named by DBName. Most paged methods first run a count query to
 * set the ref total, then a page query whose offset is (page - 1) * pageSize. Numeric id lists go
 * through ToIdList, and text values have their single quotes doubled before being spliced into the
 * SQL text. Some methods open a DbContext themselves and dispose it in finally; the others go
 * through BuildContext and VchItemServiceAfx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据条码获取单据详细数据
        /// </summary>
        /// <param name="Vchcode">单据内码</param>
        /// <param name="BillCode">单据条码</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBillDetailDataList(string Vchcode,string BillCode, string BillTypeID,ref int total, int page, int pageSize,string DBName)
        {
            string orderFields = "";
            string strWhereAppend = "";

            DataTable dt = new DataTable();

            // Vchcode is parsed as a long and written back in invariant culture, so " 00123 "
            // becomes 123. A non-numeric value throws FormatException before any context is built.
            if (!string.IsNullOrEmpty(Vchcode))
            {
                //单据内码
                strWhereAppend = strWhereAppend + String.Format("  and mo.VchCode={0}", long.Parse(Vchcode.Trim()).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            // Single quotes are doubled because the value sits inside a quoted SQL literal; O'Neil
            // becomes O''Neil.
            if (!string.IsNullOrEmpty(BillCode))
            {
                //条码  单据条码
                strWhereAppend = strWhereAppend + String.Format(" and mo.MoCode='{0}'", BillCode.Replace("'", "''"));
            }


            // The context is built outside the try, so if construction throws there is nothing to
            // dispose. From here on, the finally block releases it.
            DbContext context = DBUtility.ContextFactory.BuildUserContext(DBUtility.ContextFactory.BuildKey(), DBName);

            try
            {
                // The template's {0} receives the accumulated conditions, each starting with
                // "and". With neither filter given, both are empty and the template runs without
                // them.
                orderFields = String.Format(DBUtility.WebSqlMgr.GetSql("GetBillDetailDataList2D"), strWhereAppend);
                // Only the first table of the returned set is kept.
                dt = context.ExecuteDataSet(orderFields, null, null, null, System.Data.CommandType.Text).Tables[0];

                
            }
            finally
            {
                if (context != null) context.Dispose();
            }
            return dt;
        }
        
        /// <summary>
        /// 获取客户价格类型
        /// </summary>
        public override System.Data.DataTable GetKHTPtype(Model.RalmevelKhtModel.GetKHTPtypeModel model, ref int Total,string DBName)
        {
            string SQLString = "";
            string strTxtSQLString = "";

            // An empty DwID is replaced by a fixed fragment from WebSqlMgr; otherwise it is
            // normalized by ToIdList. Either way, the caller's model object is changed.
            if (string.IsNullOrEmpty(model.DwID))
            {
                model.DwID = WebSqlMgr.GetSql("textsql_28573");
            }
            else
            {
                model.DwID = ToIdList(model.DwID);
            }
            strTxtSQLString = string.Format(WebSqlMgr.GetSql("textsql_422316"), model.DwID);

            // The offset is (Page - 1) * PageSize. For example, Page 3 with PageSize 20 skips 40
            // rows, and Page 1 skips none.
            SQLString = string.Format(WebSqlMgr.GetSql("textsql_422509"), model.DwID , model.PageSize , (model.Page - 1 ) * model.PageSize );

            // The unboxing cast needs the scalar to be an Int32; a null or any other type throws.
            Total = (int)VchItemServiceAfx.FindScalar_TSql(this.BuildContext(DBName), strTxtSQLString);

            return VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), SQLString).Tables[0];
            
        }
        /// <summary>
        /// 获取客户下属价格类型
        /// </summary>
        public override System.Data.DataTable GetKHTUserPtype(Model.RalmevelKhtModel.GetKHTUserPtypeModel model, ref int Total,string DBName)
        {
            string SQLString = "";
            string ItemClassWhere = "";
            string strTxtSQLString = string.Format(WebSqlMgr.GetSql("textsql_422664"));

            // This lookup decides everything below. A result of zero or less skips both queries
            // and returns an empty table with Total set to 0.
            int ptypeId = (int)VchItemServiceAfx.FindScalar_TSql(this.BuildContext(DBName), strTxtSQLString);

            DataTable dtPtype = new DataTable();

            if (ptypeId > 0)
            {

                // ByIds, when given, replaces the looked-up id as the parent filter; "5, 7"
                // becomes " and ParID in (5,7) ".
                if (!string.IsNullOrEmpty(model.ByIds))
                {
                    ItemClassWhere = ItemClassWhere + " and ParID in (" + ToIdList(model.ByIds) + ") ";
                }
                else
                {
                    ItemClassWhere = ItemClassWhere + " and ParID in (" + ptypeId.ToString() + ") ";
                }

                strTxtSQLString = string.Format(WebSqlMgr.GetSql("textsql_422747"), ItemClassWhere);

                Total = (int)VchItemServiceAfx.FindScalar_TSql(this.BuildContext(DBName), strTxtSQLString);


                // The same filter is filled in here, followed by page size, offset and
                // model.ParID. The count above uses only the filter.
                SQLString = string.Format(WebSqlMgr.GetSql("textsql_422905"), ItemClassWhere, model.PageSize, (model.Page - 1) * model.PageSize, model.ParID);


                dtPtype = VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), SQLString).Tables[0];
            }
            else
            {
                Total = 0;
            }

            return dtPtype;
        }


        /// <summary>
        /// Splits on commas and re-prints each trimmed part as a long, so " 3,4 " yields "3,4". An
        /// empty part, as in "3,,4", or a non-numeric part throws FormatException, and a value
        /// beyond the long range throws OverflowException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = long.Parse(parts[i].Trim()).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 价格类型表里找子节点
        /// </summary>
        /// <param name="ParID"></param>
        /// <param name="From">1可能有子节点2必须无</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string resBool = "0";
            string strTxtSQLString = "";
            // From "1" picks one template; any other value, null included, picks the second.
            if (From == "1")
            {
                // A null ParID is passed as null, which string.Format writes as an empty string.
                strTxtSQLString = string.Format(WebSqlMgr.GetSql("textsql_422955"), ParID == null ? null : ParID.Replace("'", "''"));
            }
            else
            {
                strTxtSQLString = string.Format(WebSqlMgr.GetSql("textsql_423020"), ParID == null ? null : ParID.Replace("'", "''"));
            }
            int total = (int)VchItemServiceAfx.FindScalar_TSql(this.BuildContext(DBName), strTxtSQLString);
            // The count becomes the string flag "1" when positive and "0" otherwise.
            if (total > 0)
            {
                resBool = "1";
            }
            else
            {
                resBool = "0";
            }
            return resBool;

        }



         
        /// <summary>
        /// 根据操作员类型获取下一级的操作员(登录页面)
        /// </summary>
        /// <param name="searchUserName">条件</param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示的行数</param>
        /// <param name="total">总条数</param>
        /// <param name="DBName"></param>
        /// <returns>DataTable</returns>
        public override System.Data.DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string strFilterTxt = string.Empty;

            if (!string.IsNullOrEmpty(searchUserName))
            {
                // The search text goes into LIKE without added wildcards, so it matches spy.code
                // exactly unless the caller includes % or _.
                strFilterTxt = strFilterTxt + " and (spy.code like '" + searchUserName.Replace("'", "''") + "' ) ";
            }
            string sqlText = string.Format(WebSqlMgr.GetSql("textsql_426914") , strFilterTxt);

            // The count and page queries share strFilterTxt, so total counts the same filtered
            // rows that are paged.
            total = (int)VchItemServiceAfx.FindScalar_TSql(this.BuildContext(DBName), sqlText);

            sqlText = string.Format(WebSqlMgr.GetSql("textsql_428413") , strFilterTxt , pageSize , ( (page-1)*pageSize));

           
            return VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), sqlText).Tables[0];
        }
         

        /// <summary>
        /// WEB获取单位列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetOrderingUnit(string DBName, string PTypeID)
        {
            DataTable rtDt = new DataTable();
            string sSql = string.Format(WebSqlMgr.GetSql("textsql_431324"));

            DbContext DBContext = DBUtility.ContextFactory.BuildUserContext(DBUtility.ContextFactory.BuildKey(), DBName);
            try
            {

                // PTypeID is handed to ExecuteDataSet along with the template text.
                rtDt = DBContext.ExecuteDataSet(sSql, PTypeID, null, null, CommandType.Text).Tables[0];
            }
            finally
            {
                if (DBContext != null) DBContext.Dispose();
            }

            return rtDt; 
        }
        /// <summary>
        /// 获取业务员/客户列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public override DataTable GetBtypeList(Model.Belrator_Select_Model.BtypeListModel data, ref int Total,String DBName)
        {
            // FastName "0" returns one template's full result without paging and without setting
            // Total.
            if (string.Equals(data.FastName, "0"))
            {

                string strWhere2 = "";
                if (data.TypeID == 2)
                {
                    strWhere2 = strWhere2 + WebSqlMgr.GetSql("textsql_431501");
                }
                else if (data.TypeID == 3)
                {
                    strWhere2 = strWhere2 + WebSqlMgr.GetSql("textsql_431582");
                }

                string SQLString2 = string.Format(WebSqlMgr.GetSql("textsql_431635"));



                DataTable dtList = VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), SQLString2).Tables[0];

                return dtList;


            }
            else
            {

                string strWhere = "";

                // The fragment appended depends on EnableUserID, then on BtypeID. TypeID 2 or 3
                // each add one more fragment; other values add none.
                if (string.IsNullOrEmpty(data.EnableUserID))
                {
                    strWhere = strWhere + WebSqlMgr.GetSql("textsql_432290");
                }
                else
                {
                    if (string.IsNullOrEmpty(data.BtypeID))
                    {
                        strWhere = strWhere + WebSqlMgr.GetSql("textsql_432359");
                    }
                    else
                    {
                        strWhere = strWhere + WebSqlMgr.GetSql("textsql_432390");
                    }
                }
                if (data.TypeID == 2)
                {
                    strWhere = strWhere + WebSqlMgr.GetSql("textsql_431501");
                }
                else if (data.TypeID == 3)
                {
                    strWhere = strWhere + WebSqlMgr.GetSql("textsql_431582");
                }

                string SQLString;
                // @strWhere wraps EnableUserID in commas, so "12" becomes ",12,". @TypeID falls
                // back to "0" when BtypeID is empty.
                SqlParameter[] parameters = 
                {
                    new SqlParameter("@strWhere", "," + data.EnableUserID + ","),
					new SqlParameter("@TypeID", string.IsNullOrEmpty(data.BtypeID) ? "0" : data.BtypeID)
                    };
                string strCountSQL = string.Format(WebSqlMgr.GetSql("ERPWEB_Get_BtypeList"), strWhere);
                DataTable dt = VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), strCountSQL, parameters).Tables[0];
                // Total is the first cell of the first row, so the count query must return at
                // least one row holding an Int32.
                Total = (int)dt.Rows[0][0];

                // Uses the same filter and offset rule as the count, e.g. Page 2 with PageSize 10
                // skips 10 rows.
                SQLString = string.Format(WebSqlMgr.GetSql("textsql_432624"), strWhere, data.PageSize, (data.Page - 1) * data.PageSize);

                DataTable dtResult = VchItemServiceAfx.ExecuteDataSet_TSql(this.BuildContext(DBName), SQLString, parameters).Tables[0];
              
                return dtResult;
            }
        }
    }
}
