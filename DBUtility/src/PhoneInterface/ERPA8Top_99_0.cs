/*
 * Overrides price-scheme and customer-balance methods of the inherited phone-interface layer.
 * These versions read SQL Server tables and, for the basic-info fill, write into SQLite. The
 * SQLite fill first tries the obtainvenditionprice update and returns early if it succeeds. On a
 * basic-save request it then bulk-copies customer rows into maxpricenumber, and finally hands the
 * remaining tables to the base class. Two customer-list queries return Station_Z rows with a
 * constant 210 column, filtered through BtypeData_Z_zk barcodes. The balance query reads settings
 * rows, builds format pieces from resource strings and runs one formatted statement.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Collections;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using DBUtility;
using Newtonsoft.Json;
using Model;
using System.Data.OleDb;
using System.Data.SQLite;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_99_0 : ERPA8Top_98_5
    {
        /// <summary>
        /// Adds no state; construction goes straight to the base class.
        /// </summary>
        public ERPA8Top_99_0() : base() { }
 
        #region 价格审核方案中进货价和批发价方案计算说明

        /// <summary>
        /// 价格方案基础数据写入SQLite
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr"></param>
        /// <param name="typeid"></param>
        /// <param name="EditionName"></param>
        /// <param name="xiwamaxnumber"></param>
        /// <param name="TN"></param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // A null table list falls back to the common basic-info list, so the checks below and
            // the base fill use that default.
            if (TN == null)
            {
                TN = Common.CommonFuntion.GetBasicInfo_Table();
            }
            bool IsSucc = Convert.ToBoolean(0);
            // A successful obtainvenditionprice update ends the whole fill: neither the
            // maxpricenumber copy nor the base fill runs. A failed update lets the method
            // continue.
            if (((TN != null && TN.Contains("obtainvenditionprice")) ? 1 : 0) == 1)
            {
                int obtainvenditionpriceIndex = TN.IndexOf("obtainvenditionprice");
                IsSucc = Update_BasicInfo_obtainvenditionprice(DbName, typeid, xiwamaxnumber);
                if ((IsSucc ? 1 : 0) == 1)
                {
                    return true;
                }
            }
            // Only a typeid equal to the Basic_Save enum value triggers the maxpricenumber copy;
            // other types go straight to the base fill.
            if (typeid.Equals(Common.EnumValues.GetEnumValue<PhoneInterfaceFilesType>(PhoneInterfaceFilesType.Basic_Save)))
            {
                DataTable BTypeData = new DataTable();
                string Where = string.Empty;
                if (((TN != null && TN.Contains("maxpricenumber")) ? 1 : 0) == 1)
                {
                    int index2 = TN.IndexOf("maxpricenumber");
                    // Customer rows are fetched with an empty filter and bulk-inserted into the
                    // maxpricenumber table. A failed insert returns false before the base fill
                    // runs.
                    BTypeData = GetBTypeData(DbName, string.Empty);
                    IsSucc = SqliteData.SqlBulkCopyData.InsertDataByBulkcopy(BTypeData, "maxpricenumber", connectstr);
                    if ((IsSucc ? 1 : 0) == 0)
                    {
                        return false;
                    }
                }
            }
            // The base fill receives the possibly defaulted TN, so it sees the same table list
            // used here.
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }

        /// <summary>
        /// 客户资料启用自定义进货价方案【类型】210 生效
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            // A non-empty filter gets an " and " prefix so it can follow the closing parenthesis
            // of the outer IN clause. A null or empty filter becomes a single space.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " ";
            }
            string cc = "";
            // The TypeTable1 value depends on the company check: 210 when it returns "myczb", 21
            // otherwise.
            if (myczb_companycarry(DbName) == "myczb")
            {
                cc = " and TypeTable1=210";
            }
            else
            {
                cc = " and TypeTable1=21";
            }
            // Returns all Station_Z columns plus a constant obtainvenditionprice of 210, for cstid
            // values whose barcodes appear among BtypeData_Z_zk rows of the chosen TypeTable1. The
            // caller's filter applies to Station_Z. For example, "a=1" is appended as " and a=1".
            string strSql = @"SELECT *,210 as obtainvenditionprice
                                FROM Station_Z WHERE cstid IN(SELECT cstid FROM dbo.BtypeData_Z_zk
                                WHERE ( iwabarcode IN ( SELECT b.iwabarcode 
                                FROM dbo.BtypeData_Z_zk b    WHERE 1 = 1" + cc + @")  GROUP BY iwabarcode))
                                " + strWhere;

            DataTable table = CommonInfo.DBAssist.SqlHelper.GetDataTable(DbContext.GetContext(DbName), strSql);
            return table;
        }

        /// <summary>
        /// 客户资料启用自定义进货价方案【类型】210 生效（只取已确认的）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable dtDZData = new DataTable();
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " ";
            }

            // Unlike GetBTypeCYList, TypeTable1 is fixed at 210 whatever the company. The caller's
            // filter and tzstatus=1 sit inside the cstid subquery, so they filter BtypeData_Z_zk
            // rows rather than Station_Z. With an empty filter only " and tzstatus=1" remains.
            string sqlstr = string.Format(@"SELECT *,210 as obtainvenditionprice
                                FROM Station_Z WHERE cstid IN(SELECT cstid FROM dbo.BtypeData_Z_zk
                                WHERE ( iwabarcode IN ( SELECT b.iwabarcode 
                                FROM dbo.BtypeData_Z_zk b    WHERE 1 = 1 and TypeTable1=210)  GROUP BY iwabarcode)
                               {0} and tzstatus=1)", strWhere);

            // The context is disposed once the table has been read.
            using (DbContext dbContext = DbContext.GetContext(DbName))
            {
                dtDZData = CommonInfo.DBAssist.SqlHelper.GetDataTableOutTime(dbContext, sqlstr, null, null, null, CommandType.Text);
            }

            return dtDZData;
        }

        /// <summary>
        /// 客户结算账户余额
        /// </summary>
        /// <param name="m"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            string strTotalJSSZB = string.Empty;
            string strTotalJQZB = string.Empty;
            string strWhere = string.Empty;
            string NeedJS = string.Empty;
            string strSql = string.Empty;
            string strTotalJSSZB_Append = string.Empty;
            string getDate_ST, Needsid, strSetSql;
            DataTable dt;
            string strSet, strSet1, strSet2, strTableName;
            DateTime cedate = DateTime.Now;
            // Today's date, formatted with a "-" separator, is later placed into the dated where
            // clause.
            getDate_ST = BaseTools.Cls_Date_Trans.Convertdatetime(ref cedate, "-");
            Needsid = string.Empty;
            strSetSql = string.Empty;
            dt = new DataTable();
            // Without a StationValue the where clause comes from SqlWhereAppendNotStation. With
            // one, the value becomes an iwabarcode IN list after a resource-string replacement,
            // and strWhere stays empty.
            if (string.IsNullOrEmpty(m.StationValue))
            {
                strWhere = SqlWhereAppendNotStation(m.DbName, StringResources.GetString(4292367), StringResources.GetString(4504182), m.sid);
            }
            else
            {
                strTotalJSSZB_Append = strTotalJSSZB_Append + "(BTypeData.iwabarcode in (" + m.StationValue.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + "))";
            }
            // A sidsid list adds a second IN filter on t.iwabarcode, appended right after any
            // station filter.
            if (!string.IsNullOrEmpty(m.sidsid))
            {
                strTotalJSSZB_Append = strTotalJSSZB_Append + "and (t.iwabarcode in (" + m.sidsid.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + "))";
            }
            // strSet starts from a resource default and is replaced by the first settings row only
            // when StationSelect contains a given resource token. It then selects which Needsid
            // list is searched below.
            strSet = StringResources.GetString(529218);
            if (m.StationSelect.Contains(StringResources.GetString(24413)))
            {
                strSetSql = StringResources.GetString(4965248);
                dt = CommonInfo.DBAssist.SqlHelper.GetDataTable(DbContext.GetContext(m.DbName), strSetSql);
                if (dt.Rows.Count > 0) strSet = dt.Rows[0][StringResources.GetString(382916)].ToString();
            }
            if (strSet == StringResources.GetString(153284))
            {
                Needsid = StringResources.GetString(4965446);
            }
            else
            {
                Needsid = StringResources.GetString(4965555);
            }
            // Two more settings rows are read. Together, strSet1 and strSet2 pick one of four
            // resource fragments, which becomes the prefix of the strTotalJQZB format.
            strSet1 = string.Empty;
            strSetSql = StringResources.GetString(4965644);
            dt = CommonInfo.DBAssist.SqlHelper.GetDataTable(DbContext.GetContext(m.DbName), strSetSql);
            if (dt.Rows.Count > 0) strSet1 = dt.Rows[0][StringResources.GetString(382916)].ToString();
            strSet2 = string.Empty;
            strSetSql = StringResources.GetString(4965848);
            dt = CommonInfo.DBAssist.SqlHelper.GetDataTable(DbContext.GetContext(m.DbName), strSetSql);
            if (dt.Rows.Count > 0) strSet2 = dt.Rows[0][StringResources.GetString(382916)].ToString();
            if (strSet1 == StringResources.GetString(153284))
            {
                if (strSet2 == StringResources.GetString(153284)) strSet2 = StringResources.GetString(5470915); else strSet2 = StringResources.GetString(5471269);
            }
            else
            {
                if (strSet2 == StringResources.GetString(153284)) strSet2 = StringResources.GetString(5471581); else strSet2 = StringResources.GetString(5471889);
            }
            // StationSelect, wrapped on both sides by the same resource string, is looked up in
            // Needsid. On a hit, both totals and a dated where clause are built, and NeedJS is
            // filled only if the existence check succeeds. Otherwise only a fixed strTotalJQZB is
            // used and strTotalJSSZB stays empty.
            if (Needsid.Contains(StringResources.GetString(18350) + m.StationSelect + StringResources.GetString(18350)))
            {
                strTotalJSSZB = string.Format(StringResources.GetString(4967282));
                // SumTotal enters the statement only here, so it has no effect when the Needsid
                // lookup misses.
                strTotalJQZB = string.Format(strSet2 + StringResources.GetString(4968948), SumTotal);
                NeedJS = CommonInfo.DBAssist.SqlHelper.Exists(DbContext.GetContext(m.DbName), StringResources.GetString(4969370)) ? StringResources.GetString(4969403) : "";
                strWhere = strWhere + string.Format(StringResources.GetString(4970217), getDate_ST, NeedJS);
            }
            else
            {
                strTotalJQZB = StringResources.GetString(4979963);
            }
            strTableName = "";
            // The table name spliced between the two format halves depends on the same company
            // check used in GetBTypeCYList.
            if (myczb_companycarry(m.DbName) == "myczb")
            {
                strTableName = StringResources.GetString(5472155);
            }
            else
            {
                strTableName = StringResources.GetString(5472483);
            }
            string strFormat = StringResources.GetString(5472647) + strTableName + StringResources.GetString(5473893);
            // Placeholders {0} to {3} receive, in order, the JS total, the JQ total, the where
            // clause and the appended IN filters.
            strSql = string.Format(strFormat, strTotalJSSZB, strTotalJQZB, strWhere, strTotalJSSZB_Append);
            DataTable dtSum = CommonInfo.DBAssist.SqlHelper.GetDataTable(DbContext.GetContext(m.DbName), strSql);
            return dtSum;
        }
        #endregion
    }
}
