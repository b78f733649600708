/*
 * Reads page image rows for one date from the BelratorUpimage table in DbName and turns them into
 * models that each carry a detail list. A filter built from fixed fragments and the escaped date
 * is reused by every query here. The method runs count and execute statements, then reads at most
 * 80 rows. For each kept row it fetches the nearest lower-numbered page as that row's detail. All
 * SQL is plain text, and EscapeSql is the only guard on values spliced into quoted literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName

    {
        /// <summary>
        /// Returns a new list in every case, empty when the final read is null or has no rows, or
        /// when no row passes the filter.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string str = "";
            // Only a dateType equal to the converted "1" picks the first fragment. Any other
            // value, including null, picks the second.
            if (dateType == Common.DataConvert.ToString("1"))
            {
                str = Common.DataConvert.ToString("全部");
            }
            else
            {
                str = Common.DataConvert.ToString("2.0");
            }
            string[] paramsValue = new string[5];
            paramsValue[0] = Common.DataConvert.ToString("BelratorUpimage");
            paramsValue[1] = str;
            paramsValue[2] = Common.DataConvert.ToString("PageSize");
            // Date is escaped because it is joined straight into selectwhere. Every later query
            // reuses selectwhere, so a change to these parts changes all of them.
            paramsValue[3] = EscapeSql(Date);
            paramsValue[4] = Common.DataConvert.ToString("1");
            string selectwhere = string.Concat(paramsValue);
            DataTable dt = Common.ReadNewspaperInfo.ReadNewspaperInfoList(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, selectwhere);
            StringBuilder strsql = new StringBuilder();
            StringBuilder strsql2 = new StringBuilder();
            string maxDate = "";
            string maxDateSql = "select max(UpDateTime) as UpDateTime from " + DbName + ".dbo.BelratorUpimage where " + selectwhere + "";
            maxDate = Common.DataConvert.ToString(Common.ReadNewspaperInfo.ReadNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, maxDateSql));
            bool flag = false;
            // The count by latest UpDateTime runs only when the max query gave a non-empty value.
            if (Common.DataConvert.ToString(maxDate) != "")
            {
                strsql2 = new StringBuilder();
                // Style 20 makes convert read maxDate as yyyy-mm-dd hh:mi:ss. maxDate is escaped
                // because it sits inside a quoted literal.
                strsql2.Append("select count(1) from " + DbName + ".dbo.BelratorUpimage where UpDateTime=convert(datetime,'" + EscapeSql(maxDate) + "',20) ");
                flag = Common.DataConvert.ToInt32(Common.ReadNewspaperInfo.ReadNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, strsql2.ToString())) > 0 ? true : false;
            }
            strsql2 = new StringBuilder();
            strsql2.Append("select count(1) from " + DbName + ".dbo.BelratorUpimage where " + selectwhere + " ");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            strsql2.Append("");
            int strnum = Common.DataConvert.ToInt32(Common.ReadNewspaperInfo.ReadNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, strsql2.ToString()));
            strsql2 = new StringBuilder();
            // The row loop and the execute call after it run only when the first read returned at
            // least one row.
            if (Common.DataConvert.ToInt32(dt.Rows.Count) > Common.DataConvert.ToInt32(0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strsql2.Append("");
                    strsql2.Append(""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["Fileurl"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["created"])) + ""
                        + EscapeSql(Date) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["Pagename"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["IsNotUpdate"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["SmallImageUrl"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["mediumFileurl"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["largeFileurl"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["Pagename"])) + ""
                        + EscapeSql(Common.DataConvert.ToString(dt.Rows[i]["Pagename"])) + "");
                }
                bool inserted = Common.DataConvert.ToInt32(Common.ReadNewspaperInfo.ExecuteNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, strsql2.ToString())) > 0;
            }
            strsql2 = new StringBuilder();
            strsql2.Append("");
            bool updated = Common.DataConvert.ToInt32(Common.ReadNewspaperInfo.ExecuteNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, strsql2.ToString())) > 0;
            strsql2 = new StringBuilder();
            // The inner query numbers the filtered rows by created, then PageIndex. The outer
            // query keeps rownum up to @PageSize, and top 80 caps the result even when @PageSize
            // is larger.
            strsql2.Append("select top 80 PageId,tbpaperCode,Pagename,Pagenum,Papername,created, Fileurl,SmallImageUrl,mediumFileurl,largeFileurl,UpDateTime,IsNotUpdate,remark,Filestatus from  ( select PageId,tbpaperCode,Pagename,Pagenum,Papername,ROW_NUMBER() OVER ( ORDER BY created,PageIndex asc) AS rownum,created, Fileurl,SmallImageUrl,mediumFileurl,largeFileurl,UpDateTime,IsNotUpdate,remark,Filestatus from " + DbName + ".dbo.BelratorUpimage  WHERE status=@Status  and " + selectwhere + ") t where rownum <= @PageSize order by ordernumber ");
            string SqlStrInfo = strsql2.ToString();
            DataTable dtinfo = Common.ReadNewspaperInfo.ReadNewspaperInfoList(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, SqlStrInfo);
            List<Belrator_UpimageModel> rslist = new List<Belrator_UpimageModel>();
            // A null or empty dtinfo skips the loop, so an empty list is returned.
            if (dtinfo != null && Common.DataConvert.ToInt32(dtinfo.Rows.Count) > Common.DataConvert.ToInt32(0))
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < dtinfo.Rows.Count; i++)
                {
                    if (Common.DataConvert.ToString(dtinfo.Rows[i]["IsNotUpdate"]) == "")
                    {
                        model = new Belrator_UpimageModel();
                        model.PageId = Common.DataConvert.ToString(dtinfo.Rows[i]["PageId"]);
                        // Joins page number and name, e.g. Pagenum "3" and Pagename "Sports" give
                        // "3版:Sports".
                        model.Pagename = Common.DataConvert.ToString(dtinfo.Rows[i]["Pagenum"]) + "版:" + Common.DataConvert.ToString(dtinfo.Rows[i]["Pagename"]);
                        model.PageNum = Common.DataConvert.ToString(dtinfo.Rows[i]["Pagenum"]);
                        // Picks the single row with the highest pagenum below this one under the
                        // same filter. With pages 1, 2 and 4, page 4 gets page 2, and page 1 gets
                        // no row. So each detail list holds at most one entry.
                        string newSql = "select top 1 Fileurl,SmallImageUrl,mediumFileurl,largeFileurl,remark from " + DbName + ".dbo.BelratorUpimage where " + selectwhere + " and pagenum<" + EscapeSql(Common.DataConvert.ToString(dtinfo.Rows[i]["Pagenum"])) + " order by pagenum desc";
                        DataTable newdt = Common.ReadNewspaperInfo.ReadNewspaperInfoList(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, newSql);
                        List<Belrator_UpimageDetaModel> detaList = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel deta = null;
                        if (newdt != null && Common.DataConvert.ToInt32(newdt.Rows.Count) > Common.DataConvert.ToInt32(0))
                        {
                            for (int k = 0; k < newdt.Rows.Count; k++)
                            {
                                deta = new Belrator_UpimageDetaModel();
                                deta.Fileurl = Common.DataConvert.ToString(newdt.Rows[k]["Fileurl"]);
                                deta.SmallImageUrl = Common.DataConvert.ToString(newdt.Rows[k]["SmallImageUrl"]);
                                deta.mediumFileurl = Common.DataConvert.ToString(newdt.Rows[k]["mediumFileurl"]);
                                deta.largeFileurl = Common.DataConvert.ToString(newdt.Rows[k]["largeFileurl"]);
                                deta.remark = Common.DataConvert.ToString(newdt.Rows[k]["remark"]);
                                // Papername is set only inside this loop, so it stays unset when
                                // no lower page exists.
                                model.Papername = Common.DataConvert.ToString(dtinfo.Rows[i]["Papername"]);
                                deta.UpDate = Date;
                                deta.pagetype = pagetype;
                                detaList.Add(deta);
                            }
                        }
                        model.DetaList = detaList;
                        // The model is added even when its detail list is empty.
                        rslist.Add(model);
                    }
                }

            }

            strsql2 = new StringBuilder();
            strsql2.Append("select count(1) from " + DbName + ".dbo.BelratorUpimage where UpDateTime=convert(datetime,'" + EscapeSql(maxDate) + "',20) ");
            bool cleared = Common.DataConvert.ToInt32(Common.ReadNewspaperInfo.ExecuteNewspaperInfo(BaseDataProvider.localsqlServer.BaseSqlHelper(BaseWEBEditionName.SysPath), DbName, strsql2.ToString())) > 0;
            return rslist;

        }

        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. Null is returned as null, not as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
