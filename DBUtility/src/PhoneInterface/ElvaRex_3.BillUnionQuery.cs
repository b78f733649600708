/*
 * Builds one large SQL text for a combined bill query by joining twelve segments. Each segment is
 * an array of resource texts with usebtype and the stall-number fragment placed between them. The
 * joined array then serves as a format string that receives where and kwhere, and for three
 * segments a further type filter.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;
using System.Web;
using System.Security;
using System.Data;

using Model;
using DBUtility;
using DBUtility.PhoneInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SQLite;
using System.Management;
using System.Xml.Serialization;
using System.Xml.XPath;
using Ionic.Zip;
using System.Security.Cryptography;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : DBUtility.PhoneInterface.BasePhoneInterface
    {
        /// <summary>
        /// Array sizes, slot positions and text pieces all come from IntConstants and
        /// StringResources, so the layout of the SQL is set by those tables. An index outside an
        /// array's size throws IndexOutOfRangeException. A slot that is never assigned stays null
        /// and adds nothing when concatenated.
        /// </summary>
        private string Bill(string usebtype, string DbName, string where, string kwhere, string whereatype1, string whereatype2, string whereatype3, string whereatype4, string whereatype5, string whereatype6, string whereatype7)
        {
            // text and num are only shorthands for StringResources.GetString and IntConstants.Get.
            Func<int, string> text = id => StringResources.GetString(id);
            Func<int, int> num = id => IntConstants.Get(id);

            string Fstallnum = string.Empty;

            // The database type returned by GetTypes chooses the stall-number fragment placed in
            // every segment: one resource text, an empty string, or a second resource text for any
            // other type.
            string shopID = this.GetTypes(DbName);
            if (shopID == text(330787))
            {
                Fstallnum = text(5132595);
            }
            else if (shopID == text(4670390))
            {
                Fstallnum = "";
            }
            else
            {
                Fstallnum = text(5132626);
            }

            string[] strerr = new string[num(312348)];
            strerr[num(312352)] = text(5132657);
            strerr[num(312356)] = usebtype;
            strerr[num(312360)] = text(5132857);
            strerr[num(312364)] = usebtype;
            strerr[num(312368)] = text(35630);
            // usebtype and Fstallnum are spliced in before string.Format runs. Any brace in them
            // or in a resource piece is read as a format item, and a placeholder above {1} here
            // throws FormatException.
            string gvb = string.Format(string.Concat(strerr), where, kwhere);

            // Every later segment follows the same pattern: fill the array, concatenate it, format
            // it with the filters, then append it to gvb in order.
            string[] strerr1 = new string[num(312372)];
            strerr1[num(312376)] = text(5134675);
            strerr1[num(312380)] = usebtype;
            strerr1[num(312384)] = text(5134897);
            strerr1[num(312388)] = Fstallnum;
            strerr1[num(312392)] = text(5135711);
            strerr1[num(312396)] = Fstallnum;
            strerr1[num(312400)] = text(5136737);
            strerr1[num(312404)] = Fstallnum;
            strerr1[num(312408)] = text(5138103);
            strerr1[num(312412)] = Fstallnum;
            strerr1[num(312416)] = text(5139187);
            strerr1[num(312420)] = usebtype;
            strerr1[num(312424)] = text(35630);
            gvb = gvb + string.Format(string.Concat(strerr1), where, kwhere);

            string[] strerr2 = new string[num(312428)];
            strerr2[num(312432)] = text(5139615);
            strerr2[num(312436)] = usebtype;
            strerr2[num(312440)] = text(5139815);
            strerr2[num(312444)] = Fstallnum;
            strerr2[num(312448)] = text(5140673);
            strerr2[num(312452)] = Fstallnum;
            strerr2[num(312456)] = text(5142041);
            strerr2[num(312460)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr2), where, kwhere);

            string[] strerr3 = new string[num(312464)];
            strerr3[num(312468)] = text(5142507);
            strerr3[num(312472)] = usebtype;
            strerr3[num(312476)] = text(5142771);
            strerr3[num(312480)] = Fstallnum;
            strerr3[num(312484)] = text(5143905);
            strerr3[num(312488)] = Fstallnum;
            strerr3[num(312492)] = text(5145283);
            strerr3[num(312496)] = usebtype;
            // This segment gets a third argument, whereatype1, so its template may use {2}.
            gvb = gvb + string.Format(string.Concat(strerr3), where, kwhere, whereatype1);

            string[] strerr4 = new string[num(312500)];
            strerr4[num(312504)] = text(5145911);
            strerr4[num(312508)] = usebtype;
            strerr4[num(312512)] = text(5146195);
            strerr4[num(312516)] = Fstallnum;
            strerr4[num(312520)] = text(5147877);
            strerr4[num(312524)] = Fstallnum;
            strerr4[num(312528)] = text(5149837);
            strerr4[num(312532)] = Fstallnum;
            strerr4[num(312536)] = text(5151795);
            strerr4[num(312540)] = Fstallnum;
            strerr4[num(312544)] = text(5153753);
            strerr4[num(312548)] = Fstallnum;
            strerr4[num(312552)] = text(7433767);
            strerr4[num(312556)] = Fstallnum;
            strerr4[num(312560)] = text(5157671);
            strerr4[num(312564)] = usebtype;
            // The third argument here is whereatype7.
            gvb = gvb + string.Format(string.Concat(strerr4), where, kwhere, whereatype7);

            string[] strerr5 = new string[num(312568)];
            strerr5[num(312572)] = text(5158129);
            strerr5[num(312576)] = usebtype;
            strerr5[num(312580)] = text(5158307);
            strerr5[num(312584)] = Fstallnum;
            strerr5[num(312588)] = text(5159217);
            strerr5[num(312592)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr5), where, kwhere);

            string[] strerr6 = new string[num(312596)];
            strerr6[num(312600)] = text(5159751);
            strerr6[num(312604)] = usebtype;
            strerr6[num(312608)] = text(5159905);
            strerr6[num(312612)] = Fstallnum;
            strerr6[num(312616)] = text(5160797);
            strerr6[num(312620)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr6), where, kwhere);

            string[] strerr7 = new string[num(312624)];
            strerr7[num(312628)] = text(5161281);
            strerr7[num(312632)] = usebtype;
            strerr7[num(312636)] = text(7435727);
            strerr7[num(312640)] = Fstallnum;
            strerr7[num(312644)] = text(5164983);
            strerr7[num(312648)] = Fstallnum;
            strerr7[num(312652)] = text(7439263);
            strerr7[num(312656)] = Fstallnum;
            strerr7[num(312660)] = text(5168745);
            strerr7[num(312664)] = usebtype;
            // The third argument here is whereatype3. The remaining segments take only where and
            // kwhere.
            gvb = gvb + string.Format(string.Concat(strerr7), where, kwhere, whereatype3);

            string[] strerr8 = new string[num(312668)];
            strerr8[num(312672)] = text(5169243);
            strerr8[num(312676)] = usebtype;
            strerr8[num(312680)] = text(5169423);
            strerr8[num(312684)] = Fstallnum;
            strerr8[num(312688)] = text(5170369);
            strerr8[num(312692)] = Fstallnum;
            strerr8[num(312696)] = text(5171585);
            strerr8[num(312700)] = usebtype;
            strerr8[num(312704)] = text(35630);
            gvb = gvb + string.Format(string.Concat(strerr8), where, kwhere);

            string[] strerr9 = new string[num(312708)];
            strerr9[num(312712)] = text(7441109);
            strerr9[num(312716)] = usebtype;
            strerr9[num(312720)] = text(5172353);
            strerr9[num(312724)] = Fstallnum;
            strerr9[num(312728)] = text(5173229);
            strerr9[num(312732)] = Fstallnum;
            strerr9[num(312736)] = text(5174369);
            strerr9[num(312740)] = Fstallnum;
            strerr9[num(312744)] = text(5175511);
            strerr9[num(312748)] = Fstallnum;
            strerr9[num(312752)] = text(5176647);
            strerr9[num(312756)] = Fstallnum;
            strerr9[num(312760)] = text(5177789);
            strerr9[num(312764)] = Fstallnum;
            strerr9[num(312768)] = text(5178961);
            strerr9[num(312772)] = Fstallnum;
            strerr9[num(312776)] = text(5180105);
            strerr9[num(312780)] = Fstallnum;
            strerr9[num(312784)] = text(5181275);
            strerr9[num(312788)] = Fstallnum;
            strerr9[num(312792)] = text(5182451);
            strerr9[num(312796)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr9), where, kwhere);

            string[] strerr10 = new string[num(312800)];
            strerr10[num(312804)] = text(5182967);
            strerr10[num(312808)] = usebtype;
            strerr10[num(312812)] = text(5183133);
            strerr10[num(312816)] = Fstallnum;
            strerr10[num(312820)] = text(5184073);
            strerr10[num(312824)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr10), where, kwhere);

            string[] strerr11 = new string[num(312828)];
            strerr11[num(312832)] = text(5184559);
            strerr11[num(312836)] = usebtype;
            strerr11[num(312840)] = text(5184719);
            strerr11[num(312844)] = Fstallnum;
            strerr11[num(312848)] = text(5185617);
            strerr11[num(312852)] = usebtype;
            gvb = gvb + string.Format(string.Concat(strerr11), where, kwhere);
            // The result is SQL text only; this method runs no query.
            return gvb;
        }
    }
}
