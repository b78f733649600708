/*
 * Builds the uploaded-image list for one employee type id, with the same stage, insert, read and
 * detail-load cycle as GetDataByCusDetail and GetDataByDateDetail. It goes through
 * DbHelperSQLSugar and resolves the database name with CacheHelper.GetDatabaseName(DbName) on
 * every call. The flag for the early 877827 run comes from DictionaryHelper.IsHaveFieldInDb on
 * name 877693, not from a query. After the inserts it runs 880459, then reads staged rows with
 * 879261 and fills OrderSourceSystems, LocalJpgAddress, WoCode and DetaList on each kept model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Model;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 图片上传系统
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据登录用户类型，时间类型，页面类型访问数据
        /// </summary>
        /// <param name="eTypeid">登录员工的类型</param>
        /// <param name="dateType">时间类型</param>
        /// <param name="pagetype">页面类型</param>
        /// <returns>数据集合</returns>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            // A dateType equal to resource 876494 picks fragment 876505, and any other value picks
            // 876580; GetDataByDateDetail makes the same choice.
            string time = "";
            if (dateType == StringResources.GetString(876494))
            {
                time = StringResources.GetString(876505);
            }
            else
            {
                time = StringResources.GetString(876580);
            }

            // The escaped id is computed once and reused in the source query and in every insert
            // statement; the detail models later receive the raw eTypeid.
            string eTypeidSql = EscapeSql(eTypeid);
            // The source query is 879528, the period fragment, 879684, the escaped id and 880336,
            // concatenated in that order.
            string sql = StringResources.GetString(879528) + time + StringResources.GetString(879684) + eTypeidSql + StringResources.GetString(880336);

            DataTable dtSource = DbHelperSQLSugar.Query(CacheHelper.GetDatabaseName(DbName), sql).Tables[0];

            StringBuilder strSql = new StringBuilder();

            string isHaveBelratorOrderP = StringResources.GetString(28622);
            string tableName = StringResources.GetString(877693);

            // Only the IsHaveFieldInDb result, compared with resource 22588, decides whether
            // 877827 runs before setup.
            isHaveBelratorOrderP = DictionaryHelper.IsHaveFieldInDb(CacheHelper.GetDatabaseName(DbName), tableName, 0);

            if (isHaveBelratorOrderP == StringResources.GetString(22588))
            {
                strSql = new StringBuilder();
                strSql.Append(StringResources.GetString(877827));
                DbHelperSQLSugar.ExecuteSql(CacheHelper.GetDatabaseName(DbName), strSql.ToString());
            }

            // This is the same twelve-piece setup batch as in the other methods; it is sent with
            // ExecuteSql, while the later writes here use ExecuteNonQuery.
            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(877896));
            strSql.Append(StringResources.GetString(692861));
            strSql.Append(StringResources.GetString(877971));
            strSql.Append(StringResources.GetString(878022));
            strSql.Append(StringResources.GetString(878071));
            strSql.Append(StringResources.GetString(878128));
            strSql.Append(StringResources.GetString(878183));
            strSql.Append(StringResources.GetString(754923));
            strSql.Append(StringResources.GetString(878240));
            strSql.Append(StringResources.GetString(878291));
            strSql.Append(StringResources.GetString(878346));
            strSql.Append(StringResources.GetString(878401));
            DbHelperSQLSugar.ExecuteSql(CacheHelper.GetDatabaseName(DbName), strSql.ToString());

            strSql = new StringBuilder();
            // With no source rows the insert batch is not sent. Each row appends 878454 and header
            // 878678, then nine escaped columns (878770 appears twice) and the escaped id,
            // separated by 64599 and closed by 64606.
            if (dtSource.Rows.Count > 0)
            {
                for (int index = 0; index < dtSource.Rows.Count; index++)
                {
                    DataRow row = dtSource.Rows[index];
                    strSql.Append(StringResources.GetString(878454));
                    strSql.Append(StringResources.GetString(878678) + EscapeSql(row[StringResources.GetString(878701)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878712)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878721)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878738)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878753)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878770)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(692554)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878789)].ToString())
                        + StringResources.GetString(64599) + EscapeSql(row[StringResources.GetString(878770)].ToString())
                        + StringResources.GetString(64599) + eTypeidSql
                        + StringResources.GetString(64606));
                }
                // All inserts go to the database in one ExecuteNonQuery call.
                DbHelperSQLSugar.ExecuteNonQuery(CacheHelper.GetDatabaseName(DbName), strSql.ToString());
            }

            strSql = new StringBuilder();
            // Statement 880459 sits between the inserts and the read-back, where the other two
            // methods run 878819 and 883481.
            strSql.Append(StringResources.GetString(880459));
            DbHelperSQLSugar.ExecuteNonQuery(CacheHelper.GetDatabaseName(DbName), strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(879261));
            // Staged rows are read back with 879261, the same query the other methods use.
            DataTable dtUpimage = DbHelperSQLSugar.Query(CacheHelper.GetDatabaseName(DbName), strSql.ToString()).Tables[0];

            List<Belrator_UpimageModel> list = new List<Belrator_UpimageModel>();
            if (dtUpimage != null && dtUpimage.Rows.Count > 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < dtUpimage.Rows.Count; i++)
                {
                    DataRow upRow = dtUpimage.Rows[i];
                    // Only rows whose 878738 column equals resource 22588 become models;
                    // string.Equals compares them ordinally.
                    if (string.Equals(upRow[StringResources.GetString(878738)].ToString(), StringResources.GetString(22588)))
                    {
                        model = new Belrator_UpimageModel();
                        model.OrderSourceSystems = upRow[StringResources.GetString(879362)].ToString();
                        // LocalJpgAddress is column 878804, then separator 879373, then column
                        // 878721; LocalJpgAddressTWo keeps column 878804 alone.
                        model.LocalJpgAddress = upRow[StringResources.GetString(878804)].ToString() + StringResources.GetString(879373) + upRow[StringResources.GetString(878721)].ToString();
                        model.LocalJpgAddressTWo = upRow[StringResources.GetString(878804)].ToString();

                        // Detail rows come from 879392, the kept row's escaped 878721 value and
                        // 879497, with one query per kept row.
                        string detaSql = StringResources.GetString(879392) + EscapeSql(upRow[StringResources.GetString(878721)].ToString()) + StringResources.GetString(879497);
                        DataTable dtDeta = DbHelperSQLSugar.Query(CacheHelper.GetDatabaseName(DbName), detaSql).Tables[0];

                        List<Belrator_UpimageDetaModel> detaList = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detaModel = null;
                        if (dtDeta != null && dtDeta.Rows.Count > 0)
                        {
                            for (int k = 0; k < dtDeta.Rows.Count; k++)
                            {
                                DataRow detaRow = dtDeta.Rows[k];
                                detaModel = new Belrator_UpimageDetaModel();
                                detaModel.ID = detaRow[StringResources.GetString(878701)].ToString();
                                detaModel.ImageName = detaRow[StringResources.GetString(878753)].ToString();
                                detaModel.ImageUrl = detaRow[StringResources.GetString(878770)].ToString();
                                detaModel.UploadTime = detaRow[StringResources.GetString(692554)].ToString();
                                detaModel.Remark = detaRow[StringResources.GetString(878789)].ToString();
                                // WoCode is set only inside the detail loop, so a model with no
                                // detail rows leaves it unset.
                                model.WoCode = upRow[StringResources.GetString(878721)].ToString();
                                detaModel.TypeID = eTypeid;
                                detaModel.pagetype = pagetype;
                                detaList.Add(detaModel);
                            }
                        }
                        model.DetaList = detaList;
                        //把model添加到list集合中
                        list.Add(model);
                    }
                }
            }

            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(877827));
            // Statement 877827 is the last database call; an exception in any step above skips it.
            DbHelperSQLSugar.ExecuteNonQuery(CacheHelper.GetDatabaseName(DbName), strSql.ToString());

            return list;
        }
    }
}
