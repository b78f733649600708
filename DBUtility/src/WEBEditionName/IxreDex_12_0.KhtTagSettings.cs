/*
 * Builds SQL text and runs it against a statistics database chosen per organization. It is used to
 * save hospital-side tag settings and to list report records for editing or review. SaveTagSetting
 * joins up to three update batches, each picked by a "1" flag on the model, and runs them in one
 * Execute call. GetKHTRightInfoSelectList builds a filter from the caller's roles and review
 * stage, fills the ref Total with a count that reuses that filter text, and then returns the
 * matching rows. QuoteColumnName brackets the caller-supplied column names that are spliced into
 * the review filters, and each public method disposes its own DbContext in a finally block.
 */
using DBUtility;
using Model;
using static Model.Web_Query;
using System;
using System.Data;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 医院端设置保存
        /// </summary>
        public override int SaveTagSetting(SaveTagSettingModel data)
        {
            // Every branch below either overwrites this value or throws, so the initial 0 is never
            // returned.
            int re = 0;
            // Formatted as "yyyy-MM-dd HH:mm:ss" and bound as @now, which only the last
            // CheckSaveRecord statement compares against.
            string now = Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");

            // Only KTypeType "0" writes anything: "1" throws, and any other value reports no
            // change.
            if (data.KTypeType == "0")
            {
                string sql = string.Empty;
                if (data.ReportPageDesign == "1")
                {
                    // Copies per-department settings from the JCCONFIG row matching on jgid and
                    // ks, limited to @JGID. The login column takes A's value only when the current
                    // value is the empty string.
                    sql += " update "+ YB_RYLB.Tab + " set " + YB_RYLB.dwdm + " = B." + YB_RYLB.dwdm + ",";
                    sql += YB_RYLB.dwmc + " = B." + YB_RYLB.dwmc + "," + YB_RYLB.login + " = (case " + YB_RYLB.login + "   when '' then A." + YB_RYLB.login + "  else " + YB_RYLB.login + " end  ),";
                    sql += YB_RYLB.sh + " = B." + YB_RYLB.sh + "," + YB_RYLB.SH2 + " = B." + YB_RYLB.SH2 + "," + YB_RYLB.sh3 + " = B." + YB_RYLB.sh3 + ",";
                    sql += YB_RYLB.shys + " = B." + YB_RYLB.shys + "," + YB_RYLB.zzys + " = B." + YB_RYLB.zzys + ",";
                    sql += YB_RYLB.jcys + " = B." + YB_RYLB.jcys + "," + YB_RYLB.sjys + " = B." + YB_RYLB.sjys + ",";
                    sql += YB_RYLB.KYSH + " = B." + YB_RYLB.KYSH + ",";
                    sql += YB_RYLB.FZYGH + " = B." + YB_RYLB.FZYGH + ",";
                    sql += YB_RYLB.ShFlag + "=A." + YB_RYLB.ShFlag + "";
                    sql += " from " + YB_RYLB.Tab + " A,JCCONFIG B where A." + YB_RYLB.jgid + " = B." + YB_RYLB.jgid + " AND A." + YB_RYLB.ks + " = B." + YB_RYLB.ks + " AND A." + YB_RYLB.jgid + " = @JGID;";
                }
                // Runs independently of the block above, so both can be in the same batch and run
                // in the order they were appended.
                if (data.SetReportGJ == "1")
                {
                    sql += " update " + YB_RYLB.Tab + " set submitpsd= " + YB_RYLB.submitpsd + "," + YB_RYLB.resetpsd + "= " + YB_RYLB.resetpsd + ",shpsd= " + YB_RYLB.shpsd + ",";
                    sql += YB_RYLB.SH2psd + "= " + YB_RYLB.SH2psd + " where " + YB_RYLB.jgid + " = @JGID;";
                }
                // Appends three users-table updates that rely on surrounding whitespace rather
                // than semicolons to separate them inside the batch.
                if (data.CheckSaveRecord == "1")
                {
                    sql += "update users set result" + YB_RYLB._AutoCode + " = " + YB_RYLB.resultAutoCode + ",month" + YB_RYLB._AutoCode + " =" + YB_RYLB.resultAutoCode;
                    sql += ",day" + YB_RYLB._AutoCode + " = " + YB_RYLB.resultAutoCode + ",year" + YB_RYLB._AutoCode + " =" + YB_RYLB.resultAutoCode + " where (submitpsd !='' or resetpsd !='' or shpsd" + YB_RYLB.shpsd;
                    sql += " !='' or SH2psd " + YB_RYLB.SH2psd + "!='' or sh3psd " + YB_RYLB.sh3psd + "!='') and result" + YB_RYLB._AutoCode + " <> ''";
                    sql += "update users set resultsatus" + YB_RYLB._AutoCode + " = '',reason" + YB_RYLB._AutoCode + " = '' where submitpsd = '' and resetpsd = '' and shpsd" + YB_RYLB.shpsd;
                    sql += " = '' and SH2psd" + YB_RYLB.SH2psd + " = '' and sh3psd" + YB_RYLB.sh3psd + " = ''";
                    sql += " update users set sh" + YB_RYLB._AutoCode + "shdate = " + YB_RYLB.shdateAutoCode + ",SH2" + YB_RYLB._AutoCode + "SH2Date = " + YB_RYLB.SH2dateAutoCode;
                    sql += " where sh" + YB_RYLB._AutoCode + "shdate = @now or SH2" + YB_RYLB._AutoCode + "SH2Date = @now";
                }
                // An empty batch means no flag was "1". In that case no connection is opened and
                // the result is Dbtag_Have_Not_changed.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    // The database name is resolved from the organization id, the same value bound
                    // as @JGID.
                    DbContext context = DbContext.GetInstance(_statDBContextProvider.GetStatDbName(data.JGID));
                    try
                    {
                        // The row count from Execute is replaced by DBTag_Update_OK, so callers
                        // get a status code, not a count. An exception from Execute leaves the
                        // method after the context is disposed.
                        re = context.Execute(sql, new { JGID = data.JGID, now = now }, null, null, CommandType.Text);
                        re = (int)DBTag.DBTag_Update_OK;
                    }
                    finally
                    {
                        if (context != null)
                        {
                            context.Dispose();
                        }
                    }
                }
                else
                {
                    re = (int)DBTag.Dbtag_Have_Not_changed;
                }
            }
            else if (data.KTypeType == "1")
            {
                throw new Exception("暂不支持输血科规则设置");
            }
            else
            {
                re = (int)DBTag.Dbtag_Have_Not_changed;
            }
            return re;
        }
        /// <summary>
        /// Returns report rows either for editing (IsSH "0") or for the review stages. Total is set
        /// from a count query, except in the one case skipped at the end.
        /// </summary>
        public override DataTable GetKHTRightInfoSelectList(GetKHTRightInfoSelectListModel data, ref int Total, string DBName)
        {
            DbContext context = DbContext.GetInstance(_statDBContextProvider.GetStatDbName(DBName));
            try
            {
                // A blank DateTimeNow falls back to the server clock. The lower bound s is seven
                // days earlier, so a now of "…10:00:00" gives s at 10:00 a week before. @s and
                // @now bound the review window on tjrq.
                var now = !string.IsNullOrWhiteSpace(data.DateTimeNow) ? data.DateTimeNow : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var s = Convert.ToDateTime(now).AddDays(-7);
                object param = new { ks = data.ks, UserKsdm = data.UserKsdm, UserCode = data.UserCode, s = s, now = now };
                // The edit path returns here, so none of the review filter code below affects it.
                if (data.IsSH == "0")
                {
                    #region 编辑维度
                    string sqlWhere = "";
                    string sqlOrder = "";
                    // Counts department types with KTypeType '0'. The result only decides whether
                    // rows are first ordered by department code.
                    int indexKS = context.ExecuteSingle<int>(0, "select COUNT(*) from kstype where " + YB_KSBM.KTypeType + " = '0' ", null, null, null, CommandType.Text);
                    if (data.Guideanalysis == "1")
                    {
                        sqlWhere += " AND KTypeType = '1'";
                        sqlOrder += " Order By  " + YB_RYLB.Tab + "." + YB_RYLB.tjrq + " Desc";
                    }
                    else if (data.Guideanalysis == "2")
                    {
                        sqlWhere += " AND KTypeType = '0'";
                        // With two or more such types and Guideanalysis "2", the order is " Order
                        // By kstype.ksdm Asc, <tab>.tjrq Desc". With one type it is just tjrq
                        // Desc.
                        if (indexKS > 1)
                        {
                            sqlOrder += " Order By  kstype." + YB_KSBM.ksdm + " Asc";
                        }
                        sqlOrder += (indexKS > 1 ? ", " : " Order By ") + YB_RYLB.Tab + "." + YB_RYLB.tjrq + " Desc";
                    }
                    else
                    {
                        sqlOrder += " Order By " + YB_RYLB.Tab + "." + YB_RYLB.tjrq + " Desc";
                    }
                    if (!string.IsNullOrWhiteSpace(data.ks))
                    {
                        sqlWhere += " AND  " + YB_RYLB.ks + " = @ks ";
                    }
                    // A page of 0 is treated as page 1.
                    if (data.page == 0)
                    {
                        data.page++;
                    }
                    string sqlCount = "select COUNT(" + YB_RYLB.RYBH + ") from " + YB_RYLB.Tab + " WHERE " + YB_RYLB.result + " != '' AND " + YB_RYLB.submitpsd + " =''  AND  " + YB_RYLB.IsFlow + " = 0 " + sqlWhere;
                    Total = context.ExecuteSingle<int>(0, sqlCount, param, null, null, CommandType.Text);
                    // Joins the record table's ks to kstype's ksdm column to fetch the department
                    // name for each row.
                    string sql = string.Format("Select {0}.{1},{0}.{2},{0}.{3},{0}.{4},kstype.{5} from {0} left join kstype on {0}.{3}  = kstype.{4}", YB_RYLB.Tab, YB_RYLB.RYBH, YB_RYLB.name, YB_RYLB.ks, YB_RYLB.ksdm, YB_KSBM.ksmc);
                    sql = sql + " Where " + YB_RYLB.Tab + "." + YB_RYLB.result + " != '' " + (" AND " + YB_RYLB.submitpsd + " =''   AND  " + YB_RYLB.IsFlow + " = 0 " + sqlWhere) + " " + sqlOrder;
                    return context.Query(sql, param, null, null, CommandType.Text);
                    #endregion
                }
                // By default reviewers see rows with shflag = 1. When UserKsdm is given, they see
                // rows from their own department code instead.
                object isSH = YB_RYLB.shflag + " = 1";
                if (!string.IsNullOrWhiteSpace(data.UserKsdm))
                {
                    isSH = YB_RYLB.Tab + "." + YB_RYLB.ksdm + "=@UserKsdm";
                }
                string sqlCondition = "";
                if (!string.IsNullOrWhiteSpace(data.ks))
                {
                    sqlCondition += " AND " + YB_RYLB.ks + " = @ks";
                }
                // HISUsers must not be null. Role names are matched as substrings, so any HISUsers
                // text containing "SysTemAdmin" skips the department restriction.
                if (data.HISUsers.IndexOf("SysTemAdmin") > -1)
                {
                    sqlCondition += " ";
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(data.IsSHKSDM))
                    {
                        sqlCondition += " AND " + QuoteColumnName(data.IsSHKSDM) + " = @UserKsdm ";
                    }
                    if (data.isWsh == "2")
                    {
                        // Adds an OR branch that lets the third-stage reviewer (UserSH3) see
                        // same-department rows whose tjrq falls within the seven-day window.
                        sqlCondition += " or (" + QuoteColumnName(data.IsSHKSDM) + " = @UserKsdm and " + QuoteColumnName(data.UserSH3) + " = @UserCode AND " + YB_RYLB.tjrq + " BETWEEN @s AND @now)";
                    }
                }
                string sql1 = "";
                int indexkstype = context.ExecuteSingle<int>(0, "SELECT COUNT(*) FROM kstype WHERE " + YB_KSBM.KTypeType + " = '0' ", null, null, null, CommandType.Text);

                if (indexkstype > 1 && string.IsNullOrWhiteSpace(data.ks))
                {
                    sql1 = " Select RYBH,Name,Sex,KS,KSDM,result,BGRQ from (";
                }
                sql1 += " SELECT " + YB_RYLB.Tab + "." + YB_RYLB.RYBH + "," + YB_RYLB.name + "," + YB_RYLB.sex + "," + YB_RYLB.ks + ",kstype." + YB_KSBM.ksmc + " AS KS," + YB_RYLB.Tab + "." + YB_RYLB.ksdm + "," + YB_RYLB.result + ",convert(varchar(10),bgrq,120) as bgrq   FROM " + YB_RYLB.Tab + " LEFT JOIN kstype ON " + YB_RYLB.Tab + "." + YB_RYLB.ksdm + " = kstype." + YB_KSBM.ksdm + " WHERE 1=1 ";
                int filterStart = sql1.Length;
                var relationType = "";
                if (data.userRelationType == "true")
                {
                    relationType = " AND " + isSH + " AND " + YB_RYLB.submitpsd + " != '' AND  " + YB_RYLB.shpsd + " = '' AND " + YB_RYLB.result + " !=''";
                    sql1 += relationType;
                }
                else if (data.userRelationType == ("false"))
                {
                    // Builds three OR groups, one per review stage. The first is pending first
                    // review, the second is assigned to UserSH2 awaiting second review, and the
                    // third is assigned to SH3 awaiting third review within the seven-day window.
                    if (data.isWsh == "2")
                    {
                        if (data.UserCode == "SysTemAdmin")
                        {
                            relationType = " and SH=''";
                        }
                        relationType = " and ((" + isSH + " AND " + YB_RYLB.submitpsd + " != '' AND  " + YB_RYLB.shpsd + " = '' AND " + YB_RYLB.result + " !='' " + relationType + ")";
                        relationType += " OR ( " + QuoteColumnName(data.UserSH2) + " = @UserCode AND " + YB_RYLB.shflag + " = 1 AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.shpsd + " != ''  AND " + YB_RYLB.SH2psd + " = '' AND " + YB_RYLB.result + " !='' )";
                        relationType += " OR (SH3 = @UserCode AND " + YB_RYLB.shflag + " != '3' AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.shpsd + " != '' AND " + YB_RYLB.SH2psd + " != '' AND " + YB_RYLB.sh3psd + " = '' and " + YB_RYLB.tjrq + " BETWEEN @s AND @now AND " + YB_RYLB.result + " !='' ))";
                        sql1 += " " + sqlCondition + relationType;
                    }
                    else if (data.isWsh == "1")
                    {
                        sql1 += sqlCondition;

                        // For isWsh "1", the built select is filtered to rows whose SH is the
                        // current user.
                        sql1 += " AND SH = @UserCode";
                        relationType = sql1;
                    }
                    else if (data.HISUsers.IndexOf("BGRWShDoctor") > -1)
                    {
                        sql1 += " AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.shpsd + " = '' AND " + YB_RYLB.result + " !=''  and techcode <> ''" + sqlCondition;
                    }
                    else if (data.HISUsers.IndexOf("BGRWShSH") > -1)
                    {
                        sql1 += " AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.shpsd + " != '' AND " + YB_RYLB.SH2psd + " = '' AND " + YB_RYLB.result + " !=''" + sqlCondition;
                    }
                    else if (data.HISUsers.IndexOf("BGRWShWshSHZeroSH") > -1)
                    {
                        sql1 += " AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.shpsd + " != '' AND " + YB_RYLB.SH2psd + " != '' AND ShGroup=0 AND " + YB_RYLB.sh3psd + " = '' and " + YB_RYLB.result + " !=''  and techcode <> '' and " + YB_RYLB.tjrq + " BETWEEN @s AND @now " + sqlCondition;
                    }
                    else if (data.HISUsers.IndexOf("BGRWShWshOne") > -1)
                    {
                        sql1 += " AND " + YB_RYLB.submitpsd + " != '' AND " + YB_RYLB.tjrq + "  <> '' AND " + YB_RYLB.shpsd + " = '' AND " + YB_RYLB.result + " <>''" + sqlCondition;
                    }
                    else if (data.HISUsers.IndexOf("SysTemAdmin") > -1)
                    {
                        if (data.UserCode == "SysTemAdmin")
                        {
                            sql1 += " and SH=''";
                        }
                        sql1 += " AND " + YB_RYLB.submitpsd + " != '' AND  " + YB_RYLB.shpsd + " = ''  AND " + YB_RYLB.result + "<>''" + sqlCondition;
                    }
                }
                // The count is skipped only when userRelationType is "false" and isWsh is "1" or
                // empty. If userRelationType is neither "true" nor "false", the filter is empty
                // and the count covers the whole table.
                if (!((data.isWsh == "1" || data.isWsh == "") && data.userRelationType == "false"))
                {
                    relationType = sql1.Substring(filterStart);
                    string sqlCount = "SELECT COUNT(" + YB_RYLB.Tab + "." + YB_RYLB.RYBH + ") FROM " + YB_RYLB.Tab + " WHERE 1=1 " + relationType;
                    Total = context.ExecuteSingle<int>(0, sqlCount, param, null, null, CommandType.Text);
                }
                // Outside the derived-table case, rows are ordered by tjrq descending.
                if (indexkstype > 1 && string.IsNullOrWhiteSpace(data.ks))
                {
                    sql1 += ") as T  order by KSDM , BGRQ desc ";
                }
                else
                {
                    sql1 += " ORDER BY " + YB_RYLB.tjrq + " DESC ";
                }
                return context.Query(sql1, param, null, null, CommandType.Text);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }

            }
        }

        /// <summary>
        /// Wraps each dot-separated part in brackets after removing brackets already present and
        /// doubling any "]". For example, "dbo.[SH2]" becomes "[dbo].[SH2]" and "a]b" becomes
        /// "[a]]b]". Null or blank input is returned unchanged.
        /// </summary>
        private static string QuoteColumnName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return name;
            }
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2);
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        public override DataTable GetKtypeList(string StypeID, string DBName)
        {
            // Unlike the other methods, this passes the provider and DBName straight to
            // GetInstance instead of resolving the name through GetStatDbName.
            DbContext context = DbContext.GetInstance(_statDBContextProvider, DBName);
            try
            {
               string sqlCount1 = "SELECT KSID,KSDM,KSMC FROM kstype";
                return context.Query(sqlCount1, null, null, null, CommandType.Text);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }
    }
}
