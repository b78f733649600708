/*
 * Reads department, category, product, unit and signature data for phone screens from the database
 * that GetSKUDBName maps the request's DbName to. Each method builds SQL text by concatenation and
 * doubles single quotes in most text values. List methods page through base.GetDataTableByPage,
 * using GetBillWarehouse's table as the result shape and returning the total by ref. Detail
 * methods run through SQLHelper, and some pass results through JSON and
 * BillClientSet.GetBillPageData with a numeric form code before returning. Apart from
 * configuration checks such as GetWebConfigOrderIsApplyClient and MultiProperty, the methods share
 * no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        #region 往来单位_生产商
        /// <summary>
        /// 往来单位—生产
        /// </summary>
        public override DataTable GetDepartmentList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sqlwhere = "";
            // GetWarehouseWhere supplies an extra condition fragment. It is added to the inner
            // query's WHERE and needs its own leading connector.
            sqlwhere = sqlwhere + " " + this.GetWarehouseWhere(Model.LoginUser, "WarehouseId_at_Room", "29401", "29402", Model.DbName) + " ";
            string supflag = "29402";
            string strWhere = "";
            // The login becomes a quoted SQL literal with its quotes doubled. A null login becomes
            // ''.
            string loginUser = "'" + (Model.LoginUser ?? "").Replace("'", "''") + "'";
            // supflag becomes the whole outer WHERE condition. Without the client-order setting it
            // is: warehouse 29500 AND the login contained in LoginUser_at_Room, OR the warehouse
            // id equal to the login. AND binds first.
            if (WebConfigOrderIsApplyClient(Model.DbName))
            {
                supflag = "29501";
            }
            else
            {
                string[] str = new string[6];
                str[0] = "WarehouseId_at_Room=";
                str[1] = "29500";
                str[2] = " and ";
                str[3] = loginUser;
                str[4] = " like  '%'+Convert(varchar(50),LoginUser_at_Room)+'%' or ";
                str[5] = "WarehouseId_at_Room=" + loginUser;
                strWhere = string.Concat(str);
                supflag = strWhere;
            }
            // When StockInOutMapping.VisType returns 3 for Yw, this condition replaces whatever
            // the previous branch chose.
            if (new StockInOutMapping().VisType(Model.Yw.ToString()) == 3)
            {
                string[] strArray2 = new string[3];
                strArray2[0] = " WarehouseId_at_Room=";
                strArray2[1] = loginUser;
                strArray2[2] = " or  LoginUser_at_Room like  '%'+Convert(varchar(50),getempid())+'%'  ";
                string strWhere2 = string.Concat(strArray2);
                supflag = strWhere2;
            }
            DataTable dtResult = this.GetBillWarehouse();
            string yw = "'" + Model.Yw.ToString().Replace("'", "''") + "'";
            // Numbers rows by id after filtering on Yw in either department type column and on the
            // warehouse fragment. A non-blank Content adds a substring search on short code or
            // department name. supflag then filters the outer query.
            string sqlstring = "select CAST(ROW_NUMBER() OVER  (order by id asc) AS int)  ROW_NUMBER,* from ( select * from view_at_departmentstorage where (DepartmentTypeFID=" + yw + " or DepartmentTypeSID=" + yw + " ) and  1=1 " + sqlwhere + " " + (string.IsNullOrWhiteSpace(Model.Content) ? "" : (" and (SHORTCODE like '%" + Model.Content.Replace("'", "''") + "%' or DepartmentName_at_department like '%" + Model.Content.Replace("'", "''") + "%')")) + ")t where (" + supflag + ")";
            return base.GetDataTableByPage(base.GetSKUDBName(Model.DbName), sqlstring, dtResult, ref count, pageSize, pageIndex);
        }
        #endregion
        #region 类别_生产商
        /// <summary>
        /// 类别-生产
        /// </summary>
        public override DataTable GetSTypeList(PBSGetObject UPback, ref int count, int pageSize, int pageIndex)
        {
            return null;
        }
        #endregion

        public override System.Data.DataTable GetBTypeDetailInfo(Model.JsonClass.GetBTypeDetailInfoObject Model)
        {
            // Looks up one department by short code, joined to its vendor type name. A null key
            // becomes an empty match value.
            string sqlText = Library.String.Printf("select a.*,VendorTypeName_at_VendorType,isnull( custom_1_at_department,0) custom_1_at_department	 from department a left join VendorType b  on a.VendorTypeFid=b.VendorTypeID where ShortCode='{0}' and 31701={1}", (Model.Key ?? "").Replace("'", "''"), "31802");
            // The table goes to JSON and through GetBillPageData with form code 31701, then back
            // to a DataTable. The caller gets the processed copy.
            return DataConvert.JsonToDataTable(new BillClientSet().GetBillPageData(DataConvert.DataTableToJson(new SQLHelper(GetSKUDBName(Model.DbName)).dtbExcsql(sqlText)), 31701));

        }

        #region 产品信息
        /// <summary>
        /// 获取产品详细信息
        /// </summary>
        public override DataSet GetPtypeInfo(GetPTypeDetailInfoObject model)
        {
            string sqltext = string.Empty;
            string field = "";
            string key = (model.Key ?? "").Replace("'", "''");
            bool IsMultProperty = MultiProperty(model.LoginUser, model.DbName);
            // The form number is 32107 under the client-order setting, otherwise 32106 with
            // multiple properties and 32102 without. It only reaches GetInventory, which takes it
            // by ref.
            int num = GetWebConfigOrderIsApplyClient(model.DbName) ? 32107 : (IsMultProperty==true?32106: 32102);
             if (IsMultProperty==true)
            {
                // Without multiple properties field stays empty. The meter-reading query then has
                // no extra filter.
                field = this.GetInventory(model.LoginUser, "PTypeFID_at_SKU", "32118", ref num, "32102", model.DbName);
            }
            // The four SELECTs run as one batch, so the DataSet holds four tables in this order:
            // product, visible units, other unit conversions and meter readings. Callers depend on
            // that order.
            sqltext = Library.String.Printf("select *   from ptype where PTypeFID='{0}' and IsType not in('29602')", key);
            sqltext = sqltext + Library.String.Printf(" select ISNULL(a.unit_at_pallet,0) UnitMoreLinkId,a.*  from pallet a  where (weavevisible=1) and   PTypeFID_at_pallet='{0}'", key);
            sqltext = sqltext + Library.String.Printf(" select * from OtherUnitConvers where PTypeFID_at_OtherUnitConvers='{0}'", key);
            // rn numbers each meter's readings newest first, starting at 0. TOP 5 over the outer
            // query has no ORDER BY, so which five rows return is not fixed.
            sqltext = sqltext + Library.String.Printf(" select top 5 * from(select rn=row_number()over(partition by MeterNumber_at_MeterReading order by ReadingDate desc)-1,* from view_at_MeterReading where 1=1 {0})t where 1=1 ", field);
            return DataConvert.JsonToDataSet(DataConvert.DataSetToJson(new SQLHelper(GetSKUDBName(model.DbName)).darSqlText(sqltext)));

        }
        #endregion

        #region 获取单据最后用户签章信息
        public override DataSet GetBtypeLastUserSign(string DbName, 
            string sqlwhere, string SignType)
        {
            string signType = string.Empty;
            // The sign-type filter, including SignUser > 0, is added only when StringHelper.Eq
            // matches the one code shown. Any other SignType adds nothing.
            if (StringHelper.Eq(SignType, "2755002"))
                signType = Library.String.Printf(" and SignType_at_sign='{0}' and SignUser>0 ", SignType);


            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select ");
            sbSql.Append("top 1 userid ");
            sbSql.Append("from(Select  userid, 30801 BillFormID,max (SignTime_at_sign) SignTime_at_sign ");
            sbSql.Append(@"
                from sign Left Join [User] on User_ID=UserID
                and BillFormID_at_sign=30801 where 1=1 " + signType);
            // sqlwhere is appended as raw SQL after 'where 1=1'. It must be a complete fragment
            // starting with its own connector, and blank input is skipped.
            if (!StringHelper.Eq((sqlwhere ?? "").Trim(), ""))
                sbSql.Append(" " + sqlwhere);
            sbSql.Append(" and BillFormID=30801 ");
            sbSql.Append(" group by userid)t");
            // Groups by user with each user's latest sign time, then TOP 1 picks the user who
            // signed most recently.
            sbSql.Append(" order by t.SignTime_at_sign desc");
            return new SQLHelper(GetSKUDBName(DbName)).darSqlText(sbSql.ToString());
        }
        #endregion
       
        /// <summary>
        /// 获取产品信息表
        /// </summary>
        public override DataTable GetPTypeInfoList(GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sqlwhere = "";
            sqlwhere = sqlwhere + " " + this.GetStock(Model.LoginUser, "PTypeFID_at_SKU", "0", "0", Model.DbName) + " ";
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            string strwhere = "";
            // Applies only when CheckNum returns 1 for dtExe. A value of "0" limits to records
            // whose chosen timestamp falls today, comparing the first ten characters of style 120.
            // The column is chosen by configuration. Any other number N keeps replenish times from
            // N days ago through tomorrow; for example, "7" spans DATEADD(day,-7) to
            // DATEADD(day,1).
            if (CheckNum(Model.dtExe) == 1)
            {
                if (StringHelper.Eq(Model.dtExe, "0"))
                {
                    var field = GetWebConfigOrderIsApplyClient(Model.DbName) ? "FinalReadTime_at_SKU" : (IsAutoInPut(Model.DbName) ? "IncreaseTime_at_SKU" : "EditTime_at_SKU");
                    strwhere = " and CONVERT(varchar(10)," + field + ",120)>=CONVERT(varchar(10),getdate(),120) and CONVERT(varchar(10)," + field + ",120)<=CONVERT(varchar(10),getdate(),120) ";
                }
                else
                {
                    strwhere = " and ReplenishTime_at_SKU>=CONVERT(varchar(10),DATEADD(day,-" + Model.dtExe + ",getdate()),120) and ReplenishTime_at_SKU<=CONVERT(varchar(10),DATEADD(day,1,getdate()),120) ";
                }
            }
            // The category id is inserted unquoted, so this relies on CheckNum returning 1. It
            // matches any of the three category levels.
            if (CheckNum(Model.PTypeFID) == 1)
            {
                string[] str = new string[7];
                str[0] = " and ( TypeIDOne_at_SKU=";
                str[1] = Model.PTypeFID;
                str[2] = "      or TypeIDTwo_at_SKU=";
                str[3] = Model.PTypeFID;
                str[4] = "   or TypeIDThree_at_SKU=";
                str[5] = Model.PTypeFID;
                str[6] = " ) ";
                string s1 = string.Concat(str);
                strwhere = strwhere + s1;
            }
            // Searches name, short code, bar codes, three category names, title and two
            // properties. The stock fragment sqlwhere is repeated inside the category-name group
            // and the title group. A match there must also meet that condition.
            if (!string.IsNullOrEmpty(this.CheckStr(Model.Content)))
            {
                string content = (Model.Content ?? "").Replace("'", "''");
                string[] d2 = new string[8];
                d2[0] = " and ( PTypeName_at_PType like '%";
                d2[1] = content;
                d2[2] = "%' ";
                d2[3] = " or ShortCode like '%";
                d2[4] = content;
                d2[5] = "%'  or   isnull(sku.BarCodes_at_sku,'')  like '%";
                d2[6] = content;
                d2[7] = "%' or( TypeNameOne_at_SKU like '%";
                string s2 = string.Concat(d2);
                string[] d3 = new string[3];
                d3[0] = content;
                d3[1] = "%' or TypeNameTwo_at_SKU like '%";
                d3[2] = content;
                string s3 = string.Concat(d3);
                string[] d4 = new string[6];
                d4[0] = s2;
                d4[1] = s3;
                d4[2] = "%' or TypeNameThree_at_SKU like '%";
                d4[3] = content;
                d4[4] = "%' ";
                d4[5] = sqlwhere;
                string s4 = string.Concat(d4);
                string[] d5 = new string[10];
                d5[0] = s4;
                d5[1] = " )  or ( TitleDescri_at_SKU like '%";
                d5[2] = content;
                d5[3] = "%'  ";
                d5[4] = sqlwhere;
                d5[5] = "  ) or  Property1_at_Sku like '%";
                d5[6] = content;
                d5[7] = "%' or  Property2_at_Sku like '%";
                d5[8] = content;
                d5[9] = "%' ) ";
                strwhere = strwhere + string.Concat(d5);
            }
            // sqlwhere also filters at the top level. Rows are ordered by product id before
            // GetDataTableByPage pages them.
            sbSql.AppendFormat("select * from ( select *   from view_at_sku where  ISType_at_sku not in('29602') {0} {1} )t   order by PTypeFID_at_SKU asc", sqlwhere, strwhere);
            return base.GetDataTableByPage(base.GetSKUDBName(Model.DbName), sbSql.ToString(), this.GetBillWarehouse(), ref count, pageSize, pageIndex);

        }

        /// <summary>
        /// 根据产品ID查找单位
        /// </summary>
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            // Returns only visible units whose Unit_at_pallet is null or 0. The result then goes
            // through GetBillPageData with form code 32101.
            string sqlText = Library.String.Printf("select * from pallet where (weavevisible=1) and PTypeFID_at_pallet='{0}' and ISNULL(Unit_at_pallet,0)=0", (PTypeID ?? "").Replace("'", "''"));

            return DataConvert.JsonToDataTable(new BillClientSet().GetBillPageData(DataConvert.DataTableToJson(new SQLHelper(GetSKUDBName(DBName)).dtbExcsql(sqlText)), 32101));
        }

    }
}
