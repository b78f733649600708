using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {

        /// <summary>
        /// Records the employee's pending production uploads as UploadPicGroup rows, then returns
        /// one model per source row still flagged '是', each with that ETypeId's '否' rows as
        /// details. Never returns null; no matching rows gives an empty list.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid,string dateType,string pagetype,string DbName)
        {
            //查询对应订单的临时照片id
            string weektype = "";
            // Only the exact value '预计' picks Week as ftype. Any other value, including null,
            // picks MonthWeek.
            if (dateType == "预计")
            {
                weektype = "Week";
            }
            else
            {
                weektype = "MonthWeek";
            }
            // This snapshot is taken before the reset at the update below and before the dpcount
            // null fix. Rows changed by those steps only show up here on a later call.
            string sql = "select " + weektype + " as ftype,id,type,ETypeId,ISUPLoadss,YearMonthWeek,Content,Week,MonthWeek from UpImageSource where type='生产' and ETypeId='" + EscapeSqlValue(eTypeid) + "' and ISUPLoadss='否' and dpcount=0 and Content<>'' order BY YearMonthWeek DESC ";

           DataTable dtUp = DbHelperSQL.Query(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), sql).Tables[0];

            StringBuilder sb1 = new StringBuilder();
            string tableName = "SYS_Employee";
            tableName = TqData.GetListDataOrHis(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), tableName, 0);
            if (tableName == "是")
            {
                sb1 = new StringBuilder();
                sb1.Append(" and SubToTableCode <> 'SubToLie_103'");
            }
            sb1 = new StringBuilder();
            sb1.Append(" update UpImageSource ");
            sb1.Append(" set ISUPLoadss='否' ");
            sb1.Append(" where type='生产' ");
            sb1.Append(" and dpcount=0 ");
            sb1.Append(" and Content<>'' ");
            sb1.Append(" and ispath<>'false' ");
            sb1.Append(" and ISUPLoadss='是' ");
            sb1.Append(" and id not in ");
            // The WID null filter matters: under SQL NOT IN semantics, one NULL in the subquery
            // would make the condition match no rows.
            sb1.Append(" (select WID from UploadPicGroup ");
            sb1.Append(" where ISUpload='是' ");
            sb1.Append(" and WID is not null ");
            sb1.Append(" ) ");
            DbHelperSQL.ExecuteSql(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), sb1.ToString());
            sb1 = new StringBuilder();
            // All inserts go into one batch and one ExecuteSqlTran call. The batch is skipped when
            // the snapshot is empty, so an empty statement is never sent.
            if (dtUp.Rows.Count > 0)
            {
                for (int i = 0; i < dtUp.Rows.Count; i++)
                {
                    sb1.Append(" ");
                    sb1.Append("insert into UploadPicGroup(WID,type,TID,ISUpload,YearMonthWeek,Content,Week,MonthWeek,OPID,ETypeId) values('" + EscapeSqlValue(dtUp.Rows[i]["id"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["type"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["ETypeId"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["ISUPLoadss"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["YearMonthWeek"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["Content"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["Week"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["MonthWeek"].ToString()) + "','" + EscapeSqlValue(dtUp.Rows[i]["Content"].ToString()) + "','" + EscapeSqlValue(eTypeid) + "')");
                }
                DbHelperSQL.ExecuteSqlTran(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), sb1.ToString());
            }
            sb1 = new StringBuilder();
            // Must run before the next query. Its dpcount=0 filter would otherwise drop rows whose
            // dpcount is null.
            sb1.Append(" update UpImageSource set dpcount=0 where dpcount is null ");
            DbHelperSQL.ExecuteSqlTran(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), sb1.ToString());
            sb1 = new StringBuilder();
            sb1.Append(" select selfid,Operator,ETypeId,ISUPLoadss from UpImageSource where id<>0 and type='生产' and dpcount=0 ");
            DataTable dt = DbHelperSQL.Query(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), sb1.ToString()).Tables[0];
            List<Belrator_UpimageModel> list2 = new List<Belrator_UpimageModel>();
            if (dt != null && dt.Rows.Count > 0)
            {
                Belrator_UpimageModel mm = null;
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                   // Only rows still '是' after the reset above produce a result.
                   if (dt.Rows[i]["ISUPLoadss"].ToString() == "是")
                   {
                    mm = new Belrator_UpimageModel();
                    mm.ID = dt.Rows[i]["selfid"].ToString();
                    // Packs the operator and employee id with a pipe, e.g. "A01" and "E01" give
                    // "A01|E01".
                    mm.Content = dt.Rows[i]["Operator"].ToString() + "|" + dt.Rows[i]["ETypeId"].ToString();
                    mm.Operator = dt.Rows[i]["Operator"].ToString();
                    // Details are matched on this row's ETypeId, not the eTypeid argument. This
                    // runs one query per qualifying row.
                    string ex = "select id,YearMonthWeek,Content,Week,MonthWeek from UpImageSource where ETypeId='" + EscapeSqlValue(dt.Rows[i]["ETypeId"].ToString()) + "' and ISUPLoadss='否' and dpcount=0 ";
                    DataTable dt2 = DbHelperSQL.Query(new MakeManageServerEncipher().JiaMiZhuanHuanModular(DbName), ex).Tables[0];
                    List<Belrator_UpimageDetaModel> list = new List<Belrator_UpimageDetaModel>();
                    Belrator_UpimageDetaModel mm2 = null;
                    if (dt2 != null && dt2.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                          mm2 = new Belrator_UpimageDetaModel();
                          mm2.FATQD00 = dt2.Rows[j]["id"].ToString();
                          mm2.FATQD01 = dt2.Rows[j]["YearMonthWeek"].ToString();
                          mm2.FATQD02 = dt2.Rows[j]["Content"].ToString();
                          mm2.FATQD03 = dt2.Rows[j]["Week"].ToString();
                          mm2.FATQD04 = dt2.Rows[j]["MonthWeek"].ToString();
                          mm.ETypeId = dt.Rows[i]["ETypeId"].ToString();
                          mm2.ETypeId = eTypeid;
                          mm2.pagetype = pagetype;
                          list.Add(mm2);
                        }
                    }
                    mm.Belrator_UpimageDetaList = list;
                    list2.Add(mm);
                   }
                }
            }
            sb1 = new StringBuilder();
            sb1.Append(" and SubToTableCode <> 'SubToLie_103'");
            return list2;
        }

#if false // repeat of IxreDex_12_0.MaterialImageDetails.cs (EscapeSqlValue): the copy there is built
        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
#endif
    }
}
