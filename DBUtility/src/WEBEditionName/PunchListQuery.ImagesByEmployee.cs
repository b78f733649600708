/*
 * Builds the image groups for one employee from Belrator_UpimageDeta. Rows whose drEdittype is not
 * 1 are grouped by a Search column that belongs to either the edit time or the upload time. Rows
 * whose drEdittype is 1 are gathered into one extra group, which is appended last. The
 * distinct-group query runs first. The Search column is then backfilled, and only after that do
 * the per-group detail queries run. Groups are therefore taken from Search values as they stood
 * before this call's update, while detail rows are read after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using log4net;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            #region 新增日期判断
            string strdrEditDatetimeTime = "";
            // The time column chosen here drives every later query: the grouping, the backfill,
            // the per-group filter and the sort order. Its Search twin is addressed by appending
            // "Search" to the column name, e.g. drUptimeTime becomes drUptimeTimeSearch.
            if (dateType == "可选时间")
            {
                strdrEditDatetimeTime = "drEditDatetimeTime";
            }
            else
            {
                strdrEditDatetimeTime = "drUptimeTime";
            }
            #endregion
            // One row per distinct Search value, sorted by the earliest timestamp in that group.
            // Example: group A has times 09:00 and 10:00 and group B has 08:00, so B is listed
            // before A.
            string strSql = " SELECT min(" + strdrEditDatetimeTime + ") "
                                  + " ," + strdrEditDatetimeTime + "Search"
                                  + " FROM Belrator_UpimageDeta where drEdittype<>1 and drEditEidforEmpl=@drEditEidforEmpl "
                                  + " group by " + strdrEditDatetimeTime + "Search "
                                  + " order by min(" + strdrEditDatetimeTime + ")";
            List<SqlParameter> listParameter = new List<SqlParameter>();
            listParameter.Add(GetSqlParameter("@drEditEidforEmpl", SqlDbType.VarChar, 50, ParameterDirection.Input, eTypeid));
            DataTable dt = SqlHelperDoGALROTO.GetDataTable(GetConnString(DbName), CommandType.Text, strSql, listParameter.ToArray());

            StringBuilder sb_sb = new StringBuilder();
            string strEditDatetime = "drEditDatetime";
            // The Search column is filled from the expression returned for drEditDatetime,
            // whichever time column was chosen above.
            strEditDatetime = GetDayFormatDateGALROTO(strEditDatetime, DbName);
            if (strdrEditDatetimeTime != "")
            {
                sb_sb = new StringBuilder();
                // This update runs on every call, so reading also writes to Belrator_UpimageDeta.
                sb_sb.Append(" update Belrator_UpimageDeta set " + strdrEditDatetimeTime + "Search=" + strEditDatetime);
                sb_sb.Append(" where " + strdrEditDatetimeTime + "Search is  null");
                // Only rows with a missing Search value and a present timestamp are filled, so
                // rows that were already set keep their value.
                sb_sb.Append(" and " + strdrEditDatetimeTime + " is not null ");
                // For database types above zero, rows whose timestamp is an empty string are
                // excluded from the fill as well.
                if (GetDatabaseType(DbName) > 0)
                {
                    sb_sb.Append(" and " + strdrEditDatetimeTime + " <>'' ");
                }
                SqlHelperDoGALROTO.ExecuteNonquery(GetConnString(DbName), CommandType.Text, sb_sb.ToString());
            }
            sb_sb = new StringBuilder();
            List<Belrator_UpimageModel> list_sc = new List<Belrator_UpimageModel>();
            List<Belrator_UpimageDetaModel> listdrBug = new List<Belrator_UpimageDetaModel>();
            DataTable dtbug = new DataTable();
            // One detail query is issued per group, so the number of database round trips grows
            // with the number of distinct Search values.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int b = 0; b < dt.Rows.Count; b = b + 1)
                {
                    Belrator_UpimageModel drTmp = new Belrator_UpimageModel();
                    // The group's Drchecktime holds its Search value, and that value is reused
                    // below as the query parameter.
                    drTmp.Drchecktime = Disdrow(dt.Rows[b], strdrEditDatetimeTime + "Search");
                    drTmp.Drstatus = "0";
                    drTmp.drEidforEmpl = eTypeid;
                    drTmp.picType = pagetype;
                    List<Belrator_UpimageDetaModel> list2 = new List<Belrator_UpimageDetaModel>();
                    Belrator_UpimageDetaModel drTmp2 = new Belrator_UpimageDetaModel();
                    DataTable dt2 = new DataTable();
                    sb_sb = new StringBuilder();
                    sb_sb.Append(" SELECT * ");
                    sb_sb.Append(" FROM Belrator_UpimageDeta where drEdittype<>1 and drEditEidforEmpl=@drEditEidforEmpl ");
                    if (drTmp.Drchecktime.Trim() != "")
                    {
                        sb_sb.Append(" and " + strdrEditDatetimeTime + "Search=@" + strdrEditDatetimeTime + "Search ");
                    }
                    else
                    {
                        sb_sb.Append(" and (" + strdrEditDatetimeTime + "Search is null or " + strdrEditDatetimeTime + "Search='') ");
                    }
                    // Detail rows inside each group are sorted by the chosen time column.
                    sb_sb.Append(" order by " + strdrEditDatetimeTime);
                    listParameter = new List<SqlParameter>();
                    listParameter.Add(GetSqlParameter("@drEditEidforEmpl", SqlDbType.VarChar, 50, ParameterDirection.Input, eTypeid));
                    if (drTmp.Drchecktime.Trim() != "")
                    {
                        listParameter.Add(GetSqlParameter("@" + strdrEditDatetimeTime + "Search", SqlDbType.VarChar, 50, ParameterDirection.Input, drTmp.Drchecktime));
                    }
                    dt2 = SqlHelperDoGALROTO.GetDataTable(GetConnString(DbName), CommandType.Text, sb_sb.ToString(), listParameter.ToArray());
                    if (dt2.Rows.Count > 0)
                    {
                        for (int a = 0; a < dt2.Rows.Count; a = a + 1)
                        {
                            drTmp2 = new Belrator_UpimageDetaModel();
                            drTmp2.Drpath = Disdrow(dt2.Rows[a], "drEditPath");
                            drTmp2.groupname = Disdrow(dt2.Rows[a], "drEditGroupname");
                            drTmp2.step = Disdrow(dt2.Rows[a], "drEdittype");
                            drTmp2.drEditOtherid = Disdrow(dt2.Rows[a], "drEditOtherid");
                            drTmp2.drTippoints = Disdrow(dt2.Rows[a], "drTippoints");
                            drTmp2.Drchecktime = Disdrow(dt2.Rows[a], "drEditDatetime");
                            drTmp2.drIdcard = Disdrow(dt2.Rows[a], "drIdcard");
                            drTmp2.Drstatusdetail = Disdrow(dt2.Rows[a], "drUptimeType");
                            drTmp2.dretitle = Disdrow(dt2.Rows[a], "drActionDetail");
                            drTmp2.eTypeid = eTypeid;
                            drTmp2.picType = pagetype;
                            list2.Add(drTmp2);
                        }
                    }
                    // A group is added even when its detail query returns no rows, which leaves it
                    // with an empty Listchilder.
                    drTmp.Listchilder = list2;
                    list_sc.Add(drTmp);
                }
            }
            // Rows with drEdittype equal to 1 are read separately, with no date grouping and no
            // ORDER BY.
            sb_sb = new StringBuilder();
            sb_sb.Append(" SELECT * ");
            sb_sb.Append(" FROM Belrator_UpimageDeta where drEdittype=1 and drEditEidforEmpl=@drEditEidforEmpl ");
            listParameter = new List<SqlParameter>();
            listParameter.Add(GetSqlParameter("@drEditEidforEmpl", SqlDbType.VarChar, 50, ParameterDirection.Input, eTypeid));
            dtbug = SqlHelperDoGALROTO.GetDataTable(GetConnString(DbName), CommandType.Text, sb_sb.ToString(), listParameter.ToArray());
            listdrBug = new List<Belrator_UpimageDetaModel>();
            Belrator_UpimageDetaModel drTmp3;
            if (dtbug != null && dtbug.Rows.Count > 0)
            {
                for (int a = 0; a < dtbug.Rows.Count; a = a + 1)
                {
                    // These rows fill the model from different columns than the grouped rows
                    // above. For example, drIdcard is taken from drEditOtherid and groupname from
                    // drEdittype.
                    drTmp3 = new Belrator_UpimageDetaModel();
                    drTmp3.Drpath = Disdrow(dtbug.Rows[a], "drEditPath");
                    drTmp3.groupname = Disdrow(dtbug.Rows[a], "drEdittype");
                    drTmp3.step = Disdrow(dtbug.Rows[a], "drEditDatetime");
                    drTmp3.drEditOtherid = Disdrow(dtbug.Rows[a], "drEditText");
                    drTmp3.drTippoints = Disdrow(dtbug.Rows[a], "drEditDatetime");
                    drTmp3.drIdcard = Disdrow(dtbug.Rows[a], "drEditOtherid");
                    drTmp3.Drchecktime = Disdrow(dtbug.Rows[a], "drEditDatetime");
                    drTmp3.Drstatusdetail = Disdrow(dtbug.Rows[a], "drUptimeType");
                    drTmp3.dretitle = Disdrow(dtbug.Rows[a], "drActionDetail");
                    drTmp3.eTypeid = eTypeid;
                    drTmp3.picType = pagetype;
                    listdrBug.Add(drTmp3);
                }
            }

            #region 数据兼容性的BUG
            // The extra group is appended only when such rows exist. Its Drchecktime is the first
            // row's drEditOtherid (held in drIdcard), and its Drchildname is that row's drEdittype
            // (held in groupname).
            if (listdrBug.Count > 0)
            {
                Belrator_UpimageModel drbug = new Belrator_UpimageModel();
                drbug.Drchecktime = listdrBug[0].drIdcard;
                drbug.Drstatus = "0";
                drbug.drEidforEmpl = eTypeid;
                drbug.Drchildname = listdrBug[0].groupname;
                drbug.picType = pagetype;
                drbug.Listchilder = listdrBug;
                list_sc.Add(drbug);
            }
            #endregion
            // The list holds the date groups in their query order, followed by at most one
            // drEdittype 1 group. It is empty when the employee has no rows at all.
            return list_sc;

        }
    }
}
