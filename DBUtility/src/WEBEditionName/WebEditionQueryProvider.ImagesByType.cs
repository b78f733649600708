using Holders;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 17.0版本图片数据处理方法
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 按图片类型和日期类型获取图片及其明细
        /// </summary>
        /// <param name="imgType">图片类型</param>
        /// <param name="dateType">日期类型</param>
        /// <param name="pagetype">页面类型</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string dt = "";

            if (dateType.Contains(StringResources.GetString(876494)))
            {
                dt = StringResources.GetString(876505);
            }
            else
            {
                dt = StringResources.GetString(876580);
            }

            string[] param = new string[5];
            param[0] = StringResources.GetString(2033859);
            param[1] = dt;
            param[2] = StringResources.GetString(880903);
            param[3] = EscapeSqlValue(imgType);
            param[4] = StringResources.GetString(881565);

            string SumSql = System.String.Concat(param);

            DataTable dt2 = DbHelperSQLP.Query(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), SumSql).Tables[0];

            StringBuilder sq2 = new StringBuilder();
            string img_SelectColumnsSum = StringResources.GetString(28622);
            string img_Type = StringResources.GetString(877693);
            img_SelectColumnsSum = DbHelperSQLP.GetSingleValue(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), img_Type, 0);

            if (img_SelectColumnsSum.Contains(StringResources.GetString(22588)))
            {
                sq2 = new StringBuilder();
                sq2.Append(StringResources.GetString(877827));
                DbHelperSQLP.ExecuteSql(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString());
            }

            sq2 = new StringBuilder();
            sq2.Append(StringResources.GetString(877896));
            sq2.Append(StringResources.GetString(692861));
            sq2.Append(StringResources.GetString(877971));
            sq2.Append(StringResources.GetString(878022));
            sq2.Append(StringResources.GetString(878071));
            sq2.Append(StringResources.GetString(878128));
            sq2.Append(StringResources.GetString(878183));
            sq2.Append(StringResources.GetString(754923));
            sq2.Append(StringResources.GetString(878240));
            sq2.Append(StringResources.GetString(878291));
            sq2.Append(StringResources.GetString(878346));
            sq2.Append(StringResources.GetString(878401));
            DbHelperSQLP.ExecuteSql(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString());

            sq2 = new StringBuilder();

            if (dt2.Rows.Count > 0)
            {
                string separator = StringResources.GetString(64599);

                for (int i = 0; i < dt2.Rows.Count; i += 1)
                {
                    DataRow row = dt2.Rows[i];
                    sq2.Append(StringResources.GetString(878454));

                    string[] param2 = new string[21];
                    param2[0] = StringResources.GetString(878678);
                    param2[1] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878701)]));
                    param2[2] = separator;
                    param2[3] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878712)]));
                    param2[4] = separator;
                    param2[5] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878721)]));
                    param2[6] = separator;
                    param2[7] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878738)]));
                    param2[8] = separator;
                    param2[9] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878753)]));
                    param2[10] = separator;
                    param2[11] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878770)]));
                    param2[12] = separator;
                    param2[13] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(692554)]));
                    param2[14] = separator;
                    param2[15] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878789)]));
                    param2[16] = separator;
                    param2[17] = EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878753)]));
                    param2[18] = separator;
                    param2[19] = EscapeSqlValue(imgType);
                    param2[20] = StringResources.GetString(64606);

                    sq2.Append(System.String.Concat(param2));
                }

                DbHelperSQLP.ExecuteSql(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString());
            }

            sq2 = new StringBuilder();
            sq2.Append(StringResources.GetString(881889));
            DbHelperSQLP.ExecuteSqlTran(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString());

            sq2 = new StringBuilder();
            sq2.Append(StringResources.GetString(879261));
            DataTable dt3 = DbHelperSQLP.Query(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString()).Tables[0];

            List<Belrator_UpimageModel> li = new List<Belrator_UpimageModel>();

            if (dt3 != null && dt3.Rows.Count > 0)
            {
                Belrator_UpimageModel dtNewRow = null;

                for (int b = 0; b < dt3.Rows.Count; b += 1)
                {
                    DataRow row = dt3.Rows[b];

                    if (Convert.ToString(row[StringResources.GetString(878738)]).Equals(StringResources.GetString(22588)))
                    {
                        dtNewRow = new Belrator_UpimageModel();
                        dtNewRow.Img_Name = Convert.ToString(row[StringResources.GetString(879362)]);
                        dtNewRow.Img_Mid = System.String.Concat(Convert.ToString(row[StringResources.GetString(878804)]), StringResources.GetString(879373), Convert.ToString(row[StringResources.GetString(878721)]));
                        dtNewRow.Lookup_id = Convert.ToString(row[StringResources.GetString(878804)]);

                        string detailSql = System.String.Concat(StringResources.GetString(879392), EscapeSqlValue(Convert.ToString(row[StringResources.GetString(878721)])), StringResources.GetString(879497));
                        DataTable dt5 = DbHelperSQLP.Query(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), detailSql).Tables[0];

                        List<Belrator_UpimageDetaModel> details = new List<Belrator_UpimageDetaModel>();

                        if (dt5 != null && dt5.Rows.Count > 0)
                        {
                            for (int k = 0; k < dt5.Rows.Count; k += 1)
                            {
                                DataRow detailRow = dt5.Rows[k];
                                Belrator_UpimageDetaModel detail = new Belrator_UpimageDetaModel();
                                detail.Img_Name = Convert.ToString(detailRow[StringResources.GetString(878701)]);
                                detail.Img_Top = Convert.ToString(detailRow[StringResources.GetString(878753)]);
                                detail.Img_Left = Convert.ToString(detailRow[StringResources.GetString(878770)]);
                                detail.Img_Width = Convert.ToString(detailRow[StringResources.GetString(692554)]);
                                detail.Img_Hgith = Convert.ToString(detailRow[StringResources.GetString(878789)]);
                                dtNewRow.Belrator_Upimage_detaID = Convert.ToString(row[StringResources.GetString(878721)]);
                                detail.Img_Type = imgType;
                                detail.Page_Type = pagetype;
                                details.Add(detail);
                            }
                        }

                        dtNewRow.li_Data = details;
                        li.Add(dtNewRow);
                    }
                }
            }

            sq2 = new StringBuilder();
            sq2.Append(StringResources.GetString(877827));
            DbHelperSQLP.ExecuteSqlTran(new BaseImgName().GetImg_NameDbNameByTypeBand(DbName), sq2.ToString());

            return li;
        }

#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
