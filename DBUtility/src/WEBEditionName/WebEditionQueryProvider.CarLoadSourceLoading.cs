/*
 * Builds and runs loading queries for car-load source bills, plus small map and tree lookups.
 * GetCarLoadSourceBillLoading grows one filter from the query object, picks view, column and table
 * names by dispatch bill type, and fills a stored template with them. It runs that template twice,
 * once whole and once inside row bounds. The other methods insert escaped values or a parameter
 * into stored SQL and return the first table or the execute result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// csbl is read without a null check, and count is set to the number of rows the unpaged
        /// query returns.
        /// </summary>
        public override DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl,int page,int pageSize, ref int count,string DBName,string dispatchBillType)
        {
           // tDt is used only for its row count in the first dispatch branch.
           DataTable tDt = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(1562962)).Tables[IntConstants.Get(84040)];
           string mWhereString = "";
           // When BeginDate is blank, bothSet takes a fixed constant. Otherwise it is 1 exactly
           // when EndDate's blank flag equals another constant, and the escaped date range is
           // added only when bothSet is nonzero.
           int bothSet = string.IsNullOrEmpty(csbl.BeginDate) ? IntConstants.Get(84048) : ((string.IsNullOrEmpty(csbl.EndDate) ? 1 : 0) == IntConstants.Get(84044) ? 1 : 0);
           if(bothSet != 0)
           {
               string[] param = new string[IntConstants.Get(84052)];
               param[IntConstants.Get(84056)] = mWhereString;
               param[IntConstants.Get(84060)] = StringResources.GetString(1563094);
               param[IntConstants.Get(84064)] = EscapeSqlLiteral(csbl.BeginDate);
               param[IntConstants.Get(84068)] = StringResources.GetString(160466);
               param[IntConstants.Get(84072)] = EscapeSqlLiteral(csbl.EndDate);
               param[IntConstants.Get(84076)] = StringResources.GetString(18361);
               mWhereString = string.Concat(param);
           }
           // BillCode is trimmed and escaped before it goes between its two fragments.
           if((string.IsNullOrEmpty(csbl.BillCode) ? 1 : 0) == IntConstants.Get(84080))
           {
               mWhereString = mWhereString + StringResources.GetString(1563151) + EscapeSqlLiteral(csbl.BillCode.Trim()) + StringResources.GetString(160663);
           }
           // Each of the four ids goes to StrConverToWhereLikes with its own column fragment, and
           // whatever text it returns is appended.
           mWhereString = mWhereString + this.StrConverToWhereLikes(IntConstants.Get(84084) != 0, StringResources.GetString(221115), csbl.STypeID);
           mWhereString = mWhereString + this.StrConverToWhereLikes(IntConstants.Get(84088) != 0, StringResources.GetString(1563208), csbl.KTypeID);
           mWhereString = mWhereString + this.StrConverToWhereLikes(IntConstants.Get(84092) != 0, StringResources.GetString(221189), csbl.licenseplatenumber);
           mWhereString = mWhereString + this.StrConverToWhereLikes(IntConstants.Get(84096) != 0, StringResources.GetString(221222), csbl.ETypeID);
           string extraWhere = "";
           // LodeID gives two conditions. One is kept in extraWhere and passed to the template as
           // a separate argument, and one on another column joins the main filter.
           extraWhere = extraWhere + this.StrConverToWhereLikes(IntConstants.Get(84100) != 0, StringResources.GetString(221255), csbl.LodeID);
           mWhereString = mWhereString + this.StrConverToWhereLikes(IntConstants.Get(84104) != 0, StringResources.GetString(221278), csbl.LodeID);

            // These defaults hold for the middle dispatch type. The first branch replaces view,
            // column, table and time field, and the last changes only refObjType and the column.
            string dispatchView = StringResources.GetString(24345);
            string dispatchColumn = StringResources.GetString(39458);
            string dispatchTable = StringResources.GetString(1534682);
            int refObjType = IntConstants.Get(84108);
            string loadingInfoTime = StringResources.GetString(24340);
            if(dispatchBillType == StringResources.GetString(221297))
            {
                dispatchView = StringResources.GetString(24413);
                dispatchColumn = StringResources.GetString(39422);
                dispatchTable = StringResources.GetString(1530230);
                // This condition is added only when tDt has more rows than a constant.
                if(tDt.Rows.Count > IntConstants.Get(84112))
                {
                    mWhereString = mWhereString + StringResources.GetString(1563241);
                }
                mWhereString = mWhereString + StringResources.GetString(1563294);
                mWhereString = mWhereString + StringResources.GetString(1563339);
                loadingInfoTime = StringResources.GetString(25043);
            }
            else if(dispatchBillType == StringResources.GetString(209635))
            {
                mWhereString = mWhereString + StringResources.GetString(1563396);
                mWhereString = mWhereString + StringResources.GetString(1563441);
            }
            else
            {
                refObjType = IntConstants.Get(84116);
                dispatchColumn = StringResources.GetString(1530182);
                mWhereString = mWhereString + StringResources.GetString(1563294);
                mWhereString = mWhereString + StringResources.GetString(1563441);
            }
            // BillState adds a condition built around dispatchView, so it follows the branch
            // chosen above. Any other state value adds nothing.
            if((string.IsNullOrEmpty(csbl.BillState) ? 1 : 0) == IntConstants.Get(84120))
           {
               if(csbl.BillState == StringResources.GetString(28622))
               {
                   mWhereString = mWhereString + StringResources.GetString(1563599) + dispatchView + StringResources.GetString(221851);
               }
               else if(csbl.BillState == StringResources.GetString(22588))
               {
                   mWhereString = mWhereString + StringResources.GetString(1563867) + dispatchView + StringResources.GetString(222094);
               }
               else if(csbl.BillState == StringResources.GetString(22585))
               {
                   mWhereString = mWhereString + StringResources.GetString(1564091) + dispatchView + StringResources.GetString(222094);
               }
           }
           string mDataBase = "";
           // Each of two slots in the display-field array decides one part of mDataBase. An empty
           // slot appends another entry as it stands, and a filled one is formatted with
           // dispatchColumn.
           string[] mFrom = this.GetDisplayFields(DBName);
           if(string.IsNullOrEmpty(mFrom[IntConstants.Get(84124)]))
           {
               mDataBase = mDataBase + mFrom[IntConstants.Get(84128)];
           }
           else
           {
               mDataBase = mDataBase + string.Format(StringResources.GetString(1564315), mFrom[IntConstants.Get(84132)], dispatchColumn, mFrom[IntConstants.Get(84136)]);
           }
           if(string.IsNullOrEmpty(mFrom[IntConstants.Get(84140)]))
           {
               mDataBase = mDataBase + mFrom[IntConstants.Get(84144)];
           }
           else
           {
               mDataBase = mDataBase + string.Format(StringResources.GetString(1565467), mFrom[IntConstants.Get(84148)], dispatchColumn, mFrom[IntConstants.Get(84152)]);
           }

           // The eight values fill the template's placeholders by index, so the template's use of
           // them must match these positions.
           object[] formatArgs = new object[IntConstants.Get(84156)];
           formatArgs[IntConstants.Get(84160)] = mWhereString;
           formatArgs[IntConstants.Get(84164)] = mDataBase;
           formatArgs[IntConstants.Get(84168)] = dispatchView;
           formatArgs[IntConstants.Get(84172)] = refObjType;
           formatArgs[IntConstants.Get(84176)] = dispatchColumn;
           formatArgs[IntConstants.Get(84180)] = dispatchTable;
           formatArgs[IntConstants.Get(84184)] = extraWhere;
           formatArgs[IntConstants.Get(84188)] = loadingInfoTime;
           string sQl = string.Format(StringResources.GetString(1566619), formatArgs);

           // page acts as a row offset, because the upper bound is page + pageSize. So page 20
           // with pageSize 10 gives an upper bound of 30.
           string[] pageParts = new string[IntConstants.Get(84192)];
           pageParts[IntConstants.Get(84196)] = StringResources.GetString(1572849);
           pageParts[IntConstants.Get(84200)] = sQl;
           pageParts[IntConstants.Get(84204)] = StringResources.GetString(230830);
           int rowNumber = page + IntConstants.Get(84212);
           pageParts[IntConstants.Get(84208)] = rowNumber.ToString();
           pageParts[IntConstants.Get(84216)] = StringResources.GetString(230883);
           rowNumber = page + pageSize;
           pageParts[IntConstants.Get(84220)] = rowNumber.ToString();
           string pagedSql = string.Concat(pageParts);

           // Every matching row is read once to get the count before the page query runs.
           count = DtHelper.GetWebSQLHelper(DBName).Query(sQl).Tables[IntConstants.Get(84224)].Rows.Count;
           return DtHelper.GetWebSQLHelper(DBName).Query(pagedSql).Tables[IntConstants.Get(84228)];
        }
        /// <summary>
        /// The address and btypeid are escaped and joined between fixed fragments into one
        /// statement, and ExecuteSql's result is returned.
        /// </summary>
        public override int UpdateBtypeAddress(string address, string btypeid,string DBName)
        {
            DbHelperSQL db = DtHelper.GetWebSQLHelper(DBName);
            string[] sqlParts = new string[IntConstants.Get(84232)];
            sqlParts[IntConstants.Get(84236)] = StringResources.GetString(230894);
            sqlParts[IntConstants.Get(84240)] = EscapeSqlLiteral(address);
            sqlParts[IntConstants.Get(84244)] = StringResources.GetString(230959);
            sqlParts[IntConstants.Get(84248)] = EscapeSqlLiteral(btypeid);
            sqlParts[IntConstants.Get(84252)] = StringResources.GetString(18361);
            return db.ExecuteSql(string.Concat(sqlParts));
        }
        /// <summary>
        /// id always goes in as a SqlParameter. The command name comes from TypeT, and only one
        /// TypeT value sets it.
        /// </summary>
        public override DataTable GetTree(string DBName, string TypeT, string id)
        {

            string storeprocedure = string.Empty;
            string ss = TypeT;
            if (ss == StringResources.GetString(230992))
            {
                storeprocedure = StringResources.GetString(230997);
            }
            SqlParameter param = new SqlParameter(StringResources.GetString(231205), id);
            DbHelperSQL db = DtHelper.GetWebSQLHelper(DBName);
            SqlParameter[] parameters = new SqlParameter[IntConstants.Get(84256)];
            parameters[IntConstants.Get(84260)] = param;
            return db.Query(storeprocedure, parameters).Tables[IntConstants.Get(84264)];
        }
        public override DataTable GetTodayBillTotalWithMap(string btypeid,string DBName)
        {
            // btypeid is escaped and placed into the single argument slot of a stored template.
            string tempSql = SingleArgFormatter.Format(StringResources.GetString(1572880), EscapeSqlLiteral(btypeid));
            return DtHelper.GetWebSQLHelper(DBName).Query(tempSql).Tables[IntConstants.Get(84268)];
        }
        public override DataTable GetCustomerInfoWithMap(string btypeid,string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(1576460) + EscapeSqlLiteral(btypeid) + StringResources.GetString(28787)).Tables[IntConstants.Get(84272)];
        }
    }

}
