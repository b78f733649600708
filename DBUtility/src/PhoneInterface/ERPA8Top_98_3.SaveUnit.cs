/*
 * For each unit in the list, looks up a date string in the named database by the unit's Fid and
 * writes it onto the unit's DateTime. The unit is changed in place, so callers read the dates back
 * from the list they passed in. A first query decides which of two follow-up queries supplies the
 * date. When PtypeType and the unit's EditType match the compared values, a further statement
 * built from the date, UserCode and FullName is also executed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Model;
using Model.JsonClass;
using log4net;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERP A8 Top 98 phone interface.
    /// </summary>
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Saves the units and stamps their dates.
        /// </summary>
        protected void SaveUnit(string PtypeType, string DbName, string UserCode, string FullName, List<UnitList> unitList)
        {
            // strDate is declared outside the loop and never reset. If neither lookup returns a
            // row, the unit gets the previous unit's date, or an empty string for the first unit.
            string strSql = string.Empty;
            string strDate = string.Empty;
            DataTable dt = new DataTable();
            foreach (var item in unitList)
            {
                // Whether this query returns any rows picks the query that supplies the date: the
                // one at 27 or the one at 28.
                strSql = String.Format(SqlER.GetSql(100, 26), item.Fid);
                if (RefHelper.GetSqlDTC(DbHelper.GetConnDB(DbName), strSql).Rows.Count > 0)
                {
                    strSql = String.Format(SqlER.GetSql(100, 27), item.Fid);
                    dt = RefHelper.GetSqlDTC(DbHelper.GetConnDB(DbName), strSql);
                    if (dt.Rows.Count > 0)
                    {
                        // The date is read from the last column of the first row, whatever the
                        // column count of that query.
                        strDate = RefHelper.GetRowI(dt, 0, dt.Columns.Count - 1);
                    }
                }
                else
                {
                    strSql = String.Format(SqlER.GetSql(100, 28), item.Fid);
                    dt = RefHelper.GetSqlDTC(DbHelper.GetConnDB(DbName), strSql);
                    if (dt.Rows.Count > 0)
                    {
                        strDate = RefHelper.GetRowI(dt, 0, dt.Columns.Count - 1);
                    }
                }
                //[98 edit unit] save date
                if (PtypeType == Cv.FillByLeft(100))
                {
                    if (item.EditType == Cv.FillByLeft(1))
                    {
                        // The statement is executed once per matching unit, after strDate has been
                        // set for that unit.
                        strSql = string.Format(Cv.FillByLeft(50031), strDate, UserCode, FullName);
                        SqlHelper.ExecuteNonQuery(DbHelper.GetConnDB(DbName), strSql);
                    }
                }
                item.DateTime = strDate;
            }
        }
    }
}
