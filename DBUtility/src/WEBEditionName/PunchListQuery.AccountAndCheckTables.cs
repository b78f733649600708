/*
 * Builds account-list and check-table queries for the database that BranchModelResoult picks from
 * the local source model and DBName, and returns the first table of each result. GetAccountList
 * first reads a stored comma-separated value and narrows nine default value lists to the items it
 * names. It then formats those lists, the caller's SQL and an optional date filter into one query.
 * GetCheckTableList only places the caller's SQL into a template. The two data methods throw
 * NotSupportedException on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetAccountList(string sql, string beginDate, string endDate, string DBName)
        {
            var qp_sql = "";
            // The date filter is built only when both dates are non-empty; if either is missing,
            // no date condition is added.
            if(string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))
            {
                qp_sql = "";
            }
            else
            {

                // Quotes in both dates are doubled before the dates are joined between the three
                // resource texts.
                var sqlPar = new string[5];
                sqlPar[0] = StringResources.GetString(402157);
                sqlPar[1] = beginDate.Replace("'", "''");
                sqlPar[2] = StringResources.GetString(160466);
                sqlPar[3] = endDate.Replace("'", "''");
                sqlPar[4] = StringResources.GetString(18361);
                qp_sql = string.Concat(sqlPar);

            }
            DataTable dt = DbHelperSQL.Query(BranchModelResoult(GetLocalSqlserverSourceModel(), DBName), StringResources.GetString(402218)).Tables[0];

            string list2str = StringResources.GetString(402422);
            string lststr = StringResources.GetString(402487);
            string list3str = StringResources.GetString(402542);
            string list4str = StringResources.GetString(402736);
            string list5str = StringResources.GetString(402769);
            string list6str = StringResources.GetString(402806);
            string list7str = StringResources.GetString(402841);
            string list8str = StringResources.GetString(402886);
            string list9str = StringResources.GetString(403164);

            if (dt.Rows.Count > 0)
            {
                // Only the first row is read, and Trim applies to the whole value, so an item like
                // " b" from "a, b" keeps its leading space and will not match.
                var gaj = dt.Rows[0][StringResources.GetString(330766)].ToString().Trim();
                char[] gak = new char[1] { ',' };
                List<string> list1 = (((string)gaj).Split(gak)).ToList();

                for (int i = 0; i < list1.Count; i++)
                {
                    // Each stored item is wrapped in the same resource text on both sides, so it
                    // can be compared with the default list items in that form.
                    list1[i] = StringResources.GetString(18361) + list1[i] + StringResources.GetString(18361);
                }

                var gav = list2str;
                char[] gaw = new char[1] { ',' };
                List<string> list2 = (((string)gav).Split(gaw)).ToList();
                var gaz = lststr;
                char[] gba = new char[1] { ',' };
                List<string> lst = (((string)gaz).Split(gba)).ToList();

                var gbd = list3str;
                char[] gbe = new char[1] { ',' };
                List<string> list3 = (((string)gbd).Split(gbe)).ToList();

                var gbh = list4str;
                char[] gbi = new char[1] { ',' };
                List<string> list4 = (((string)gbh).Split(gbi)).ToList();

                var gbl = list5str;
                char[] gbm = new char[1] { ',' };
                List<string> list5 = (((string)gbl).Split(gbm)).ToList();

                var gbp = list6str;
                char[] gbq = new char[1] { ',' };
                List<string> list6 = (((string)gbp).Split(gbq)).ToList();

                var gbt = list7str;
                char[] gbu = new char[1] { ',' };
                List<string> list7 = (((string)gbt).Split(gbu)).ToList();

                var gbx = list8str;
                char[] gby = new char[1] { ',' };
                List<string> list8 = (((string)gbx).Split(gby)).ToList();

                var gcb = list9str;
                char[] gcc = new char[1] { ',' };
                List<string> list9 = (((string)gcb).Split(gcc)).ToList();

                // With no stored row or an empty stored value, the nine default lists pass to the
                // query unchanged.
                if (list1.Count > 0 && !string.IsNullOrEmpty(gaj))
                {
                    // Intersect keeps list1's order, drops duplicates and compares exactly, so an
                    // item survives only if it matches a default entry character for character; an
                    // empty result becomes the text '' instead of a blank.
                    var list22 = list1.Intersect(list2).ToList();
                    list2str = string.Join(",", list22) == "" ? "''" : string.Join(",", list22);

                    var lst2 = list1.Intersect(lst).ToList();
                    lststr = string.Join(",", lst2) == "" ? "''" : string.Join(",", lst2);

                    var list32 = list1.Intersect(list3).ToList();
                    list3str = string.Join(",", list32) == "" ? "''" : string.Join(",", list32);

                    var list42 = list1.Intersect(list4).ToList();
                    list4str = string.Join(",", list42) == "" ? "''" : string.Join(",", list42);

                    var list52 = list1.Intersect(list5).ToList();
                    list5str = string.Join(",", list52) == "" ? "''" : string.Join(",", list52);

                    var list62 = list1.Intersect(list6).ToList();
                    list6str = string.Join(",", list62) == "" ? "''" : string.Join(",", list62);

                    var list72 = list1.Intersect(list7).ToList();
                    list7str = string.Join(",", list72) == "" ? "''" : string.Join(",", list72);

                    var list82 = list1.Intersect(list8).ToList();
                    list8str = string.Join(",", list82) == "" ? "''" : string.Join(",", list82);

                    var list92 = list1.Intersect(list9).ToList();
                    list9str = string.Join(",", list92) == "" ? "''" : string.Join(",", list92);
                }
            }
            // Argument 0 is the caller's sql inserted as given, arguments 1 to 9 are the nine
            // lists in declaration order, and argument 10 is the date filter.
            return DbHelperSQL.Query(BranchModelResoult(GetLocalSqlserverSourceModel(), DBName),
                string.Format(StringResources.GetString(403496), sql, list2str, lststr, list3str, list4str, list5str, list6str, list7str, list8str, list9str, qp_sql)).Tables[0];
        }

        public override DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum, ref int total, int page, int pageSize, string DBName)
        {
            // This edition provides no account data page; every call throws.
            throw new NotSupportedException();
        }

        public override DataTable GetCheckTableList(string sql, string DBName)
        {
            // The caller's sql fills the template's first placeholder without changes.
            return DbHelperSQL.Query(BranchModelResoult(GetLocalSqlserverSourceModel(), DBName), string.Format(StringResources.GetString(460598), sql)).Tables[0];
        }

        public override DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName)
        {
            // Like GetAccountListData, this is unsupported here and always throws.
            throw new NotSupportedException();
        }
    }
}
