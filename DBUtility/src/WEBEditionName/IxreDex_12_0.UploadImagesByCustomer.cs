using System;
using DBUtility.WEBEditionName;
using System.Collections.Generic;

using System.Linq;

using System.Text;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Runtime.Remoting.Messaging;
using System.Web;
using Model;
using log4net;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 顶栏箱白
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户订单的数据明细
        /// </summary>
        /// <param name="bTypeid"></param>
        /// <param name="dateType"></param>
        /// <param name="pagetype"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string TableType = "";
            if (dateType == StringResources.GetString(876494))
            {
                TableType = "LayerOut";
            }
            else
            {
                TableType = "LayerPrint";
            }

            string s = string.Concat(new string[] { "1", "$", TableType, "$", "n", "$", bTypeid, "$", "未关联" });
            DataTable dt = SqliteHelper.ExecuteDataSet(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), s).Tables[0];
            StringBuilder sqlclause = new StringBuilder();

            string setvalue = "";
            string setsql = StringResources.GetString(877693);
            setvalue = SqliteHelper.GetSingleValue(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), setsql, 0);

            if (setvalue == StringResources.GetString(22588))
            {
                #region 已发出托外时需要编辑客户按单打印提前查图设置
                sqlclause = new StringBuilder();
                sqlclause.Append("SELECT * FROM cusorderbrushset1  WHERE BrushType = 1 and pptsh is not null and trim(pptsh)<> '' and trim(pptsh)<>'-' ");

                SqliteHelper.ExecuteNonQuery(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString());
                #endregion
            }

            sqlclause = new StringBuilder();
            sqlclause.Append(StringResources.GetString(877896));
            sqlclause.Append(StringResources.GetString(692861));
            sqlclause.Append(StringResources.GetString(877971));
            sqlclause.Append(StringResources.GetString(878022));
            sqlclause.Append(StringResources.GetString(878071));
            sqlclause.Append(StringResources.GetString(878128));
            sqlclause.Append(StringResources.GetString(878183));
            sqlclause.Append(StringResources.GetString(754923));
            sqlclause.Append(StringResources.GetString(878240));
            sqlclause.Append(StringResources.GetString(878291));
            sqlclause.Append(StringResources.GetString(878346));
            sqlclause.Append(StringResources.GetString(878401));

            SqliteHelper.ExecuteNonQuery(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString());

            sqlclause = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int num = 0; num < dt.Rows.Count; num++)
                {
                    sqlclause.Append(StringResources.GetString(878454));
                    sqlclause.Append(string.Concat(new string[]
                    {
                        StringResources.GetString(878678),
                        SqlText(dt.Rows[num]["Speed"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num][StringResources.GetString(878712)].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num][StringResources.GetString(878721)].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num][StringResources.GetString(878738)].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num]["speedxt"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num]["hsup"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num]["pszie"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num]["pptsh"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(dt.Rows[num]["scorderno"].ToString()),
                        StringResources.GetString(64599),
                        SqlText(bTypeid),
                        StringResources.GetString(64606)
                    }));
                }
                SqliteHelper.ExecuteSql(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString());
            }

            sqlclause = new StringBuilder();
            sqlclause.Append(StringResources.GetString(878819));
            SqliteHelper.ExecuteSql(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString());

            sqlclause = new StringBuilder();
            sqlclause.Append("SELECT * FROM CusOrderBrushSet  WHERE 1=1 ");

            DataTable dtt = SqliteHelper.ExecuteDataSet(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString()).Tables[0];



            List<Belrator_UpimageModel> upimagemodellist = new List<Belrator_UpimageModel>();
            if (dtt != null && dtt.Rows.Count > 0)
            {
                Belrator_UpimageModel upmodel = new Belrator_UpimageModel();
                for (int num = 0; num < dtt.Rows.Count; num++)
                {
                    if (dtt.Rows[num][StringResources.GetString(878738)].ToString() == StringResources.GetString(22588))
                    {
                        upmodel = new Belrator_UpimageModel();

                        upmodel.SortID = dtt.Rows[num][StringResources.GetString(879362)].ToString();
                        upmodel.ImageKey = string.Concat(dtt.Rows[num]["scorderno"].ToString(), StringResources.GetString(879373), dtt.Rows[num][StringResources.GetString(878721)].ToString());
                        upmodel.scorderno = dtt.Rows[num]["scorderno"].ToString();

                        #region 获取对应印前的名称、供应商、印前图片
                        string detasql = string.Concat(StringResources.GetString(879392), SqlText(dtt.Rows[num][StringResources.GetString(878721)].ToString()), StringResources.GetString(879497));
                        DataTable dttt = SqliteHelper.ExecuteDataSet(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), detasql).Tables[0];

                        List<Belrator_UpimageDetaModel> detamodellist = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detamodel = new Belrator_UpimageDetaModel();
                        if (dttt != null && dttt.Rows.Count > 0)
                        {
                            for (int num1 = 0; num1 < dttt.Rows.Count; num1++)
                            {
                                detamodel = new Belrator_UpimageDetaModel();
                                detamodel.scorderno = dttt.Rows[num1]["scorderno"].ToString();
                                detamodel.Speed = dttt.Rows[num1]["Speed"].ToString();
                                detamodel.speedxt = dttt.Rows[num1]["speedxt"].ToString();
                                detamodel.hsup = dttt.Rows[num1]["hsup"].ToString();
                                detamodel.pszie = dttt.Rows[num1]["pszie"].ToString();
                                detamodel.pptsh = dttt.Rows[num1]["pptsh"].ToString();
                                upmodel.pock = dtt.Rows[num][StringResources.GetString(878721)].ToString();
                                detamodel.BusinessType = bTypeid;
                                detamodel.PageType = pagetype;

                                detamodellist.Add(detamodel);

                            }
                        }
                        upmodel.DetaList = detamodellist;
                        #endregion

                        upimagemodellist.Add(upmodel);
                    }
                }
            }

            sqlclause = new StringBuilder();
            sqlclause.Append("SELECT * FROM cusorderbrushset1  WHERE BrushType = 1 and pptsh is not null and trim(pptsh)<> '' and trim(pptsh)<>'-' ");
            SqliteHelper.ExecuteSql(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), sqlclause.ToString());

            return upimagemodellist;

        }

#if false // repeat of src/IxreDex_12_0.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif

    }
}
