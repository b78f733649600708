/*
 * Builds two report queries from numbered resource text and runs them against a database helper.
 * GetGoodsNumber appends fragments in a fixed order, splicing five preloaded filter fragments and
 * the escaped PUnit_code and departdr values between them, then fills a fresh table.
 * GetProcurementDetailStat joins four per-user limit fragments into a format template, fills its
 * nine placeholders from the request, and returns one result set. Most request strings pass
 * through EscapeSqlLiteral, which doubles single quotes, before they enter the text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Configuration;

using Model;
using Model.JsonClass;
using Newtonsoft.Json;


namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface:BasePhoneInterface
    {
          
        public override DataTable GetGoodsNumber(GetGoodsNumberRootObject back)
        {
            DataTable table = new DataTable();
            StringBuilder sql = new StringBuilder();
            string firstFilter = "";
            string secondFilter = "";
            string thirdFilter = "";
            string fourthFilter = "";
            // The five filter fragments are fetched before the body because they are spliced into
            // it at fixed points further down; fifthFilter goes in last, just ahead of the closing
            // fragment.
            firstFilter = Holders.StringResources.GetString(5990771);
            secondFilter = Holders.StringResources.GetString(5990804);
            thirdFilter = Holders.StringResources.GetString(5990966);
            fourthFilter = Holders.StringResources.GetString(5991128);
            string fifthFilter = string.Empty;
            fifthFilter = Holders.StringResources.GetString(5991294);

            // Fragment order is the SQL order, so moving an Append or swapping resource numbers
            // changes the generated statement, not just its layout.
            sql.Append(Holders.StringResources.GetString(5991367));
            sql.Append(Holders.StringResources.GetString(5991701));
            sql.Append(Holders.StringResources.GetString(5991879));
            sql.Append(Holders.StringResources.GetString(5930170));
            sql.Append(Holders.StringResources.GetString(5930227));
            sql.Append(Holders.StringResources.GetString(5991936));
            sql.Append(Holders.StringResources.GetString(5991989));
            sql.Append(Holders.StringResources.GetString(5992323) + firstFilter);
            // PUnit_code and departdr are spliced into four separate parts of the statement, so
            // every part filters on the same unit and department; a null value adds nothing to the
            // concatenation.
            sql.Append(Holders.StringResources.GetString(5992551) + EscapeSqlLiteral(back.PUnit_code) + Holders.StringResources.GetString(5992590) + EscapeSqlLiteral(back.departdr) + Holders.StringResources.GetString(4606502));
            sql.Append(Holders.StringResources.GetString(5992633));
            sql.Append(Holders.StringResources.GetString(5992799));
            sql.Append(Holders.StringResources.GetString(5992957) + secondFilter + Holders.StringResources.GetString(5993149) + EscapeSqlLiteral(back.PUnit_code) + Holders.StringResources.GetString(396578));
            sql.Append(Holders.StringResources.GetString(5993190) + EscapeSqlLiteral(back.departdr) + Holders.StringResources.GetString(5993243));
            sql.Append(Holders.StringResources.GetString(5993455));
            sql.Append(Holders.StringResources.GetString(5993534));
            sql.Append(Holders.StringResources.GetString(5993812) + thirdFilter + Holders.StringResources.GetString(33295));
            sql.Append(Holders.StringResources.GetString(5993841) + EscapeSqlLiteral(back.PUnit_code) + Holders.StringResources.GetString(5992590) + EscapeSqlLiteral(back.departdr) + Holders.StringResources.GetString(5993888));
            sql.Append(Holders.StringResources.GetString(5993965));
            sql.Append(Holders.StringResources.GetString(5994151));
            sql.Append(Holders.StringResources.GetString(5994307) + fourthFilter + Holders.StringResources.GetString(33295));
            sql.Append(Holders.StringResources.GetString(5993841) + EscapeSqlLiteral(back.PUnit_code) + Holders.StringResources.GetString(5992590) + EscapeSqlLiteral(back.departdr) + Holders.StringResources.GetString(5994529));
            sql.Append(Holders.StringResources.GetString(5994701));
            sql.Append(Holders.StringResources.GetString(5995037));
            sql.Append(Holders.StringResources.GetString(5995385));
            sql.Append(Holders.StringResources.GetString(5995490) + fifthFilter + Holders.StringResources.GetString(5995613));

            // The helper is chosen by back.DbName, and the filled table is returned directly.
            return Holders.QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(back.DbName), sql.ToString(), table);
        }

        public override DataTable GetProcurementDetailStat(GetProcurementDetailObject back)
        {
            string fourthCondition = "";
            string firstCondition = string.Empty;
            string secondCondition = string.Empty;
            string thirdCondition = string.Empty;
            string PreSql = string.Empty;

            // Each GetLimitTable call uses the same useID and PUT with a different pair of
            // resource arguments, and the four results are concatenated in this order into PreSql.
            firstCondition = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4569967), back.PUT);
            secondCondition = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(5995654), back.PUT);
            thirdCondition = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4570013), back.PUT);
            fourthCondition = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(5995673), back.PUT);
            PreSql = firstCondition + secondCondition + thirdCondition + fourthCondition;

            string extraCondition = string.Empty;
            // extraCondition stays empty unless yuecaigou equals the stored constant, so
            // placeholder {7} otherwise adds nothing.
            if (back.yuecaigou == Holders.IntConstants.Get(281348))
            {
                extraCondition = Holders.StringResources.GetString(5995696);
            }

            // GetMoreLikes overwrites CreatorID on the caller's object before formatting, so the
            // caller sees the new value after this method returns.
            back.CreatorID = this.GetMoreLikes(Holders.StringResources.GetString(4570164), back.CreatorName);

            string rankName = "";
            // StatType selects the rank expression for placeholder {8}; an unmatched or null
            // StatType falls through to the final else.
            if (back.StatType == Holders.StringResources.GetString(22588))
            {
                rankName = Holders.StringResources.GetString(4570183);
            }
            else if (back.StatType == Holders.StringResources.GetString(114708))
            {
                rankName = Holders.StringResources.GetString(4570222);
            }
            else if (back.StatType == Holders.StringResources.GetString(114722))
            {
                rankName = Holders.StringResources.GetString(4570263);
            }
            else if (back.StatType == Holders.StringResources.GetString(24680))
            {
                rankName = Holders.StringResources.GetString(4570308);
            }
            else if (back.StatType == Holders.StringResources.GetString(114747))
            {
                rankName = Holders.StringResources.GetString(4570351);
            }
            else if (back.StatType == Holders.StringResources.GetString(24444))
            {
                rankName = Holders.StringResources.GetString(4570396);
            }
            else
            {
                rankName = Holders.StringResources.GetString(5995775);
            }

            // PreSql becomes part of the format string itself, so any brace in the limit fragments
            // is read by string.Format as a placeholder, and a malformed one throws a
            // FormatException.
            string sqlFormat = Holders.StringResources.GetString(5995830) + PreSql + Holders.StringResources.GetString(5998186);
            // Arguments fill {0} through {8} by position: MonthDate, YearTaDate, StartDate,
            // EndDate, CreatorName, CreatorID, DepartmentID, extraCondition, rankName; reordering
            // them moves values into other slots of the template.
            string sql = string.Format(sqlFormat,
                EscapeSqlLiteral(back.MonthDate),
                EscapeSqlLiteral(back.YearTaDate),
                EscapeSqlLiteral(back.StartDate),
                EscapeSqlLiteral(back.EndDate),
                EscapeSqlLiteral(back.CreatorName),
                back.CreatorID,
                EscapeSqlLiteral(back.DepartmentID),
                extraCondition,
                rankName);
            // Unlike GetGoodsNumber, the helper is chosen by useID, and only the result set at the
            // constant index is returned.
            return Holders.DtHelper.GetWebSQLHelper(back.useID).Query(sql).Tables[Holders.IntConstants.Get(281392)];
            
        }
        
    }



}
