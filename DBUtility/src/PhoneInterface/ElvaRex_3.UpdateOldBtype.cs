/*
 * Builds and runs a combined SQL batch for the record keyed by cus.Bcode. UpdateOldBtype first
 * reads that record and uses PrePrice to turn its type and price-tier columns into a field name.
 * It then chains statements with CombSql: a base statement, an optional price statement, a fixed
 * follow-up, and one carrying the IDs of related rows read by a second query. The whole batch goes
 * to the database in a single ExecuteSql call. Every code value is quote-escaped by SqlText before
 * formatting.
 */
using System;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
   public partial class ElvaRex_3:BasePhoneInterface
    {
        public override bool UpdateOldBtype(Model.BelratorUpdateCustomerObject cus)
        {
            string btypeUpdatesql = string.Format(StringResources.GetString(4992681), SqlText(cus.Bcode));

            string btypeQuerysql = string.Format(StringResources.GetString(4993771), SqlText(cus.Bcode));

            // The connection key is the BaseID setting (empty when missing) followed by the
            // request's database name. The same key is used for both reads and the final write.
            DataTable tempdt = DbHelperSQL.Query((DbConnectionProvider.Setting("BaseID") ?? "") + cus.DbName, btypeQuerysql).Tables[0];

            if (tempdt.Rows.Count > 0)
            {
                // Only the first row is used. Its first column value is cut to a fixed length from
                // IntConstants before PrePrice compares it, so a shorter value throws
                // ArgumentOutOfRangeException. Type "0" is passed, which is the only type PrePrice
                // maps.
                string priceField = PrePrice("0",
                    tempdt.Rows[0][StringResources.GetString(527194)].ToString().Substring(0, IntConstants.Get(310284)),
                    tempdt.Rows[0][StringResources.GetString(359825)].ToString(),
                    tempdt.Rows[0][StringResources.GetString(359836)].ToString());

                btypeUpdatesql = CombSql(btypeUpdatesql, string.Format(StringResources.GetString(4993903), priceField, SqlText(cus.Bcode)));
            }

            // Appended whether or not the lookup found a row.
            btypeUpdatesql = CombSql(btypeUpdatesql, string.Format(StringResources.GetString(4994053), SqlText(cus.Bcode)));

            string idList = "";
            string contactQuerysql = string.Format(StringResources.GetString(4994783), SqlText(cus.Bcode));
            DataTable contactdt = DbHelperSQL.Query((DbConnectionProvider.Setting("BaseID") ?? "") + cus.DbName, contactQuerysql).Tables[0];
            if (contactdt.Rows.Count > 0)
            {
                for (int r = 0; r < contactdt.Rows.Count; r++)
                {
                    // Each row adds a separator fragment and then its ID value. TrimStart below
                    // removes every leading ',' from the joined text.
                    idList = idList + StringResources.GetString(18350) + contactdt.Rows[r][StringResources.GetString(4994961)].ToString();
                }
                idList = idList.TrimStart(new char[] { ',' });
            }

            // With no related rows, idList stays empty and is still formatted into this last
            // statement.
            btypeUpdatesql = CombSql(btypeUpdatesql, string.Format(StringResources.GetString(4994974), idList, SqlText(cus.Bcode)));

            // Returns true only when the batch reports more than zero affected rows. Zero affected
            // rows gives false, not an exception.
            return (DbHelperSQL.ExecuteSql((DbConnectionProvider.Setting("BaseID") ?? "") + cus.DbName, btypeUpdatesql) > 0 ? true : false);
        }

        /// <summary>
        /// Convert.ToString gives an empty string for null, and each single quote is doubled so the
        /// value can sit inside a quoted SQL literal; for example, O'Hara becomes O''Hara.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Maps a type and price-tier pair to a field name. When type is anything other than "0",
        /// the result is the empty string.
        /// </summary>
        public string PrePrice(string type, string btypetype, string selepricetype, string buypricetype)
        {
            string feild = string.Empty;
            if (type == "0")
            {
                // btypetype is tested against the same string-table entry that the first sale tier
                // returns. A match reads selepricetype; any other value reads buypricetype.
                if (btypetype == StringResources.GetString(270864))
                {
                    switch (selepricetype)
                    {
                        case "一类价":
                            feild = StringResources.GetString(270864);
                            break;
                        case "二类价":
                            feild = StringResources.GetString(359919);
                            break;
                        case "三类价":
                            feild = StringResources.GetString(1686478);
                            break;
                        case "四类价":
                            feild = StringResources.GetString(1272604);
                            break;
                        case "五类价":
                            feild = StringResources.GetString(1686489);
                            break;
                        case "六类价":
                            feild = StringResources.GetString(1686500);
                            break;
                        default:
                            // Sale-tier values outside the six literal labels are compared against
                            // further string-table entries in this order, falling back to a shared
                            // default. The buy side has no extra entries and goes straight to that
                            // default, so buypricetype "七类价" returns the same field as an unknown
                            // sale tier.
                            if (selepricetype == StringResources.GetString(24390))
                                feild = StringResources.GetString(1686514);
                            else if (selepricetype == StringResources.GetString(24410))
                                feild = StringResources.GetString(1686525);
                            else if (selepricetype == StringResources.GetString(1686511))
                                feild = StringResources.GetString(1686536);
                            else if (selepricetype == StringResources.GetString(694710))
                                feild = StringResources.GetString(1686547);
                            else if (selepricetype == StringResources.GetString(24340))
                                feild = StringResources.GetString(1686624);
                            else if (selepricetype == StringResources.GetString(24768))
                                feild = StringResources.GetString(1686613);
                            else if (selepricetype == StringResources.GetString(694715))
                                feild = StringResources.GetString(4713607);
                            else
                                feild = StringResources.GetString(22585);
                            break;

                    }
                }
                else
                {
                    switch (buypricetype)
                    {
                        case "一类价":
                            feild = StringResources.GetString(4713541);
                            break;
                        case "二类价":
                            feild = StringResources.GetString(4713552);
                            break;
                        case "三类价":
                            feild = StringResources.GetString(4713563);
                            break;
                        case "四类价":
                            feild = StringResources.GetString(4713574);
                            break;
                        case "五类价":
                            feild = StringResources.GetString(4713585);
                            break;
                        case "六类价":
                            feild = StringResources.GetString(4713596);
                            break;
                        default:
                            feild = StringResources.GetString(22585);
                            break;
                    }
                }
            }
            return feild;
        }
    }
}
