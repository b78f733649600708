/*
 * Builds one long SQL text for a bill query by joining twelve resource-based fragments. Bill first
 * picks a select prefix and a period filter from the database kind that GetTypes reports for
 * DbName. It then formats each fragment with the caller's where and kwhere text and, in some
 * fragments, one extra clause, and appends the fragments in a fixed order. The finished string is
 * returned without being executed.
 */
using System;
using System.Text;
using DBUtility.PhoneInterface;
using System.Data;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// In every fragment, where fills {0} and kwhere fills {1}. SetMeeting, SetMeetingPre,
        /// SetMeetingExp and SetMeetingYuColl each fill {2} in exactly one fragment.
        /// </summary>
        private string Bill(string usebtype, string DbName, string where, string kwhere, string SetMeeting,
         string SetMeetingPreference, string SetMeetingYuColl, string SetMeetingYuPay, string SetMeetingExp, string SetMeetingPre)
        {
            string selectPrefix = string.Empty;
            // This is a three-way choice. The first resource kind gets its own prefix, the second
            // gets an empty prefix, and any other kind, null included, falls through to the third
            // prefix.
            string dbKind = this.GetTypes(DbName);
            if (dbKind == StringResources.GetString(330787))
            {
                selectPrefix = StringResources.GetString(5132595);
            }
            else if (dbKind == StringResources.GetString(4670390))
            {
                selectPrefix = "";
            }
            else
            {
                selectPrefix = StringResources.GetString(6389766);
            }

            string periodFilter = string.Empty;
            // Both argument arrays contain only nulls, so every placeholder in these templates
            // becomes an empty string and only the templates' fixed text remains.
            string firstFilter = string.Format(StringResources.GetString(6427748), new object[IntConstants.Get(290760)]);
            string secondFilter = string.Format(StringResources.GetString(6429432), new object[IntConstants.Get(290764)]);
            // GetTypes is called again with the same DbName. Matching the prefix choice above, the
            // kind selects the first filter alone, both filters joined by a resource separator, or
            // the second filter alone.
            string filterKind = this.GetTypes(DbName);
            if (filterKind == StringResources.GetString(330787))
            {
                periodFilter = firstFilter;
            }
            else if (filterKind == StringResources.GetString(4670390))
            {
                periodFilter = firstFilter + StringResources.GetString(133814) + secondFilter;
            }
            else
            {
                periodFilter = secondFilter;
            }

            // usebtype is concatenated into the template before Format runs, so it becomes part of
            // the format text. Any braces inside usebtype would therefore be read as format items.
            string result = string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6431744),
                usebtype,
                StringResources.GetString(6431940),
                selectPrefix,
                StringResources.GetString(6434438),
                usebtype,
                StringResources.GetString(35630)
            }), where, kwhere);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6434900),
                usebtype,
                StringResources.GetString(6435070),
                selectPrefix,
                StringResources.GetString(6436832),
                usebtype,
                StringResources.GetString(35630)
            }), where, kwhere);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6437314),
                usebtype,
                StringResources.GetString(6437496),
                selectPrefix,
                StringResources.GetString(6439146),
                selectPrefix,
                StringResources.GetString(6441184),
                usebtype
            }), where, kwhere);

            // This is the first fragment that takes a third argument: SetMeeting goes into {2}.
            // The fragments at 483, 505 and 537 do the same with SetMeetingPre, SetMeetingExp and
            // SetMeetingYuColl.
            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6441654),
                usebtype,
                StringResources.GetString(6441858),
                selectPrefix,
                StringResources.GetString(6443570),
                selectPrefix,
                StringResources.GetString(6445514),
                usebtype
            }), where, kwhere, SetMeeting);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6445982),
                usebtype,
                StringResources.GetString(6446164),
                selectPrefix,
                StringResources.GetString(6448216),
                selectPrefix,
                StringResources.GetString(6451642),
                usebtype
            }), where, kwhere, SetMeetingPre);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6452090),
                usebtype,
                StringResources.GetString(6452268),
                selectPrefix,
                StringResources.GetString(6453974),
                usebtype
            }), where, kwhere);

            // selectPrefix is inserted seven times between the fixed pieces of this fragment, so
            // every sub-select in it gets the same database-kind prefix.
            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6454542),
                usebtype,
                StringResources.GetString(6454714),
                selectPrefix,
                StringResources.GetString(6456406),
                selectPrefix,
                StringResources.GetString(6458256),
                selectPrefix,
                StringResources.GetString(6460142),
                selectPrefix,
                StringResources.GetString(6461994),
                selectPrefix,
                StringResources.GetString(6463926),
                selectPrefix,
                StringResources.GetString(6465830),
                selectPrefix,
                StringResources.GetString(6467724),
                usebtype
            }), where, kwhere, SetMeetingExp);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(5159751),
                usebtype,
                StringResources.GetString(6468164),
                selectPrefix,
                StringResources.GetString(6469832),
                usebtype
            }), where, kwhere);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(5161281),
                usebtype,
                StringResources.GetString(6470352),
                selectPrefix,
                StringResources.GetString(6472050),
                selectPrefix,
                StringResources.GetString(6473952),
                selectPrefix,
                StringResources.GetString(6475822),
                usebtype
            }), where, kwhere, SetMeetingYuColl);

            // The period filter chosen at the top goes into {2} here, and this is the only place
            // it is used.
            result = result + string.Format(StringResources.GetString(6476248) + usebtype + StringResources.GetString(6476456) + usebtype, where, kwhere, periodFilter);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(6477036),
                usebtype,
                StringResources.GetString(6477190),
                selectPrefix,
                StringResources.GetString(6478916),
                usebtype,
                StringResources.GetString(4324411)
            }), where, kwhere);

            result = result + string.Format(string.Concat(new string[]
            {
                StringResources.GetString(5184559),
                usebtype,
                StringResources.GetString(6479392),
                selectPrefix,
                StringResources.GetString(6481122),
                usebtype,
                StringResources.GetString(4324411)
            }), where, kwhere);

            // The assembled text is returned unexecuted, with all twelve fragments in the order
            // they were appended.
            return result;
        }
    }
}
