using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// BTrade系统V4.0数据处理类
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// Copies rows of the matching type and period into belrator_upimage, tagging each with
        /// bTypeid as FCtypeid, then reads the table back as groups: one group per row whose deltag
        /// is "0", holding every row with the same btid.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType,
        string pagetype, string DbName)
        {
            string patString = "";
            // Only dateType "3" compares whole years. Any other value, null included, compares by
            // day.
            if (dateType == "3") { patString = "YEAR(AboutTime-S0.Activetime+1)>=YEAR(getdate())-YEAR(S0.Activetime)"; }
            else patString = "S0.AboutTime>=getdate()-S0.Activetime+1";
            string[] paraStrings = new string[5];
            paraStrings[0] = "SELECT * FROM QPtvproyver S0 WHERE ";
            paraStrings[1] = patString;
            paraStrings[2] = " AND S0.detayname LIKE '%";
            // Single quotes are doubled so the value stays inside the LIKE literal. % and _ in
            // bTypeid still act as LIKE wildcards.
            paraStrings[3] = SqlText(bTypeid);
            paraStrings[4] = "%' ORDER BY S0.detacode";

            string paraString = string.Concat(paraStrings);

            string connString = SqlHelper.GetSqlString(new DBbase().getConnstr(), DbName);
            DataTable dataTable = SqlHelper.Query(connString, paraString).Tables[0];

            StringBuilder strSql = new StringBuilder();
            string strGetData = "";
            string nList = "SELECT detavalues FROM  regedittb WHERE detavalues in(select detayname from proyver where proyver.basto=0) and detayname='AppModula'";
            strGetData = SqlHelper.GetString(connString, nList, 0);

            if (strGetData == "0")
            {
                strSql = new StringBuilder();
                // max over an empty table is NULL, so isnull returns the fallback. Style 120 cut
                // to 16 characters gives "yyyy-mm-dd hh:mi".
                strSql.Append("SELECT isnull(substring(convert(varchar(50),max(upimgcreatetime),121) ,9,10)+'#'+substring(convert(varchar(50) ,max(upimgcreatetime),120) ,1,16),'')  AS imgtime  FROM  belrator_upimage");
                GetScalarTwo(connString, strSql.ToString());
            }

            strSql = new StringBuilder();
            strSql.Append("select detavalues FROM regedittb WHERE detavalues in( select detayname from proyver where digitalcode='8888'  and proyver.basto=0)");
            GetScalarTwo(connString, strSql.ToString());

            strSql = new StringBuilder();
            // All inserts go out as one batch, and only when rows were found, so an empty period
            // sends no command.
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    strSql.Append(" insert into belrator_upimage(ID,detacode,btid,deltag,imgsrc,upimgcontent,linkurl,outurl,detaname,FCtypeid) ");
                    DataRow row = dataTable.Rows[i];
                    string[] values = new string[21];
                    // Every value, ID included, is written as a quoted literal and left to the
                    // column type to convert.
                    values[0] = "select '";
                    values[1] = SqlText(row["ID"].ToString());
                    values[2] = "','";
                    values[3] = SqlText(row["detacode"].ToString());
                    values[4] = "','";
                    values[5] = SqlText(row["btid"].ToString());
                    values[6] = "','";
                    values[7] = SqlText(row["deltag"].ToString());
                    values[8] = "','";
                    values[9] = SqlText(row["imgsrc"].ToString());
                    values[10] = "','";
                    values[11] = SqlText(row["upimgcontent"].ToString());
                    values[12] = "','";
                    values[13] = SqlText(row["linkurl"].ToString());
                    values[14] = "','";
                    values[15] = SqlText(row["outurl"].ToString());
                    values[16] = "','";
                    values[17] = SqlText(row["detaname"].ToString());
                    values[18] = "','";
                    values[19] = SqlText(bTypeid);
                    values[20] = string.Concat("' where not exists(select 1 from belrator_upimage where ID='", values[1], "' and FCtypeid='", values[19], "')");
                    strSql.Append(string.Concat(values));
                }
                SqlHelper.ExecuteSql(connString, strSql.ToString());
            }

            strSql = new StringBuilder();
            strSql.Append("SELECT isnull(substring(convert(varchar(50),max(upimgcreatetime),121) ,9,10)+'#'+substring(convert(varchar(50) ,max(upimgcreatetime),120) ,1,16),'订单上传图片区')  AS imgtime  FROM  belrator_upimage");
            SqlHelper.ExecuteSql(connString, strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append("select * from belrator_upimage order by btid,ID");
            // Ordering by btid then ID makes the groups come out in btid order.
            DataTable dataTable1 = SqlHelper.Query(connString, strSql.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> ImageLists = new List<Model.Belrator_UpimageModel>();
            if (dataTable1 != null && dataTable1.Rows.Count > 0)
            {
                Model.Belrator_UpimageModel detail = null;
                for (int i = 0; i < dataTable1.Rows.Count; i++)
                {
                    // Only deltag "0" rows open a group. Other rows appear only as pictures of the
                    // group sharing their btid. Two deltag "0" rows with one btid give two groups
                    // with the same pictures.
                    if (string.Equals(dataTable1.Rows[i]["deltag"].ToString(), "0"))
                    {
                        detail = new Model.Belrator_UpimageModel();
                        detail.imgtime = dataTable1.Rows[i]["upimgcreatetime"].ToString();
                        detail.title = string.Concat(dataTable1.Rows[i]["detaname"].ToString(), "--", dataTable1.Rows[i]["btid"].ToString());
                        detail.name = dataTable1.Rows[i]["detaname"].ToString();
                        string cstr = string.Concat("select * from belrator_upimage where btid='", SqlText(dataTable1.Rows[i]["btid"].ToString()), "' order by ID");
                        DataTable dt = SqlHelper.Query(connString, cstr).Tables[0];
                        List<Model.Belrator_UpimageDetaModel> detailList = new List<Model.Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel DetaInfomodel = null;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                DetaInfomodel = new Model.Belrator_UpimageDetaModel();
                                DetaInfomodel.id = dt.Rows[j]["ID"].ToString();
                                DetaInfomodel.imgsrc = dt.Rows[j]["imgsrc"].ToString();
                                DetaInfomodel.beizhu = dt.Rows[j]["upimgcontent"].ToString();
                                DetaInfomodel.linkurl = dt.Rows[j]["linkurl"].ToString();
                                DetaInfomodel.outurl = dt.Rows[j]["outurl"].ToString();
                                // btid is set inside the loop, so it stays unset when the btid
                                // query returns no rows.
                                detail.btid = dataTable1.Rows[i]["btid"].ToString();
                                // Type and page come from the request and are the same on every
                                // picture.
                                DetaInfomodel.linktype = bTypeid;
                                DetaInfomodel.linkvalue = pagetype;
                                detailList.Add(DetaInfomodel);
                            }
                        }
                        detail.url = detailList;
                        ImageLists.Add(detail);
                    }
                }
            }

            strSql = new StringBuilder();
            strSql.Append("SELECT isnull(substring(convert(varchar(50),max(upimgcreatetime),121) ,9,10)+'#'+substring(convert(varchar(50) ,max(upimgcreatetime),120) ,1,16),'')  AS imgtime  FROM  belrator_upimage");
            SqlHelper.ExecuteSql(connString, strSql.ToString());
            return ImageLists;
        }

#if false // repeat of PunchListQuery.LimitGroupAndPtypeGroup.cs (SqlText): the copy there is built
        /// <summary>
        /// A null value becomes "". Each single quote is doubled, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
#endif
    }
}
