/*
 * Reads attendance team settings and expense-type data for the phone interface. Each query is
 * built by formatting resource-held SQL text with request values and is run through the web SQL
 * helper chosen by model.DbName. Results come back either as raw DataTables or as HashObjects,
 * where each field is a single cell read through ReadCellText and nested tables are embedded as
 * JSON strings. GetAttendanceTeamSetAndTimeList and GetMoneyTypeList issue follow-up queries keyed
 * by a cell of their first result, and GetMoneyTypeList issues one for every row.
 */
#region

using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;
using RALMEVEL.HashObject;
using System;

#endregion

namespace DBUtility.PhoneInterface
{
    public partial class Belrator_UserKaoQin
    {
        public HashObject GetAttendanceTeamSetAndTimeList(GetAttendanceTeamSetAndTimeListModel model)
        {
            HashObject hashObject = new HashObject();
            string sqlwhere = "";
            // The empty check becomes 1 or 0 and is compared with a stored constant. On a match
            // the filter is formatted with TeamID, and otherwise with LoginID, so exactly one of
            // the two ids drives the team lookup.
            if ((string.IsNullOrEmpty(model.TeamID) ? 1 : 0) == IntConstants.Get(349736))
            {
                sqlwhere = SingleArgFormatter.Format(StringResources.GetString(9264889), model.TeamID);
            }
            else
            {
                sqlwhere = SingleArgFormatter.Format(StringResources.GetString(9265349), model.LoginID);
            }
            // Only one table of the returned DataSet is read. Its index comes from a constant, and
            // a missing table throws.
            DataTable dataTable_kaoqinTeam =
                DtHelper.GetWebSQLHelper(model.DbName).Query(sqlwhere).Tables[IntConstants.Get(349740)];

            // Starts as an empty table so the variable is assigned even when the team query finds
            // nothing. The shift and time queries run only inside the branch below.
            DataTable dataTable_akaoqin = new DataTable();
            // Without enough team rows, the method returns an empty HashObject and issues no
            // further queries.
            if (dataTable_kaoqinTeam.Rows.Count > IntConstants.Get(349744))
            {
                #region 考勤班制

                // The shift query is keyed by a cell of the team result, read under the same
                // column name that is later returned as the first field.
                sqlwhere = SingleArgFormatter.Format(StringResources.GetString(9266663), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349748), StringResources.GetString(9048126)));
                dataTable_akaoqin =
                    DtHelper.GetWebSQLHelper(model.DbName).Query(sqlwhere).Tables[IntConstants.Get(349752)];

                #endregion

                #region 考勤时间

                sqlwhere = SingleArgFormatter.Format(StringResources.GetString(9267055), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349756), StringResources.GetString(9048126)));
                DataTable dataTable_ckaoqin =
                    DtHelper.GetWebSQLHelper(model.DbName).Query(sqlwhere).Tables[IntConstants.Get(349760)];

                #endregion

                // Each field copies one cell of the team result, and the row index for each cell
                // comes from its own constant.
                hashObject.Add(StringResources.GetString(9048126), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349764), StringResources.GetString(9048126)));
                hashObject.Add(StringResources.GetString(9267367), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349768), StringResources.GetString(9267367)));
                hashObject.Add(StringResources.GetString(9048139), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349772), StringResources.GetString(9048139)));
                hashObject.Add(StringResources.GetString(9267384), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349776), StringResources.GetString(9267384)));
                hashObject.Add(StringResources.GetString(9267395), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349780), StringResources.GetString(9267395)));
                hashObject.Add(StringResources.GetString(9267412), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349784), StringResources.GetString(9267412)));
                // This key always gets an empty string rather than a cell value.
                hashObject.Add(StringResources.GetString(359048), "");
                // Both nested tables are embedded as JSON strings, so the caller receives text
                // rather than row objects.
                hashObject.Add(StringResources.GetString(9267429), DataTableJsonSerializer.ToJson(new JsonUtility(), dataTable_akaoqin));
                hashObject.Add(StringResources.GetString(9267446), DataTableJsonSerializer.ToJson(new JsonUtility(), dataTable_ckaoqin));
            }
            return hashObject;
        }

        public DataTable GetAttendanceAuditVehicleList(GetAttendanceAuditVehicleListModel model)
        {
            // The argument array holds only nulls, so every placeholder in the resource text
            // formats as empty. A format string that needs more arguments than the array length
            // throws FormatException.
            string sqlWhere = string.Format(StringResources.GetString(9267469), new object[IntConstants.Get(349788)]);
            return DtHelper.GetWebSQLHelper(model.DbName).Query(sqlWhere).Tables[IntConstants.Get(349792)];
        }

        /// <summary>
        /// 功能描述：获取【支出类型】列表。
        /// </summary>
        /// <param name="model">查询支出类型实体类</param>
        /// <returns>返回结果</returns>
        public List<HashObject> GetMoneyTypeList(GetMoneyTypeListModel model)
        {
            List<HashObject> hashObjectList = new List<HashObject>();
            HashObject hashObject = new HashObject();
            string sqlWhere = string.Format(StringResources.GetString(9267755), new object[IntConstants.Get(349796)]);
            DataTable dataTableReturn =
                DtHelper.GetWebSQLHelper(model.DbName).Query(sqlWhere).Tables[IntConstants.Get(349800)];

            if (dataTableReturn.Rows.Count > IntConstants.Get(349804))
            {
                // The loop start and step come from constants, and each pass reads the row at
                // xv_number from the main table.
                for (int xv_number = IntConstants.Get(349808);
                     xv_number < dataTableReturn.Rows.Count;
                     xv_number += IntConstants.Get(349816))
                {
                    // A fresh HashObject on each pass keeps the list entries distinct. Reusing the
                    // one created before the loop would make every entry the same object.
                    hashObject = new HashObject();
                    // The row's cell is wrapped between two resource strings and placed into the
                    // detail query, which costs one extra database round trip per row.
                    string xv_gs = StringResources.GetString(9267983) + ReadCellText(dataTableReturn, xv_number, StringResources.GetString(2919516)) + StringResources.GetString(18361);
                    sqlWhere = string.Format(StringResources.GetString(9268014), xv_gs);
                    DataTable dataTableDetail =
                        DtHelper.GetWebSQLHelper(model.DbName).Query(sqlWhere).Tables[IntConstants.Get(349812)];
                    hashObject.Add(StringResources.GetString(2919516), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(2919516)));
                    hashObject.Add(StringResources.GetString(9268422), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268422)));
                    hashObject.Add(StringResources.GetString(21272), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(21272)));
                    hashObject.Add(StringResources.GetString(9268439), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268439)));
                    hashObject.Add(StringResources.GetString(9268472), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268472)));
                    hashObject.Add(StringResources.GetString(359048), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(359048)));
                    hashObject.Add(StringResources.GetString(9268487), DataTableJsonSerializer.ToJson(new JsonUtility(), dataTableDetail));
                    hashObjectList.Add(hashObject);
                }
            }
            // Returns an empty list when the main query's rows do not pass the count check.
            return hashObjectList;
        }

        public DataTable GetMoneyTypeAuditUserList(GetMoneyTypeAuditUserListModel model)
        {
            string xv_userlx = "";
            // As in the team lookup, the emptiness flag is compared with a constant. Only on a
            // match is MoneyTypeID wrapped into a fragment, and otherwise an empty fragment goes
            // into the query text.
            if ((string.IsNullOrEmpty(model.MoneyTypeID) ? 1 : 0) == IntConstants.Get(349820))
            {
                xv_userlx = xv_userlx + StringResources.GetString(9267983) + model.MoneyTypeID + StringResources.GetString(28787);
            }
            string sqlWhere = string.Format(StringResources.GetString(9268514), xv_userlx);
            return DtHelper.GetWebSQLHelper(model.DbName).Query(sqlWhere).Tables[IntConstants.Get(349824)];
        }

        private static string ReadCellText(DataTable table, int rowIndex, string columnName)
        {
            // Convert.ToString turns a DBNull cell into an empty string. An unknown column name,
            // or a row index outside the table, throws.
            return Convert.ToString(table.Rows[rowIndex][columnName]);
        }
    }
}
