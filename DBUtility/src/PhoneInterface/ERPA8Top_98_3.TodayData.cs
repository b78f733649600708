/*
 * Builds one large SQL batch over a requested date range and returns a single table of its result.
 * TodayDataa first fetches seven GetLimitTable permission fragments for the login and three
 * GetMoreLikes user filters. It then appends resource pieces to a StringBuilder in a fixed order,
 * splicing in the dates, the permission fragments (some with a token replaced) and the user
 * filters. A shared fragment x, holding a date condition plus the order-user filter, closes ten
 * repeated sub-blocks. The finished text goes to the database chosen by DbName in one Query call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Startdatetime and Enddatetime are spliced into every date condition as given, so they
        /// must be in a form the database parses. A null date becomes empty text, because
        /// string.Concat skips nulls.
        /// </summary>
        public override DataTable TodayDataa(Model.JsonClass.TodayDataaRootObject UPback)
        {
            StringBuilder sqlString = new StringBuilder();
            string keyAmt = string.Empty;
            string amtVal = string.Empty;
            string keyAmtMax = string.Empty;
            string keyOrder = string.Empty;
            string keyOrderVal = string.Empty;
            string keyOrderMax = string.Empty;
            string keyOrderMaxV = string.Empty;
            string keyInvoiceVal = string.Empty;
            string keyInvoice = string.Empty;
            string keyInvoiceMax = string.Empty;
            // Each limit fragment is built as empty + result, which turns a null return into an
            // empty string. The later Replace calls on keyAmt, keyOrder, keyInvoice and
            // keyInvoiceMax rely on these never being null.
            keyAmt = keyAmt + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292367), StringResources.GetString(4445998), UPback.LoginId);
            keyOrder = keyOrder + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292183), StringResources.GetString(2125496), UPback.LoginId);
            keyInvoice = keyInvoice + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292325), StringResources.GetString(1217553), UPback.LoginId);
            keyAmtMax = keyAmtMax + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292149), StringResources.GetString(4446019), UPback.LoginId);
            keyOrderMax = keyOrderMax + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292291), StringResources.GetString(4446040), UPback.LoginId);
            keyInvoiceMax = keyInvoiceMax + this.GetLimitTable(UPback.DbName, StringResources.GetString(4292255), StringResources.GetString(4446061), UPback.LoginId);
            // keyOrderMaxV is spliced in only once, in the closing section of the batch.
            keyOrderMaxV = keyOrderMaxV + this.GetLimitTable(UPback.DbName, StringResources.GetString(4440967), StringResources.GetString(4446080), UPback.LoginId);
            // keyInvoiceVal and amtVal skip the empty + form, but they only appear inside
            // string.Concat, where a null adds nothing. keyInvoiceVal is keyed by UserCode and
            // shares its resource string with keyOrder's limit call. The other two filters are
            // keyed by UserID.
            keyInvoiceVal = this.GetMoreLikes(StringResources.GetString(2125496), UPback.UserCode);
            amtVal = this.GetMoreLikes(StringResources.GetString(4445998), UPback.UserID);
            // keyOrderVal uses the empty + form because a Replace is later called on it directly.
            keyOrderVal = keyOrderVal + this.GetMoreLikes(StringResources.GetString(4446101), UPback.UserID);

            // x is a date-range condition followed by the order-user filter. It is built once and
            // appended after each of the ten repeated sub-blocks, so a change here changes all of
            // them. As in every parts array in this method, size and slot indexes come from
            // IntConstants, and Concat joins the slots in index order.
            string[] parts = new string[IntConstants.Get(251640)];
            parts[IntConstants.Get(251644)] = StringResources.GetString(4446124);
            parts[IntConstants.Get(251648)] = UPback.Startdatetime;
            parts[IntConstants.Get(251652)] = StringResources.GetString(4446288);
            parts[IntConstants.Get(251656)] = UPback.Enddatetime;
            parts[IntConstants.Get(251660)] = StringResources.GetString(28787);
            parts[IntConstants.Get(251664)] = keyOrderVal;
            string x = string.Concat(parts);

            // The batch opens with a fixed run of resource pieces that carry no request values.
            sqlString.Append(StringResources.GetString(4446331));
            sqlString.Append(StringResources.GetString(4446991));
            sqlString.Append(StringResources.GetString(4447008));
            sqlString.Append(StringResources.GetString(4447123));
            sqlString.Append(StringResources.GetString(4447128));
            sqlString.Append(StringResources.GetString(4447143));

            // Uses the same date-range shape as x, with its own leading piece and no user filter
            // after it.
            parts = new string[IntConstants.Get(251668)];
            parts[IntConstants.Get(251672)] = StringResources.GetString(4447461);
            parts[IntConstants.Get(251676)] = UPback.Startdatetime;
            parts[IntConstants.Get(251680)] = StringResources.GetString(4446288);
            parts[IntConstants.Get(251684)] = UPback.Enddatetime;
            parts[IntConstants.Get(251688)] = StringResources.GetString(28787);
            sqlString.Append(string.Concat(parts));

            // Five sub-blocks follow, each starting with the same opening piece and sharing most
            // middle pieces. They differ in the second piece and in the piece placed just before
            // x; the first block also has its own third piece.
            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4447664));
            sqlString.Append(StringResources.GetString(4447677));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4448215) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4448270));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4448481) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4448538));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4448553) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4448610));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4448625) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4448732));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4448745) + x);

            // The first three limit fragments are spliced here with one token replaced by another.
            // The next limit group splices them unchanged, and the second half repeats this
            // replaced group.
            parts = new string[IntConstants.Get(251692)];
            parts[IntConstants.Get(251696)] = StringResources.GetString(4448798);
            parts[IntConstants.Get(251700)] = keyAmt.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251704)] = keyOrder.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251708)] = keyInvoice.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251712)] = StringResources.GetString(4448907);
            sqlString.Append(string.Concat(parts));

            // A fixed run of twenty resource pieces with no request values.
            sqlString.Append(StringResources.GetString(4449125));
            sqlString.Append(StringResources.GetString(4449164));
            sqlString.Append(StringResources.GetString(4449267));
            sqlString.Append(StringResources.GetString(4449352));
            sqlString.Append(StringResources.GetString(4449473));
            sqlString.Append(StringResources.GetString(4449570));
            sqlString.Append(StringResources.GetString(4447123));
            sqlString.Append(StringResources.GetString(4449581));
            sqlString.Append(StringResources.GetString(4449769));
            sqlString.Append(StringResources.GetString(4449945));
            sqlString.Append(StringResources.GetString(4450101));
            sqlString.Append(StringResources.GetString(4450255));
            sqlString.Append(StringResources.GetString(4450417));
            sqlString.Append(StringResources.GetString(4450599));
            sqlString.Append(StringResources.GetString(4450787));
            sqlString.Append(StringResources.GetString(4450989));
            sqlString.Append(StringResources.GetString(4451161));
            sqlString.Append(StringResources.GetString(4451335));
            sqlString.Append(StringResources.GetString(4451535));
            sqlString.Append(StringResources.GetString(4451711));

            // All six non-V limit fragments are spliced back to back and unchanged: keyAmt,
            // keyOrder and keyInvoice, then the three Max fragments.
            parts = new string[IntConstants.Get(251716)];
            parts[IntConstants.Get(251720)] = StringResources.GetString(4451764);
            parts[IntConstants.Get(251724)] = keyAmt;
            parts[IntConstants.Get(251728)] = keyOrder;
            parts[IntConstants.Get(251732)] = keyInvoice;
            parts[IntConstants.Get(251736)] = keyAmtMax;
            parts[IntConstants.Get(251740)] = keyOrderMax;
            parts[IntConstants.Get(251744)] = keyInvoiceMax;
            sqlString.Append(string.Concat(parts));

            // A user-and-date group made of keyInvoiceVal, amtVal and a date range built from its
            // own pair of pieces. This shape occurs five times; only the leading and closing
            // pieces change.
            parts = new string[IntConstants.Get(251748)];
            parts[IntConstants.Get(251752)] = StringResources.GetString(4451883);
            parts[IntConstants.Get(251756)] = keyInvoiceVal;
            parts[IntConstants.Get(251760)] = amtVal;
            parts[IntConstants.Get(251764)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251768)] = UPback.Startdatetime;
            parts[IntConstants.Get(251772)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251776)] = UPback.Enddatetime;
            parts[IntConstants.Get(251780)] = StringResources.GetString(28787);
            sqlString.Append(string.Concat(parts));

            // The second half opens with its own pieces and then repeats the five-sub-block
            // pattern, each block again closed by x. In the first, fourth and fifth blocks, the
            // slot before the shared closing piece holds a different piece from the second and
            // third.
            sqlString.Append(StringResources.GetString(4452008));
            sqlString.Append(StringResources.GetString(4452131));
            sqlString.Append(StringResources.GetString(4452180));
            sqlString.Append(StringResources.GetString(4452215));
            sqlString.Append(StringResources.GetString(4447123));
            sqlString.Append(StringResources.GetString(4452316));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4452331));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4452547) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4452600));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4452615) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4452718));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4447910));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4452731) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4452784));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4452331));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4452801) + x);

            sqlString.Append(StringResources.GetString(4447643));
            sqlString.Append(StringResources.GetString(4452854));
            sqlString.Append(StringResources.GetString(4448283));
            sqlString.Append(StringResources.GetString(4447897));
            sqlString.Append(StringResources.GetString(4452869));
            sqlString.Append(StringResources.GetString(4448134));
            sqlString.Append(StringResources.GetString(4453109) + x);

            // Repeats the replaced-token group of the first half with a different closing piece.
            parts = new string[IntConstants.Get(251784)];
            parts[IntConstants.Get(251788)] = StringResources.GetString(4448798);
            parts[IntConstants.Get(251792)] = keyAmt.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251796)] = keyOrder.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251800)] = keyInvoice.Replace(StringResources.GetString(4448891), StringResources.GetString(4448898));
            parts[IntConstants.Get(251804)] = StringResources.GetString(4453164);
            sqlString.Append(string.Concat(parts));

            // This separator piece is appended before each of the next three limit groups but not
            // before the fourth.
            sqlString.Append(StringResources.GetString(4453396));

            // Limit groups in this half replace a different token in keyInvoiceMax from the one
            // replaced in the first three fragments. Only this first group includes keyOrder; the
            // three after it leave it out.
            parts = new string[IntConstants.Get(251808)];
            parts[IntConstants.Get(251812)] = StringResources.GetString(4453423);
            parts[IntConstants.Get(251816)] = keyAmt;
            parts[IntConstants.Get(251820)] = keyOrder;
            parts[IntConstants.Get(251824)] = keyAmtMax;
            parts[IntConstants.Get(251828)] = keyOrderMax;
            parts[IntConstants.Get(251832)] = keyInvoice;
            parts[IntConstants.Get(251836)] = keyInvoiceMax.Replace(StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251840)] = StringResources.GetString(4453771);
            sqlString.Append(string.Concat(parts));

            parts = new string[IntConstants.Get(251844)];
            parts[IntConstants.Get(251848)] = StringResources.GetString(4453796);
            parts[IntConstants.Get(251852)] = keyInvoiceVal;
            parts[IntConstants.Get(251856)] = amtVal;
            parts[IntConstants.Get(251860)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251864)] = UPback.Startdatetime;
            parts[IntConstants.Get(251868)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251872)] = UPback.Enddatetime;
            parts[IntConstants.Get(251876)] = StringResources.GetString(4453875);
            sqlString.Append(string.Concat(parts));

            sqlString.Append(StringResources.GetString(4453396));

            // Same set as the previous group but without keyOrder. The next two limit groups
            // repeat this exact set, differing only in their leading and closing pieces.
            parts = new string[IntConstants.Get(251880)];
            parts[IntConstants.Get(251884)] = StringResources.GetString(4453908);
            parts[IntConstants.Get(251888)] = keyAmt;
            parts[IntConstants.Get(251892)] = keyAmtMax;
            parts[IntConstants.Get(251896)] = keyOrderMax;
            parts[IntConstants.Get(251900)] = keyInvoice;
            parts[IntConstants.Get(251904)] = keyInvoiceMax.Replace(StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251908)] = StringResources.GetString(4453771);
            sqlString.Append(string.Concat(parts));

            parts = new string[IntConstants.Get(251912)];
            parts[IntConstants.Get(251916)] = StringResources.GetString(4454238);
            parts[IntConstants.Get(251920)] = keyInvoiceVal;
            parts[IntConstants.Get(251924)] = amtVal;
            parts[IntConstants.Get(251928)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(251932)] = UPback.Startdatetime;
            parts[IntConstants.Get(251936)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(251940)] = UPback.Enddatetime;
            parts[IntConstants.Get(251944)] = StringResources.GetString(4454317);
            sqlString.Append(string.Concat(parts));

            sqlString.Append(StringResources.GetString(4453396));

            parts = new string[IntConstants.Get(251948)];
            parts[IntConstants.Get(251952)] = StringResources.GetString(4454350);
            parts[IntConstants.Get(251956)] = keyAmt;
            parts[IntConstants.Get(251960)] = keyAmtMax;
            parts[IntConstants.Get(251964)] = keyOrderMax;
            parts[IntConstants.Get(251968)] = keyInvoice;
            parts[IntConstants.Get(251972)] = keyInvoiceMax.Replace(StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(251976)] = StringResources.GetString(4454672);
            sqlString.Append(string.Concat(parts));

            parts = new string[IntConstants.Get(251980)];
            parts[IntConstants.Get(251984)] = StringResources.GetString(4454731);
            parts[IntConstants.Get(251988)] = keyInvoiceVal;
            parts[IntConstants.Get(251992)] = amtVal;
            parts[IntConstants.Get(251996)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(252000)] = UPback.Startdatetime;
            parts[IntConstants.Get(252004)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(252008)] = UPback.Enddatetime;
            parts[IntConstants.Get(252012)] = StringResources.GetString(4454808);
            sqlString.Append(string.Concat(parts));

            parts = new string[IntConstants.Get(252016)];
            parts[IntConstants.Get(252020)] = StringResources.GetString(4454831);
            parts[IntConstants.Get(252024)] = keyAmt;
            parts[IntConstants.Get(252028)] = keyAmtMax;
            parts[IntConstants.Get(252032)] = keyOrderMax;
            parts[IntConstants.Get(252036)] = keyInvoice;
            parts[IntConstants.Get(252040)] = keyInvoiceMax.Replace(StringResources.GetString(4453757), StringResources.GetString(4453762));
            parts[IntConstants.Get(252044)] = StringResources.GetString(4455175);
            sqlString.Append(string.Concat(parts));

            parts = new string[IntConstants.Get(252048)];
            parts[IntConstants.Get(252052)] = StringResources.GetString(4455230);
            parts[IntConstants.Get(252056)] = keyInvoiceVal;
            parts[IntConstants.Get(252060)] = amtVal;
            parts[IntConstants.Get(252064)] = StringResources.GetString(4451926);
            parts[IntConstants.Get(252068)] = UPback.Startdatetime;
            parts[IntConstants.Get(252072)] = StringResources.GetString(4451967);
            parts[IntConstants.Get(252076)] = UPback.Enddatetime;
            parts[IntConstants.Get(252080)] = StringResources.GetString(4455305);
            sqlString.Append(string.Concat(parts));

            // The closing section splices keyAmt with its token replaced by a third alternative,
            // followed by keyOrderMaxV.
            sqlString.Append(StringResources.GetString(4455328));
            sqlString.Append(StringResources.GetString(4455470));
            sqlString.Append(StringResources.GetString(4455595) + keyAmt.Replace(StringResources.GetString(4448891), StringResources.GetString(64613)) + keyOrderMaxV + StringResources.GetString(4455688));

            // The final date range carries keyOrderVal with the token that the keyInvoiceMax
            // substitutions insert replaced by the same text used for keyAmt just above.
            parts = new string[IntConstants.Get(252084)];
            parts[IntConstants.Get(252088)] = StringResources.GetString(4455747);
            parts[IntConstants.Get(252092)] = keyOrderVal.Replace(StringResources.GetString(4453762), StringResources.GetString(64613));
            parts[IntConstants.Get(252096)] = StringResources.GetString(4455885);
            parts[IntConstants.Get(252100)] = UPback.Startdatetime;
            parts[IntConstants.Get(252104)] = StringResources.GetString(4455930);
            parts[IntConstants.Get(252108)] = UPback.Enddatetime;
            parts[IntConstants.Get(252112)] = StringResources.GetString(4455975);
            sqlString.Append(string.Concat(parts));

            // The whole batch runs in one Query call. Only the DataSet table at the IntConstants
            // index is returned, and any other tables are discarded.
            return DtHelper.GetWebSQLHelper(UPback.DbName).Query(Convert.ToString(sqlString)).Tables[IntConstants.Get(252116)];
        }
    }
}
