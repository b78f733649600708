/*
 * Saves tag settings and reads tag lists and storage rows for this edition from an ERP database
 * picked by a database name. Each method opens its own DbContext from DbMain.ErpAccounID() and
 * that name. It runs SQL assembled by string concatenation through DALDEFENExecute,
 * DALDEFENExecuteReader or DapperExtensions.ExecuteSingle, then disposes the context in a finally
 * block. Nothing is kept between calls. The list method first counts matching rows into its ref
 * Total and then reads one page whose columns depend on the request and on a SystemAccount count.
 */
using System;
using System.Linq;
using System.Data;
using Dapper;
using static Model.Web_Query;
using Newtonsoft.Json;
using System.Linq.Expressions;
namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns -1 when BTagType is empty, 0 when neither BTag_Col nor OTag_Col gives a
        /// statement, and 1 once the batch has executed; every branch overwrites the starting -100.
        /// </summary>
        public override int SaveTagSetting(SaveTagSettingModel data)
        {
            int result = -100;
            object UserDetailDataList;
            DateTime timespan = DateTime.Now;
            // Anonymous parameter object passed to DALDEFENExecute; its Userid is the current time
            // formatted with a fixed pattern.
            UserDetailDataList = new
            {
                Userid = timespan.ToString("MDdN3B0CI1ovTQe"),
            };
            if (!string.IsNullOrEmpty(data.BTagType))
            {
                string saveSql = "";
                if (!string.IsNullOrEmpty(data.BTag_Col))
                {
                    // Each column value adds two statements, a clearing one and a setting one,
                    // with single quotes doubled. Example: BTagType "T" and BTag_Col "a'b" give
                    // "UPDATE T = '';UPDATE T = 'a''b';".
                    saveSql = string.Concat(saveSql, string.Format(string.Concat("UPDATE ", data.BTagType.Replace("'", "''"), " = '';"), new object[0]));
                    string tempSql = saveSql;
                    string[] tempbrArr = new string[] { "UPDATE ", data.BTagType.Replace("'", "''"), " = '", data.BTag_Col.Replace("'", "''"), "';" };
                    saveSql = string.Concat(tempSql, string.Format(string.Concat(tempbrArr), new object[0]));
                }

                // Same pair as above, built from OTag_Col, and appended after any BTag_Col pair so
                // both run in one batch.
                if (!string.IsNullOrEmpty(data.OTag_Col))
                {
                    saveSql = string.Concat(saveSql, string.Format(string.Concat("UPDATE ", data.BTagType.Replace("'", "''"), " = '';"), new object[0]));
                    string tempSql = saveSql;
                    string[] tempbrArr = new string[] { "UPDATE ", data.BTagType.Replace("'", "''"), " = '", data.OTag_Col.Replace("'", "''"), "';" };
                    saveSql = string.Concat(tempSql, string.Format(string.Concat(tempbrArr), new object[0]));
                }

                if (!string.IsNullOrEmpty(saveSql))
                {
                    // The context is opened only when there is SQL to run, and it is disposed even
                    // if execution throws.
                    DbContext ErpDb = new DbContext(DbMain.ErpAccounID(), data.DBName);
                    try
                    {
                        ErpDb.DALDEFENExecute(saveSql, UserDetailDataList);
                        result = 1;
                    }
                    finally
                    {
                        if (ErpDb != null)
                            ErpDb.Dispose();
                    }
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// Sets Total from a count query before reading the page, so callers get the row count and
        /// the page from two separate round trips on the same context.
        /// </summary>
        public override DataTable GetKHTRightInfoSelectList(GetKHTRightInfoSelectListModel data, ref int Total, string DBName)
        {
            DbContext ErpDb = new DbContext(DbMain.ErpAccounID(), DBName);
            try
            {
                if (!string.IsNullOrEmpty(data.DataT))
                {
                    // Parameter object shared by the count and page queries; a missing
                    // ConversionOrderGUID becomes an empty string, not null.
                    object UserDetailDataList = new
                    {
                        ConversionOrderGUID = !string.IsNullOrEmpty(data.ConversionOrderGUID) ? data.ConversionOrderGUID : "",
                        TagType = string.Concat("", data.TagType, ""),
                        DataT = data.DataT
                    };

                    string ColSELECT = "";
                    string ColSELECTAS = "";

                    // Counts SystemAccount rows with SystemRoleID '1'. This count picks the
                    // BoolFlag5 value tested below and decides whether the extra outer columns are
                    // kept.
                    int userInfoResult = DapperExtensions.ExecuteSingle<int>(ErpDb, 0, "SELECT COUNT(1) FROM SystemAccount WHERE SystemRoleID = '1' ", null, null, null, CommandType.Text);
                    if (!string.IsNullOrEmpty(data.TagType))
                    {

                        ColSELECT = string.Concat(ColSELECT, "Col1,Coldata1,");
                        ColSELECTAS = string.Concat(ColSELECTAS, ",Col1,Coldata1 ");
                    }
                    else if (string.IsNullOrEmpty(data.ConversionOrderGUID))
                    {
                        // With no such accounts, rows flagged '2' are labelled; otherwise rows
                        // flagged '3' are.
                        if (userInfoResult == 0)
                        {
                            ColSELECT = string.Concat(ColSELECT, "CASE WHEN BoolFlag5 = '2'  THEN '[AfterSalesTag]' ELSE  null END Col1, OrderAuthorization Coldata1  ");
                        }
                        else
                        {
                            ColSELECT = string.Concat(ColSELECT, "CASE WHEN BoolFlag5 = '3'  THEN '[AfterSalesTag]' ELSE  null END Col1, OrderAuthorization Coldata1  ");
                        }
                        ColSELECTAS = string.Concat(ColSELECTAS, ",Col1,Coldata1");
                    }
                    else
                    {
                        ColSELECT = string.Concat(ColSELECT, "CASE WHEN BoolFlag5 = '3'  THEN '[AfterSalesTag]' ELSE  null END Col1, OrderAuthorization Coldata1  ");
                        ColSELECTAS = string.Concat(ColSELECTAS, ",Col1,Coldata1 ");
                    }
                    // When any such account exists, ColSELECTAS is cleared, so the page query
                    // returns only ID and Total from the outer select.
                    if (userInfoResult > 0)
                    {
                        ColSELECTAS = "";
                    }
                    if (data.IsFilter)
                    {
                        ColSELECT = string.Concat(ColSELECT, "");
                    }
                    // Removes trailing spaces and then one trailing comma, so "Col1,Coldata1,"
                    // becomes "Col1,Coldata1" before it is placed in the SELECT list.
                    ColSELECT = ColSELECT.TrimEnd().TrimEnd(',');
                    // Only {0} appears in this template, so ColSELECTAS has no effect on the
                    // count.
                    string CountSql = string.Format(@"SELECT Distinct Total=		 
                              Count(1) 
                              OVER () FROM (select Distinct ID,{0} FROM [AfterSalesTag] WHERE ID=@ConversionOrderGUID ) AS T", ColSELECT, ColSELECTAS);
                    Total = DapperExtensions.ExecuteSingle<int>(ErpDb, 0, CountSql, UserDetailDataList, null, null, CommandType.Text);

                    // Page bounds are 1-based and inclusive. Example: PageIndex 2 and PageSize 10
                    // give RowNumber BETWEEN 11 AND 20.
                    string SqlString = string.Format(@" select Distinct ID{3},Total from ( select ID,{0},
                              ROW_NUMBER() OVER (ORDER BY ID DESC) RowNumber,
                              Count(1) 
                              OVER () Total FROM [AfterSalesTag] WHERE ConversionOrderGUID=@ConversionOrderGUID
                              ) AS T WHERE RowNumber BETWEEN {1} AND {2}", ColSELECT, (data.PageIndex - 1) * data.PageSize + 1, data.PageIndex * data.PageSize, ColSELECTAS);
                    return ErpDb.DALDEFENExecuteReader(SqlString, UserDetailDataList, null, null, CommandType.Text);
                }
                else
                {
                    // Branch used when DataT is empty: fixed outer column names and OFFSET/FETCH
                    // paging.
                    object UserDetailDataList = new
                    {
                        ConversionOrderGUID = !string.IsNullOrEmpty(data.ConversionOrderGUID) ? data.ConversionOrderGUID : "",
                        TagType = string.Concat("", data.TagType, "")
                    };

                    string ColSELECT = "";
                    if (!string.IsNullOrEmpty(data.TagType))
                    {
                        ColSELECT = string.Concat(ColSELECT, "Col1,Coldata1,");
                    }
                    else
                    {
                        ColSELECT = string.Concat(ColSELECT, "CASE WHEN BoolFlag5 = '3'  THEN '[AfterSalesTag]' ELSE  null END Col1, OrderAuthorization Coldata1  ");
                    }
                    // With IsFilter set, an existing ConversionOrder row for the GUID makes the
                    // method return an empty table without running the count, so Total keeps its
                    // incoming value.
                    if (data.IsFilter)
                    {
                        string CheckSql = string.Format("SELECT COUNT(1) FROM [ConversionOrder] WHERE ConversionOrderGUID=@ConversionOrderGUID", new object[0]);
                        if (DapperExtensions.ExecuteSingle<int>(ErpDb, 0, CheckSql, UserDetailDataList, null, null, CommandType.Text) > 0)
                        {
                            return new DataTable();
                        }
                        // Appended directly to the end of ColSELECT; with a TagType the earlier
                        // trailing comma separates it.
                        ColSELECT = string.Concat(ColSELECT, "[RoutingToDorder] as Coldata1");
                    }

                    ColSELECT = ColSELECT.TrimEnd().TrimEnd(',');
                    string CountSql = string.Format(@"SELECT Distinct Total=		 
                              Count(1) 
                              OVER () FROM (select Distinct ID,{0} FROM [AfterSalesTag] WHERE ID=@ConversionOrderGUID ) AS T", ColSELECT);
                    Total = DapperExtensions.ExecuteSingle<int>(ErpDb, 0, CountSql, UserDetailDataList, null, null, CommandType.Text);

                    // OFFSET is (PageIndex - 1) * PageSize and FETCH is PageSize. Example:
                    // PageIndex 3 and PageSize 20 skip 40 rows and return up to 20.
                    string SqlString = string.Format(@" select Distinct ID AfterSalesTagGUID,Col1,Coldata1,Total from ( select ID,{0},
                              Count(1) 
                              OVER () Total FROM [AfterSalesTag] WHERE ConversionOrderGUID=@ConversionOrderGUID
                              ) AS T  ORDER BY ID DESC OFFSET {2} ROWS
                              FETCH NEXT {1} ROWS ONLY", ColSELECT, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                    return ErpDb.DALDEFENExecuteReader(SqlString, UserDetailDataList, null, null, CommandType.Text);

                }
            }
            finally
            {
                if (ErpDb != null)
                    ErpDb.Dispose();
            }
        }

        /// <summary>
        /// Looks up StorageCondition rows whose COMPANYUSERDATA equals StypeID, returning
        /// INTERNALCODE as StypeName.
        /// </summary>
        public override DataTable GetKtypeList(string StypeID, string DBName)
        {
            DbContext ErpDb = new DbContext(DbMain.ErpAccounID(), DBName);
            try
            {
                object UserDetailDataList = new
                {
                    StypeID = StypeID
                };
                string FROM = "";
                // Any non-empty DBName adds a fixed Pattern filter. The literal ends in " AND " so
                // it joins the StypeID condition; an empty DBName leaves only that condition.
                if (!string.IsNullOrEmpty(DBName))
                {
                    FROM = string.Concat(FROM, "Pattern = '冷藏柜' AND ");
                }
                string SqlString = string.Format("SELECT INTERNALCODE as StypeName, COMPANYUSERDATA as StypeID FROM StorageCondition WHERE {0} COMPANYUSERDATA = @StypeID", FROM);
                return ErpDb.DALDEFENExecuteReader(SqlString, UserDetailDataList, null, null, CommandType.Text);
            }
            finally
            {
                if (ErpDb != null)
                    ErpDb.Dispose();
            }
        }

    }
}
