/*
 * Builds generated SQL or JSON and runs it through DBHelperSQLP.GetDataSetByProduce. The procedure
 * name is always DBCommProduce.PRO_NAME_DAL_DAYCARE followed by DBName, so the account name picks
 * the procedure. GetCompleteDegree and GetHttpPtypeSaleNum return the procedure's text as is. The
 * other methods assemble SQL from DBCommProduce fragments with DBHelperSQLP.str_add and convert
 * the result with ReturnDataTable under an ErrMessageEint code. The two paged methods fill the ref
 * count from a count query before running the page query built from the same filter text.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {



        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            try
            {
                // The array holds key and value strings for JSONHelper.BulidJsonParam: line,
                // detpName and submitDate take the arguments. The last five slots place loginUser
                // and line between three resource strings, so both values are sent twice.
                string[] val = new string[11];
                val[0] = "line";
                val[1] = line;
                val[2] = "detpName";
                val[3] = loginUser;
                val[4] = "submitDate";
                val[5] = submitDate;
                val[6] = Holders.StringResources.GetString(925732);
                val[7] = loginUser;
                val[8] = Holders.StringResources.GetString(925928);
                val[9] = line;
                val[10] = Holders.StringResources.GetString(925957);
                string jsonData = JSONHelper.BulidJsonParam(val);

                // The procedure's output is returned unchanged as text.
                string returnData = DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, jsonData);//操作完成度 

                return returnData;
            }
            catch (Exception ex)
            {
                // Failures are also returned as text from ExceptionHelper.ExceptionDispose, so
                // callers get a string either way and must inspect it to tell success from error.
                return ExceptionHelper.ExceptionDispose(ex);
            }
        }

        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            // The SQL comes from DBCommProduce.GetCode_GetTodayBillTotalWithMapSubmit for btypeid
            // and submitDate, and the procedure's text is turned into a table under
            // ErrMessageEint.ReturnTable.
            return DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, DBUtility.DBCommProduce.GetCode_GetTodayBillTotalWithMapSubmit(btypeid, submitDate)), ErrMessageEint.ReturnTable);
        }
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            // Unlike the table methods, this returns the procedure's raw text for the btypeid and
            // date range.
            string sql = DBUtility.DBCommProduce.GetCode_HttpPtypeSaleNum(btypeid, staDate, endDate);
            return DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, sql);
        }

        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            string sqlWhere = "";
            string strSql = "";
            string postrSql = "";
            // When str_isnull returns 1 for parid, the terminal branch runs and fullNameOrUserCode
            // is ignored. Otherwise the name or code search below builds the filter.
            if (DBHelperSQLP.str_isnull(parid) == 1)
            {
                strSql = DBUtility.DBCommProduce.GetCode_GetBtypeSelect_Teminal(parid);

                // The offset is (page - 1) * pageSize, so page counts from 1: page 3 with pageSize
                // 20 passes offset 40 and size 20.
                postrSql = DBUtility.DBCommProduce.GetCode_GetBtypeSelect_Teminal_Pos(parid, (page - 1) * pageSize, pageSize);

                // count is read with table_getrows from a separate query converted under
                // ErrMessageEint.btype_getrows, and it is set before the page query runs.
                count = DBHelperSQLP.table_getrows(DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, strSql), ErrMessageEint.btype_getrows));
                return DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, postrSql), ErrMessageEint.btype_Select);
            }
            else
            {
                // An empty search uses the ParentManger fragment as the filter. A non-empty one
                // adds the name and code fragments, each combined with the search text and '%',
                // then the UserWhere fragment.
                if (DBHelperSQLP.str_IsNullOrEmpty(fullNameOrUserCode))
                {
                    sqlWhere = DBHelperSQLP.str_add(sqlWhere, DBUtility.DBCommProduce.GetCode_GetBtypeSelect_ParentManger());
                }
                else
                {
                    sqlWhere = DBHelperSQLP.str_add(sqlWhere, DBUtility.DBCommProduce.GetCode_GetBtypeSelect_UserName2(), fullNameOrUserCode, "%");
                    sqlWhere = DBHelperSQLP.str_add(sqlWhere, DBUtility.DBCommProduce.GetCode_GetBtypeSelect_UserCode2(), fullNameOrUserCode, "%");
                    sqlWhere = DBHelperSQLP.str_add(sqlWhere, DBUtility.DBCommProduce.GetCode_GetBtypeSelect_UserWhere());
                }
                // The count query and the page query are both built from the same sqlWhere.
                strSql = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetBtypeSelect_ParentManger(), sqlWhere);

                postrSql = DBUtility.DBCommProduce.GetCode_GetBtypeSelect_Pos(sqlWhere, (page - 1) * pageSize, pageSize);

                count = DBHelperSQLP.table_getrows(DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, strSql), ErrMessageEint.btype_getrows));


                return DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, postrSql), ErrMessageEint.btype_Select);
            }
        }


        /// <summary>
        /// Returns one page of customer visit rows and fills two ref outputs: count from a count
        /// query, and dataTable from an unpaged query over the same searchData and strWhere.
        /// strWhere is built in this order: customer, area and level filters, then the follow-up
        /// person filter, then the state filter.
        /// </summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            string strWhere = "";
            // Each of these three filters goes through str_IIF on whether table_getrows of its
            // argument is non-zero. str_IIF chooses between an empty string and the DBCommProduce
            // fragment built from that argument.
            strWhere = DBHelperSQLP.str_add(strWhere, DBHelperSQLP.str_IIF(DBHelperSQLP.table_getrows(cusData) != 0, "", DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_CusData(cusData)));
            strWhere = DBHelperSQLP.str_add(strWhere, DBHelperSQLP.str_IIF(DBHelperSQLP.table_getrows(areaData) != 0, "", DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_AreaData(areaData)));
            strWhere = DBHelperSQLP.str_add(strWhere, DBHelperSQLP.str_IIF(DBHelperSQLP.table_getrows(levelData) != 0, "", DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_LevelData(levelData)));
            // When str_isnull returns 1 for visitPersonData, that value is placed between two
            // fragments. Otherwise the filter is built from the subordinates looked up below.
            if (DBHelperSQLP.str_isnull(visitPersonData) == 1)
            {
                strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_VisitPersonData(), visitPersonData, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_VisitPersonData2());//跟进人为空
            }
            else
            {
                //在职员工查看下属跟进人的跟踪客户
                string sqlSubordinate = "";
                // SysType "1", compared ignoring case, builds the lookup from the 跟进人 subordinate
                // type. Any other value builds it from loginid.
                if (DBHelperSQLP.str_IsEqualIgnoreCase(SysType, "1"))
                {
                    //企业
                    sqlSubordinate = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode(), DBHelperSQLP.NumberToStr(EnumHelper.SubordinateUserType.跟进人));
                }
                else
                {
                    //个人
                    sqlSubordinate = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode2(), loginid);
                }
                DataTable dt = DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, sqlSubordinate), ErrMessageEint.employee_select);

                strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_VisitPersonData2());//跟进人不为空//supervisor
                // Appends one fragment per subordinate row with its UserCode. The loop steps by
                // DBHelperSQLP.table_rows(), and the row at the count minus that step gets the
                // BTypeCode4 fragment while the others get BTypeCode5. With no rows, nothing
                // follows VisitPersonData2.
                for (int i = 0; i < DBHelperSQLP.table_getrows(dt); i += DBHelperSQLP.table_rows())
                {
                    if (i == DBHelperSQLP.table_getrows(dt) - DBHelperSQLP.table_rows())
                    {
                        strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode3(), DBHelperSQLP.obj2str(dt.Rows[i]["UserCode"]), DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode4());
                    }
                    else
                    {
                        strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode3(), DBHelperSQLP.obj2str(dt.Rows[i]["UserCode"]), DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_BTypeCode5());
                    }
                }
            }
            // Only stateData values '3', '5' and '6' add a fragment, one each, and any other value
            // adds nothing; only the '3' case also uses searchData.
            if (DBHelperSQLP.str_isnull(stateData) == 1)
            {
                if (DBHelperSQLP.str_IsEqualIgnoreCase(stateData, "3"))//已成交客户
                {
                    strWhere = DBHelperSQLP.str_add(strWhere, DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_Arrears(), searchData));
                }
                else if (DBHelperSQLP.str_IsEqualIgnoreCase(stateData, "5"))//催账客户
                {
                    strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_HasBill());
                }
                else if (DBHelperSQLP.str_IsEqualIgnoreCase(stateData, "6"))//财会催账客户
                {
                    strWhere = DBHelperSQLP.str_add(strWhere, DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_HasAccountBill());
                }
            }
            // searchData and strWhere go into the count, full-list and page fragments alike, so
            // all three queries share one filter.
            string strSqlCount = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_Arrears3(), searchData, strWhere);
            count = DBHelperSQLP.table_getrows_int(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, strSqlCount));
            string sqlsBullder = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_Arrears4(), searchData, strWhere);
            dataTable = DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, sqlsBullder), ErrMessageEint.vgrt_btype_Select);
            string pageSql;
            object[] pageArgs = new object[4];
            pageArgs[0] = searchData;
            pageArgs[1] = strWhere;
            // Page bounds are 1-based and inclusive: page 2 with pageSize 10 gives 11 and 20.
            // GetBtypeSelect, by contrast, passes a 0-based offset and a size.
            pageArgs[2] = (page - 1) * pageSize + 1;
            pageArgs[3] = page * pageSize;
            pageSql = DBHelperSQLP.str_add(DBUtility.DBCommProduce.GetCode_GetCustomerVisitData_Arrears5(), pageArgs);

            return DBHelperSQLP.ReturnDataTable(DBHelperSQLP.GetDataSetByProduce(DBUtility.DBCommProduce.PRO_NAME_DAL_DAYCARE + DBName, pageSql), ErrMessageEint.vgrt_btype_Select);
        }



    }





}
