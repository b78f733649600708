/*
 * Builds a command string from an encrypted, JSON-serialized request and a run of literal HTML and
 * script fragments. It hands that string and the helper for the model's database to
 * QueryTableFiller.Fill and returns the filled table. The model reaches the command only through
 * sqlLX, which is encrypted with a key from Kind and then serves as the key for three further
 * encryptions.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;
using System.Linq;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Newtonsoft.Json.Converters;
using Model.JsonClass;
using System.Data.SQLite;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetSaleTotalReport(GetStockARTotalReport m)
        {
            string sqlLX = string.Empty;
            // Five values go into slots chosen by IntConstants: the literal "assets", the model as
            // JSON, two fixed names and the end date. The array is then serialized again, so the
            // model JSON ends up nested as an escaped string.
            string[] str3 = new string[IntConstants.Get(305880)];
            str3[IntConstants.Get(305884)] = "assets";
            str3[IntConstants.Get(305888)] = Newtonsoft.Json.JsonConvert.SerializeObject(m);
            str3[IntConstants.Get(305892)] = "ART_GrantStockRP";
            str3[IntConstants.Get(305896)] = m.EndDate;
            str3[IntConstants.Get(305900)] = "GetStockARTotalReport";
            sqlLX = Newtonsoft.Json.JsonConvert.SerializeObject(str3);
            // The key, the second argument, comes from Kind with this instance, "CWBaoB" and the
            // form code.
            sqlLX = DESEncrypt.EncryptString(sqlLX, Kind(this, "CWBaoB", m.formCode));
            DataTable dt = new DataTable();
            StringBuilder strTmp = new StringBuilder();
            // Fragments are appended in a fixed order with no formatting step, so each {0} stays
            // in the text literally.
            strTmp.Append("<tr>");
            strTmp.Append("<tr class='reverseColor'>");
            strTmp.Append("</tr>");
            strTmp.Append("<td align='right'>{0}</td>");
            strTmp.Append("<td align='center'>{0}</td>");
            strTmp.Append("cmd='/CWBaoB.aspx/CWEven'");
            strTmp.Append("cus=$(this).find('td')[0].innerHTML");
            strTmp.Append("id='CWBaoB_Main_Form:CWBaoB_BodyGrid:0:Btn_Open'");
            strTmp.Append("fzt=$('#CWBaoB_Main_Form\\\\:CWBaoB_Main_ToolBar .toolbarItem')[9].innerHTML");
            strTmp.Append("fzw=$('#CWBaoB_Main_Form\\\\:CWBaoB_Main_ToolBar .toolbarItem')[10].innerHTML");
            strTmp.Append("fzz=$('#CWBaoB_Main_Form\\\\:CWBaoB_Main_ToolBar .toolbarItem')[11].innerHTML");
            strTmp.Append("\\x3cbr/\\x3e<a href=\"{0}");
            strTmp.Append("\" onclick=\"$c('CWBaoB_Main_Form','CWBaoB2_Main_Form','_su','maxWork=1&single=1&title=';cus;'-'+fzt+'-'+fzw+'',undefined,event,'Btn_Open90','CWBaoB_BodyGrid',$(this).closest('tr'),false); closeCWBaoB()\\x3eWork</a>\\x3cbr/\\x3e<a href=\"");
            strTmp.Append("/CWBaoB.aspx?_function=open&fYear='+fzz+'&fPeriod='+fzw+'&customerName='+cus+'");
            // Here and in the two later calls, the encrypted sqlLX is the key, and the fragment
            // given is what gets encrypted into the output.
            strTmp.Append(DESEncrypt.EncryptString("<tr>", sqlLX));
            strTmp.Append("\" onclick=\"$c('CWBaoB_Main_Form','CWBaoB3_Main_Form','_su','headID='+$('#CWBaoB_BodyGrid tr.gridRowHover td:eq(0)').text()+'&maxWork=1&single=1&title=';cus;'-'+fzt+'-'+fzw+'',undefined,event,'Btn_Open90','CWBaoB_BodyGrid',$(this).closest('tr'),false); closeCWBaoB()\\x3eWork\\x3c/a>");
            strTmp.Append("\\x3cbr/\\x3e<a href=\"{0}");
            strTmp.Append("/CWBaoB.aspx/CWEven'\" onclick=\"$c('CWBaoB_Main_Form','CWBaoB3_Main_Form','_su','headID='+$('#CWBaoB_BodyGrid tr.gridRowHover td:eq(0)').text()+'&multi=1&maxWork=1&single=1&title=';cus;'-'+fzt+'-'+fzw+'',undefined,event,'Btn_Open5','CWBaoB_BodyGrid',$(this).closest('tr'),false); closeCWBaoB()>Work</a>\\x3cbr/>\\x3cbr/>");
            strTmp.Append("<a>");
            strTmp.Append("</a>");
            strTmp.Append(DESEncrypt.EncryptString("\\x3cbr/\\x3e<a href=\"{0}", sqlLX));
            strTmp.Append("\" onclick=\"$c('CWBaoB_Main_Form','CWBaoB2_Main_Form','_su','maxWork=1&single=1&title=';cus;'-'+fzt+'-'+fzw+'',undefined,event,'Btn_Open90','CWBaoB_BodyGrid',$(this).closest('tr'),false); closeCWBaoB()\\x3eWork</a>\\x3cbr/\\x3e<a href=\"");
            strTmp.Append("<a>");
            strTmp.Append("<tr>");
            strTmp.Append(DESEncrypt.EncryptString("\\x3cbr/\\x3e<a href=\"{0}", sqlLX));
            strTmp.Append("/CWBaoB.aspx/CWEven'\" onclick=\"$c('CWBaoB_Main_Form','CWBaoB3_Main_Form','_su','headID='+$('#CWBaoB_BodyGrid tr.gridRowHover td:eq(0)').text()+'&multi=1&maxWork=1&single=1&title=';cus;'-'+fzt+'-'+fzw+'',undefined,event,'Btn_Open5','CWBaoB_BodyGrid',$(this).closest('tr'),false); closeCWBaoB()>Work</a>\\x3cbr/>\\x3cbr/>");
            // Convert.ToString on the builder gives its full concatenated text, which is passed as
            // the command with dt for QueryTableFiller.Fill to fill and return.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(m.DbName), Convert.ToString(strTmp), dt);
        }
    }
}
