/*
 * Builds one long SQL query from string-table fragments and request values, runs it against the
 * request's database and returns one table of the result. Seven permission clauses come from
 * GetLimitTable and a field segment comes from GetMoreLikes. They are keyed by the request's
 * database name, login ID or user code, and all of them are gathered before any text is appended.
 * The start and end date strings are written straight into the text, both inside a shared
 * condition that many blocks reuse and again in blocks of their own. Fragment order in the
 * StringBuilder is the query's order, so each block depends on the ones appended before it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// Each parts array below takes its length and slot indices from IntConstants. A slot left
        /// unassigned stays null, and string.Concat then adds nothing for it. An index outside the
        /// array's length throws IndexOutOfRangeException.
        /// </summary>
        public override DataTable TodayDataa(TodayDataaRootObject UPback)
        {
            // Holds the whole query text. The database is queried only once, at the end, with
            // everything appended here.
            StringBuilder stbSQL = new StringBuilder();

            // categoryFields, extraFields and extraCondition are each inserted at several places
            // below, so a change to one of them alters every block that carries it.
            string categoryFields = string.Empty;
            string extraFields = string.Empty;
            string extraCondition = string.Empty;
            // Each filter starts as an empty string and then receives one GetLimitTable result. C#
            // concatenation turns null into an empty string, so a null result still leaves a
            // non-null filter that the later Replace calls can work on.
            string filter1 = string.Empty;
            string filter2 = string.Empty;
            string filter3 = string.Empty;
            string filter4 = string.Empty;
            string filter5 = string.Empty;
            string filter6 = string.Empty;
            string filter7 = string.Empty;

            //过滤条件
            filter1 = filter1 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292367), Holders.StringResources.GetString(4445998), UPback.LoginId);
            filter2 = filter2 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292183), Holders.StringResources.GetString(2125496), UPback.LoginId);
            filter3 = filter3 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(1217553), UPback.LoginId);
            filter4 = filter4 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4446019), UPback.LoginId);
            filter5 = filter5 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(4446040), UPback.LoginId);
            filter6 = filter6 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4446061), UPback.LoginId);
            // All seven calls share the database name and login ID and differ only in the two
            // fragments passed. filter7 is used in one block near the end; the other six are used
            // in several.
            filter7 = filter7 + this.GetLimitTable(UPback.DbName, Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4446080), UPback.LoginId);

            // Built from the user code rather than the login ID. It is inserted into the five
            // blocks that pair it with extraFields and the request's date range.
            categoryFields = this.GetMoreLikes(Holders.StringResources.GetString(2125496), UPback.UserCode);

            //公共条件
            string[] parts = new string[Holders.IntConstants.Get(303616)];
            // commonCondition is concatenated once here from the start date, the end date and
            // extraCondition, placed between fixed fragments. It is then added to the end of ten
            // separate blocks, so those blocks all carry the same date range, using the values
            // read at this point.
            parts[Holders.IntConstants.Get(303620)] = Holders.StringResources.GetString(4446124);
            parts[Holders.IntConstants.Get(303624)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303628)] = Holders.StringResources.GetString(4446288);
            parts[Holders.IntConstants.Get(303632)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303636)] = Holders.StringResources.GetString(28787);
            parts[Holders.IntConstants.Get(303640)] = extraCondition;
            // string.Concat treats null array entries as empty. A null Startdatetime or
            // Enddatetime therefore produces the surrounding fragments with nothing between them,
            // rather than an exception.
            string commonCondition = string.Concat(parts);

            // The appends run strictly in order, and the fragments only form the intended
            // statement as a sequence. Inserting, removing or reordering any Append changes the
            // text the database receives.
            stbSQL.Append(Holders.StringResources.GetString(4446331));
            stbSQL.Append(Holders.StringResources.GetString(4446991));
            stbSQL.Append(Holders.StringResources.GetString(4447008));
            stbSQL.Append(Holders.StringResources.GetString(4447123));
            stbSQL.Append(Holders.StringResources.GetString(4447128));
            stbSQL.Append(Holders.StringResources.GetString(4447143));

            // Same date-range shape as commonCondition but without extraCondition, written into
            // the query directly once.
            parts = new string[Holders.IntConstants.Get(303644)];
            parts[Holders.IntConstants.Get(303648)] = Holders.StringResources.GetString(4447461);
            parts[Holders.IntConstants.Get(303652)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303656)] = Holders.StringResources.GetString(4446288);
            parts[Holders.IntConstants.Get(303660)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303664)] = Holders.StringResources.GetString(28787);
            stbSQL.Append(string.Concat(parts));

            // Starts a run of five blocks with the same seven-append shape: an opening fragment, a
            // per-block fragment, shared fragments, and a per-block closing fragment followed by
            // commonCondition. This first block also differs in its third fragment.
            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4447664));
            stbSQL.Append(Holders.StringResources.GetString(4447677));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            // The closing fragment is joined to commonCondition with + before Append, so the
            // condition follows that fragment with nothing in between.
            stbSQL.Append(Holders.StringResources.GetString(4448215) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4448270));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4448481) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4448538));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4448553) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4448610));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4448625) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4448732));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4448745) + commonCondition);

            // filter1, filter2 and filter3 are written here in that order, each with one substring
            // replaced by another, between an opening and a closing fragment. The same three
            // replaced filters appear again later with a different closing fragment, so the
            // substitution must stay identical in both places.
            parts = new string[Holders.IntConstants.Get(303668)];
            parts[Holders.IntConstants.Get(303672)] = Holders.StringResources.GetString(4448798);
            parts[Holders.IntConstants.Get(303676)] = filter1.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303680)] = filter2.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303684)] = filter3.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303688)] = Holders.StringResources.GetString(4448907);
            stbSQL.Append(string.Concat(parts));

            // A long fixed run of fragments with no request values; only the order of these
            // appends matters.
            stbSQL.Append(Holders.StringResources.GetString(4449125));
            stbSQL.Append(Holders.StringResources.GetString(4449164));
            stbSQL.Append(Holders.StringResources.GetString(4449267));
            stbSQL.Append(Holders.StringResources.GetString(4449352));
            stbSQL.Append(Holders.StringResources.GetString(4449473));
            stbSQL.Append(Holders.StringResources.GetString(4449570));
            stbSQL.Append(Holders.StringResources.GetString(4447123));
            stbSQL.Append(Holders.StringResources.GetString(4449581));
            stbSQL.Append(Holders.StringResources.GetString(4449769));
            stbSQL.Append(Holders.StringResources.GetString(4449945));
            stbSQL.Append(Holders.StringResources.GetString(4450101));
            stbSQL.Append(Holders.StringResources.GetString(4450255));
            stbSQL.Append(Holders.StringResources.GetString(4450417));
            stbSQL.Append(Holders.StringResources.GetString(4450599));
            stbSQL.Append(Holders.StringResources.GetString(4450787));
            stbSQL.Append(Holders.StringResources.GetString(4450989));
            stbSQL.Append(Holders.StringResources.GetString(4451161));
            stbSQL.Append(Holders.StringResources.GetString(4451335));
            stbSQL.Append(Holders.StringResources.GetString(4451535));
            stbSQL.Append(Holders.StringResources.GetString(4451711));

            // Filters one to six are joined back to back with nothing between them beyond what
            // each GetLimitTable result itself contains. filter7 is left out of this block.
            parts = new string[Holders.IntConstants.Get(303692)];
            parts[Holders.IntConstants.Get(303696)] = Holders.StringResources.GetString(4451764);
            parts[Holders.IntConstants.Get(303700)] = filter1;
            parts[Holders.IntConstants.Get(303704)] = filter2;
            parts[Holders.IntConstants.Get(303708)] = filter3;
            parts[Holders.IntConstants.Get(303712)] = filter4;
            parts[Holders.IntConstants.Get(303716)] = filter5;
            parts[Holders.IntConstants.Get(303720)] = filter6;
            stbSQL.Append(string.Concat(parts));

            // This block shape is used five times: an opening fragment, categoryFields,
            // extraFields, then the start and end dates each placed between fixed fragments, and a
            // closing fragment that varies per block.
            parts = new string[Holders.IntConstants.Get(303724)];
            parts[Holders.IntConstants.Get(303728)] = Holders.StringResources.GetString(4451883);
            parts[Holders.IntConstants.Get(303732)] = categoryFields;
            parts[Holders.IntConstants.Get(303736)] = extraFields;
            parts[Holders.IntConstants.Get(303740)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303744)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303748)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303752)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303756)] = Holders.StringResources.GetString(28787);
            stbSQL.Append(string.Concat(parts));

            // The lead-in here is longer than in the first run; then five condition blocks follow.
            // Unlike the first run, the fifth fragment is not the same in every block, so check it
            // per block when editing.
            stbSQL.Append(Holders.StringResources.GetString(4452008));
            stbSQL.Append(Holders.StringResources.GetString(4452131));
            stbSQL.Append(Holders.StringResources.GetString(4452180));
            stbSQL.Append(Holders.StringResources.GetString(4452215));
            stbSQL.Append(Holders.StringResources.GetString(4447123));
            stbSQL.Append(Holders.StringResources.GetString(4452316));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4452331));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4452547) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4452600));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4452615) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4452718));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4447910));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4452731) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4452784));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4452331));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4452801) + commonCondition);

            stbSQL.Append(Holders.StringResources.GetString(4447643));
            stbSQL.Append(Holders.StringResources.GetString(4452854));
            stbSQL.Append(Holders.StringResources.GetString(4448283));
            stbSQL.Append(Holders.StringResources.GetString(4447897));
            stbSQL.Append(Holders.StringResources.GetString(4452869));
            stbSQL.Append(Holders.StringResources.GetString(4448134));
            stbSQL.Append(Holders.StringResources.GetString(4453109) + commonCondition);

            // Same replaced filter1 to filter3 sequence as earlier, ending in a different closing
            // fragment.
            parts = new string[Holders.IntConstants.Get(303760)];
            parts[Holders.IntConstants.Get(303764)] = Holders.StringResources.GetString(4448798);
            parts[Holders.IntConstants.Get(303768)] = filter1.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303772)] = filter2.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303776)] = filter3.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(4448898));
            parts[Holders.IntConstants.Get(303780)] = Holders.StringResources.GetString(4453164);
            stbSQL.Append(string.Concat(parts));

            // This same fragment precedes three of the four filter blocks that follow.
            stbSQL.Append(Holders.StringResources.GetString(4453396));

            // Filter order here is 1, 2, 4, 5, 3, 6. The next three filter blocks drop filter2 and
            // use 1, 4, 5, 3, 6. filter6 alone gets its own substitution, distinct from the one
            // applied to filters one to three.
            parts = new string[Holders.IntConstants.Get(303784)];
            parts[Holders.IntConstants.Get(303788)] = Holders.StringResources.GetString(4453423);
            parts[Holders.IntConstants.Get(303792)] = filter1;
            parts[Holders.IntConstants.Get(303796)] = filter2;
            parts[Holders.IntConstants.Get(303800)] = filter4;
            parts[Holders.IntConstants.Get(303804)] = filter5;
            parts[Holders.IntConstants.Get(303808)] = filter3;
            parts[Holders.IntConstants.Get(303812)] = filter6.Replace(Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(303816)] = Holders.StringResources.GetString(4453771);
            stbSQL.Append(string.Concat(parts));

            // Same date block shape as before; only the opening and closing fragments change. The
            // start and end dates are read from the request again rather than taken from
            // commonCondition.
            parts = new string[Holders.IntConstants.Get(303820)];
            parts[Holders.IntConstants.Get(303824)] = Holders.StringResources.GetString(4453796);
            parts[Holders.IntConstants.Get(303828)] = categoryFields;
            parts[Holders.IntConstants.Get(303832)] = extraFields;
            parts[Holders.IntConstants.Get(303836)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303840)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303844)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303848)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303852)] = Holders.StringResources.GetString(4453875);
            stbSQL.Append(string.Concat(parts));

            stbSQL.Append(Holders.StringResources.GetString(4453396));

            parts = new string[Holders.IntConstants.Get(303856)];
            parts[Holders.IntConstants.Get(303860)] = Holders.StringResources.GetString(4453908);
            parts[Holders.IntConstants.Get(303864)] = filter1;
            parts[Holders.IntConstants.Get(303868)] = filter4;
            parts[Holders.IntConstants.Get(303872)] = filter5;
            parts[Holders.IntConstants.Get(303876)] = filter3;
            parts[Holders.IntConstants.Get(303880)] = filter6.Replace(Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(303884)] = Holders.StringResources.GetString(4453771);
            stbSQL.Append(string.Concat(parts));

            parts = new string[Holders.IntConstants.Get(303888)];
            parts[Holders.IntConstants.Get(303892)] = Holders.StringResources.GetString(4454238);
            parts[Holders.IntConstants.Get(303896)] = categoryFields;
            parts[Holders.IntConstants.Get(303900)] = extraFields;
            parts[Holders.IntConstants.Get(303904)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303908)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303912)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303916)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303920)] = Holders.StringResources.GetString(4454317);
            stbSQL.Append(string.Concat(parts));

            stbSQL.Append(Holders.StringResources.GetString(4453396));

            parts = new string[Holders.IntConstants.Get(303924)];
            parts[Holders.IntConstants.Get(303928)] = Holders.StringResources.GetString(4454350);
            parts[Holders.IntConstants.Get(303932)] = filter1;
            parts[Holders.IntConstants.Get(303936)] = filter4;
            parts[Holders.IntConstants.Get(303940)] = filter5;
            parts[Holders.IntConstants.Get(303944)] = filter3;
            parts[Holders.IntConstants.Get(303948)] = filter6.Replace(Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            // The closing fragment of each filter block differs, so the three blocks of this shape
            // are not interchangeable.
            parts[Holders.IntConstants.Get(303952)] = Holders.StringResources.GetString(4454672);
            stbSQL.Append(string.Concat(parts));

            parts = new string[Holders.IntConstants.Get(303956)];
            parts[Holders.IntConstants.Get(303960)] = Holders.StringResources.GetString(4454731);
            parts[Holders.IntConstants.Get(303964)] = categoryFields;
            parts[Holders.IntConstants.Get(303968)] = extraFields;
            parts[Holders.IntConstants.Get(303972)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(303976)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(303980)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(303984)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(303988)] = Holders.StringResources.GetString(4454808);
            stbSQL.Append(string.Concat(parts));

            parts = new string[Holders.IntConstants.Get(303992)];
            parts[Holders.IntConstants.Get(303996)] = Holders.StringResources.GetString(4454831);
            parts[Holders.IntConstants.Get(304000)] = filter1;
            parts[Holders.IntConstants.Get(304004)] = filter4;
            parts[Holders.IntConstants.Get(304008)] = filter5;
            parts[Holders.IntConstants.Get(304012)] = filter3;
            parts[Holders.IntConstants.Get(304016)] = filter6.Replace(Holders.StringResources.GetString(4453757), Holders.StringResources.GetString(4453762));
            parts[Holders.IntConstants.Get(304020)] = Holders.StringResources.GetString(4455175);
            stbSQL.Append(string.Concat(parts));

            parts = new string[Holders.IntConstants.Get(304024)];
            parts[Holders.IntConstants.Get(304028)] = Holders.StringResources.GetString(4455230);
            parts[Holders.IntConstants.Get(304032)] = categoryFields;
            parts[Holders.IntConstants.Get(304036)] = extraFields;
            parts[Holders.IntConstants.Get(304040)] = Holders.StringResources.GetString(4451926);
            parts[Holders.IntConstants.Get(304044)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(304048)] = Holders.StringResources.GetString(4451967);
            parts[Holders.IntConstants.Get(304052)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(304056)] = Holders.StringResources.GetString(4455305);
            stbSQL.Append(string.Concat(parts));

            stbSQL.Append(Holders.StringResources.GetString(4455328));
            stbSQL.Append(Holders.StringResources.GetString(4455470));
            // filter1 is rewritten here with a different replacement string than in the earlier
            // blocks, and filter7 appears for its only time; both are enclosed by fixed fragments.
            stbSQL.Append(Holders.StringResources.GetString(4455595) + filter1.Replace(Holders.StringResources.GetString(4448891), Holders.StringResources.GetString(64613)) + filter7 + Holders.StringResources.GetString(4455688));

            // Closes the query with extraCondition and one more copy of the date range.
            parts = new string[Holders.IntConstants.Get(304060)];
            parts[Holders.IntConstants.Get(304064)] = Holders.StringResources.GetString(4455747);
            parts[Holders.IntConstants.Get(304068)] = extraCondition;
            parts[Holders.IntConstants.Get(304072)] = Holders.StringResources.GetString(4455885);
            parts[Holders.IntConstants.Get(304076)] = UPback.Startdatetime;
            parts[Holders.IntConstants.Get(304080)] = Holders.StringResources.GetString(4455930);
            parts[Holders.IntConstants.Get(304084)] = UPback.Enddatetime;
            parts[Holders.IntConstants.Get(304088)] = Holders.StringResources.GetString(4455975);
            stbSQL.Append(string.Concat(parts));

            // The helper is chosen by database name, and Select2 runs the full text as one
            // command. From the returned DataSet, only the table at the IntConstants index is
            // returned, so any other result tables are dropped.
            object helper = Holders.DtHelper.GetWebSQLHelper(UPback.DbName);
            return Holders.HelperDataSetQuery.Select2(helper, Convert.ToString(stbSQL)).Tables[Holders.IntConstants.Get(304092)];
        }

    }
}
