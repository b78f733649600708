using System.Collections.Generic;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 根据日期查询数据
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string pageName = "";
            if (dateType == "First")
            {
                pageName = "_1st";
            }
            else
            {
                pageName = "_2nd";
            }
            string[] keyTemp = new string[5];
            keyTemp[0] = StringResources.GetString(882333);
            keyTemp[1] = pageName;
            keyTemp[2] = StringResources.GetString(882487);
            keyTemp[3] = EscapeSql(Date);
            keyTemp[4] = StringResources.GetString(883243);
            string tableName = string.Concat(keyTemp);
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(tableName).Tables[IntConstants.Get(245544)];

            StringBuilder builder = new StringBuilder();
            StringBuilder builder1 = new StringBuilder();
            string showType = "masterArrange";
            string PaperXML = StringResources.GetString(877693);
            showType = DtHelper.GetWebSQLHelper(DbName).GetSingleString(PaperXML, IntConstants.Get(245548));
            int result;
            bool flag1;
            DataTable dt1;
            List<Model.Belrator_UpimageModel> list;
            bool flag2;
            if (showType == StringResources.GetString(22588))
            {
                builder1 = new StringBuilder();
                builder1.Append(StringResources.GetString(877827));
                bool flag = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder1.ToString()) > 0;
            }
            builder1 = new StringBuilder();
            builder1.Append(StringResources.GetString(877896));
            builder1.Append(StringResources.GetString(692861));
            builder1.Append(StringResources.GetString(877971));
            builder1.Append(StringResources.GetString(878022));
            builder1.Append(StringResources.GetString(878071));
            builder1.Append(StringResources.GetString(878128));
            builder1.Append(StringResources.GetString(878183));
            builder1.Append(StringResources.GetString(754923));
            builder1.Append(StringResources.GetString(878240));
            builder1.Append(StringResources.GetString(878291));
            builder1.Append(StringResources.GetString(878346));
            builder1.Append(StringResources.GetString(878401));
            result = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder1.ToString());
            builder1 = new StringBuilder();

            if (dt.Rows.Count > 0)
            {
                bool flag;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    builder1.Append(StringResources.GetString(878454));
                    string[] values = new string[21];
                    values[0] = StringResources.GetString(878678);
                    values[1] = EscapeSql(dt.Rows[i]["kuangleft"].ToString());
                    values[2] = StringResources.GetString(64599);
                    values[3] = EscapeSql(dt.Rows[i][StringResources.GetString(878712)].ToString());
                    values[4] = StringResources.GetString(64599);
                    values[5] = EscapeSql(Date);
                    values[6] = StringResources.GetString(64599);
                    values[7] = EscapeSql(dt.Rows[i]["pageactual"].ToString());
                    values[8] = StringResources.GetString(64599);
                    values[9] = EscapeSql(dt.Rows[i][StringResources.GetString(878738)].ToString());
                    values[10] = StringResources.GetString(64599);
                    values[11] = EscapeSql(dt.Rows[i]["kuangtop"].ToString());
                    values[12] = StringResources.GetString(64599);
                    values[13] = EscapeSql(dt.Rows[i]["kuangright"].ToString());
                    values[14] = StringResources.GetString(64599);
                    values[15] = EscapeSql(dt.Rows[i]["kuangdown"].ToString());
                    values[16] = StringResources.GetString(64599);
                    values[17] = EscapeSql(dt.Rows[i]["pageactual"].ToString());
                    values[18] = StringResources.GetString(64599);
                    values[19] = EscapeSql(dt.Rows[i]["pageactual"].ToString());
                    values[20] = StringResources.GetString(64606);
                    builder1.Append(string.Concat(values));
                }
                flag = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder1.ToString()) > 0;
            }
            builder1 = new StringBuilder();
            builder1.Append(StringResources.GetString(883481));
            flag1 = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder1.ToString()) > 0;
            builder1 = new StringBuilder();
            builder1.Append(StringResources.GetString(879261));
            dt1 = DtHelper.GetWebSQLHelper(DbName).Query(builder1.ToString()).Tables[IntConstants.Get(245688)];
            list = new List<Model.Belrator_UpimageModel>();
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                Model.Belrator_UpimageModel model = null;
                for (int k = 0; k < dt1.Rows.Count; k++)
                {
                    if (dt1.Rows[k][StringResources.GetString(878738)].ToString() == StringResources.GetString(22588))
                    {
                        model = new Model.Belrator_UpimageModel();
                        model._id = dt1.Rows[k]["_id"].ToString();
                        model.imagename = string.Concat(dt1.Rows[k]["pagenum"].ToString(), StringResources.GetString(879373), dt1.Rows[k]["pageactual"].ToString());
                        model.pagenum = dt1.Rows[k]["pagenum"].ToString();
                        string tableSql = string.Concat(StringResources.GetString(879392), EscapeSql(dt1.Rows[k]["pageactual"].ToString()), StringResources.GetString(879497));
                        DataTable dt2 = DtHelper.GetWebSQLHelper(DbName).Query(tableSql).Tables[IntConstants.Get(245704)];
                        List<Model.Belrator_UpimageDetaModel> listDe = new List<Model.Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel model1 = null;
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                model1 = new Model.Belrator_UpimageDetaModel();
                                model1.kuangleft = dt2.Rows[j]["kuangleft"].ToString();
                                model1.kuangtop = dt2.Rows[j]["kuangtop"].ToString();
                                model1.kuangright = dt2.Rows[j]["kuangright"].ToString();
                                model1.kuangdown = dt2.Rows[j]["kuangdown"].ToString();
                                model1.Remarks = dt2.Rows[j]["Remarks"].ToString();
                                model1.Date = Date;
                                model1.ImageName1 = dt1.Rows[k]["pageactual"].ToString();
                                model1.PaperZiKuType = pagetype;
                                listDe.Add(model1);
                            }
                        }
                        model.E_publicationsListDetails = listDe;
                        list.Add(model);
                    }
                }
            }
            builder1 = new StringBuilder();
            builder1.Append(StringResources.GetString(877827));
            flag2 = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder1.ToString()) > 0;
            return list;
        }

#if false // repeat of PunchListQuery.WorkshopAndCarLoad.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
