/*
 * Runs four report queries: a product overview, a note total, a paged visit list and a per-client
 * sales breakdown. Each builds SQL text by concatenation, doubling single quotes in some inputs,
 * and runs it through DbHelperSQL on a connection for the named database. The visit list also
 * substitutes a column list into its query and may mask rows by the login's management level. It
 * then passes its result through BasePub.DataPacking before returning.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using DBUtility;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using Model.JsonClass;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        #region 商品信息综合查询

        public override DataSet GetPTypeOnlineColligateData(Model.JsonClass.GetPTypeImageRootListObject model)
        {
            string AuthorizationWhere = "";
            string PTypeGroupDataWhere = "";
            // The group-data fragment is built for the login with the classify and product ids
            // left empty.
            PTypeGroupDataWhere = CreatePTypeGroupdataSqlSelect(model.DbName, ClassifyGid: "", PTypeGid: "", model.LoginID);
            // A null BTypeMode also counts as set here, because only the empty string is excluded.
            if (model.BTypeMode != "")
            {
                AuthorizationWhere = string.Concat("", model.BefID.Replace("'", "''"), model.BTypeMode);
            }
            else
            {
                AuthorizationWhere = "";
            }

            // The executed text is the optional BefID plus BTypeMode prefix, then the group-data
            // fragment, the quote-doubled BefID again and the raw Condition. Despite the variable
            // name, this is the whole statement passed to Query. BefID must be non-null, since
            // Replace is called on it.
            AuthorizationWhere = string.Concat(AuthorizationWhere, string.Concat("", PTypeGroupDataWhere, model.BefID.Replace("'", "''"), model.Condition));
            DataSet ds = DbHelperSQL.Query(jcsqlpub.getReadConn(model.DbName), AuthorizationWhere);
            return ds;
        }
        #endregion

        /// <summary>
        /// Sums three columns over BkClient rows left-joined to their BkClientyQs rows, narrowed by
        /// id, year period and month. IsNull around each Sum yields 0 rather than null when no rows
        /// match, and the first table of the result is returned.
        /// </summary>
        public override DataTable LookBTypeNote(Model.JsonClass.LookBTypeNoteRootObject m)
        {
            DataTable dt = new DataTable();
            string wheresql = "";
            // Each filter piece is added only when jcsql.isEmpty returns true for that field.
            // Pieces are appended in the order id, year period, month.
            if (jcsql.isEmpty(m.NoteFID))
            {
                wheresql = jc.jcstr("BkClient.ID=", jcsql.jsonToSqlStr(m.NoteFID), " ");
            }
            if (jcsql.isEmpty(m.YearPeriod))
            {
                wheresql = jc.jcstr(wheresql, "and YearPeriod=", jcsql.jsonToSqlStr(m.YearPeriod), " ");
            }
            if (jcsql.isEmpty(m.Mouth))
            {
                string[] wherearr = new string[] { "", "", "", "", "" };
                wherearr[0] = wheresql;
                wherearr[1] = "and Mouth=";
                wherearr[2] = jcsql.jsonToSqlStr(m.Mouth);
                wherearr[3] = " ";

                wheresql = string.Concat(wherearr);
            }
            string tableKcStr = jc.isok("select Round(IsNull(Sum(YQS),0),IsNull(Sum(QCJE),0),2) YQS,IsNull(Sum(QCJE),0) QCJE,IsNull(Sum(JEJL),0) JEJL from ", "BkClient left join BkClientyQs on BkClientyQs.BkclientID=BkClient.ID ", wheresql);
            DataSet ds = DbHelperSQL.Query(JcSetMain.getJCConn(m.DbName), tableKcStr);
            return ds.Tables[0];
        }

        #region 获取拍访日期信息
        /// <summary>
        /// Handles five ConditionType codes; any other code leaves ConditionSql empty, so only the
        /// base query conditions apply. Only code "1" pages with OFFSET and FETCH, while every
        /// listed code orders by CreateTime descending.
        /// </summary>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition, int CountNub, int PageSize)
        {
            DataTable dt = new DataTable();
            string ConditionSql = "";
            StringBuilder strSql = new StringBuilder();
            if (ConditionType.Equals("1"))//默认
            {
                // Code "1" keeps visits whose client id appears as BasicInfoGid for the LoginID
                // code. It also keeps visits whose client, directly or through a link man, belongs
                // to an employee matched by Condition as a power type 38 code or a power type 34
                // organization code.
                strSql.Append("and BkClient.ID in (select BkClient.ID from  (");
                strSql.Append("select ID from BkClient where  ID in(select BasicInfoGid from IntOrganizationEmployeesPower where IntOrganizationEmployeesPower.Code=" + jcsql.jsonToSqlStr(LoginID) + ")");
                strSql.Append("UNION ALL select BkClient.ID from BkClient where BkClient.EmployeeID in (select BasicInfoGid from IntOrganizationEmployeesPower where (PowerTypeGid = 38 and Code=" + jcsql.jsonToSqlStr(Condition) + ")or (PowerTypeGid =34 and OrganizationCode = " + jcsql.jsonToSqlStr(Condition) + "))");
                strSql.Append("UNION ALL select BkClientLinkMan.BkClientID from BkClientLinkMan where  BkClientLinkMan.EmployeeID in (select BasicInfoGid from IntOrganizationEmployeesPower where (PowerTypeGid = 38 and Code = " + jcsql.jsonToSqlStr(Condition) + ") or (PowerTypeGid = 34 and OrganizationCode = " + jcsql.jsonToSqlStr(Condition) + "))");
                // Example: CountNub 2 and PageSize 20 give OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY,
                // which is the third page.
                strSql.Append(") BkClient ) order by BkClientVisitList.CreateTime desc OFFSET " + CountNub * PageSize + " ROWS FETCH NEXT " + PageSize + " ROWS ONLY");
                ConditionSql = strSql.ToString();
            }
            else if (ConditionType.Equals("2"))//我的客户
            {
                ConditionSql = jc.jcstr(" and BkClientVisitList.EmployeeID=", jcsql.jsonToSqlStr(Condition), " order by BkClientVisitList.CreateTime desc");
            }
            else if (ConditionType.Equals("3"))//本月单据
            {
                ConditionSql = " and YEAR(BkClientVisitList.CreateTime) = YEAR(GETDATE()) and MONTH(BkClientVisitList.CreateTime) = MONTH(GETDATE()) order by BkClientVisitList.CreateTime desc";
            }
            else if (ConditionType.Equals("4"))//上月单据
            {
                // In January the year is moved back by one and DATEADD gives month 12. In other
                // months the year stays and the month drops by one.
                ConditionSql = " and YEAR(BkClientVisitList.CreateTime) = case when MONTH(GETDATE())=1 then YEAR(GETDATE())-1 else YEAR(GETDATE()) end and MONTH(BkClientVisitList.CreateTime)=MONTH(DATEADD(m, -1, GETDATE())) order by BkClientVisitList.CreateTime desc";
            }
            else if (ConditionType.Equals("5"))//今天单据
            {
                ConditionSql = " and YEAR(BkClientVisitList.CreateTime) = YEAR(GETDATE()) and MONTH(BkClientVisitList.CreateTime) = MONTH(GETDATE()) and DATEDIFF(DAY,BkClientVisitList.CreateTime,GETDATE())=0  order by BkClientVisitList.CreateTime desc";
            }

            string columnSql = BaseStyleColumnHelper.JoinColumnSqlByTableName("BkClientVisitList");
            // sortID is the 1-based position of the page's first row; with CountNub 2 and PageSize
            // 20 it is 41. The returned text holds a ColumnSQL marker, which is swapped for the
            // column list built for BkClientVisitList.
            string sql = jcsql.getReadBusinessParameters(DbName, Physical_Table_Code: "BkClientVisitList", sortID: (CountNub * PageSize) + 1, sortField: "BkClientVisitList.ID", conditions: ConditionSql);
            dt = DbHelperSQL.Query(sql.Replace("ColumnSQL", columnSql), "").Tables[0];
            int LoginManageLevel = Get_PersonnelPowerClassification(DbName, LoginID: LoginID);
            //=======================================隔离数据屏蔽处理ADD========================================================= 
            if (TableIsORField("IntOrganizationEmployees", "ManageLevel"))
            {
                // Masking runs only when IntOrganizationEmployees has a ManageLevel field, the
                // result has rows and the login's level is 0.
                if (dt != null && dt.Rows.Count > 0 && LoginManageLevel == 0)
                    dt = BaseStyleDataPacking.DataTypeProcessingByManageLevel(dt, "EmployeeID", "CreateTime");
            }
            //================================================================================ 

            return BasePub.DataPacking(DbName, dt).Tables[0];
        }
        #endregion

        #region 分店销售统计
        /// <summary>
        /// Produces per-client sales totals between two dates. For PTypeGid 1 to 4 it sums
        /// OriginalTotal and ActualTotalPrice into column pairs prefixed M, R, A and S, each 0 when
        /// nothing matches, grouped by client FullName.
        /// </summary>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();

            // Append returns the same builder, so every item variable refers to strSql and the
            // pieces are joined in the order they are appended.
            StringBuilder itemHead = strSql.Append("select BkClient.FullName,");
            StringBuilder ItemCM = strSql.Append("isnull(sum(case when PBarCode.PTypeGid=1 then SaleMasterData.OriginalTotal else 0 end),0) MOriginalTotal,isnull(sum(case when PBarCode.PTypeGid=1 then SaleMasterData.ActualTotalPrice else 0 end),0) MActualTotalPrice,");   //猪份
            StringBuilder itemCY = strSql.Append("isnull(sum(case when PBarCode.PTypeGid=2 then SaleMasterData.OriginalTotal else 0 end),0) ROriginalTotal,isnull(sum(case when PBarCode.PTypeGid=2 then SaleMasterData.ActualTotalPrice else 0 end),0) RActualTotalPrice,");  //禽副
            StringBuilder itemSY = strSql.Append("isnull(sum(case when PBarCode.PTypeGid=3 then SaleMasterData.OriginalTotal else 0 end),0) AOriginalTotal,isnull(sum(case when PBarCode.PTypeGid=3 then SaleMasterData.ActualTotalPrice else 0 end),0) AActualTotalPrice,");  //调味
            StringBuilder itemQT = strSql.Append("isnull(sum(case when PBarCode.PTypeGid=4 then SaleMasterData.OriginalTotal else 0 end),0) SOriginalTotal,isnull(sum(case when PBarCode.PTypeGid=4 then SaleMasterData.ActualTotalPrice else 0 end),0) SActualTotalPrice ");  //其他
            StringBuilder itemFrom = strSql.Append("from SaleMasterData left join BkClient on BkClient.ID=SaleMasterData.BTypeID inner join PBarCode on SaleMasterData.PBarCode=PBarCode.Code ");
            string[] itemQtarr = new string[] { "", "", "", "", "", "", "" };
            itemQtarr[0] = "where BkClient.ID='";
            // Null inputs become empty strings and single quotes are doubled, so it's becomes
            // it''s. Both date bounds are inclusive.
            itemQtarr[1] = (Btypeid ?? "").Replace("'", "''");
            itemQtarr[2] = "' and SaleMasterData.DocumentDate>='";
            itemQtarr[3] = (BeginDate ?? "").Replace("'", "''");
            itemQtarr[4] = "' and SaleMasterData.DocumentDate<='";
            itemQtarr[5] = (EndDate ?? "").Replace("'", "''");
            itemQtarr[6] = "'";
            StringBuilder itemAll = strSql.Append(string.Concat(itemQtarr));
            StringBuilder itemGroup = strSql.Append(" group by");
            StringBuilder itemGroupField = strSql.Append(" BkClient.FullName");

            return DbHelperSQL.QueryTable(jcsqlpub.getReadConn(DbName), strSql.ToString(), dt);
        }
        #endregion
    }
}
