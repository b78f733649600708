using System;
using System.Data;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 读取周期计算的工作日上限值
        /// </summary>
        public override int GetWorkDay(string DBName)
        {
            int base_longworkday = 0;
            string zqtranstype = GetZHOUQI(DBName);
            if (zqtranstype == "月")
            {
            }
            else
            {
                string jishuday;
                DateTime jji;
                jji = System.DateTime.Now;
                jishuday = zhouqirq(ref jji, "yue");
                string jishudaycom = Convert.ToString(jishuday);
                String[] ltitle1 = jishudaycom.Split(',');
                int ytotday;
                ytotday = Convert.ToInt32(ltitle1[0]);
                int ytotdaylast;
                ytotdaylast = Convert.ToInt32(DateTime.DaysInMonth(Convert.ToInt32(System.DateTime.Now.Year), ytotday));
                string weekit;
                weekit = ltitle1[1];

                {
                    int k;
                    for (k = 1; k <= ytotdaylast; k++)
                    {
                        if (zqtranstype == "周")
                        {
                            string zhou;
                            if (k < 10)
                            {
                                String[] kstr123 = { Convert.ToString(ytotday), "月", weekit, "0", Convert.ToString(k) };
                                zhou = String.Concat(kstr123);
                            }
                            else
                            {
                                String[] kstr123 = { Convert.ToString(ytotday), "月", weekit, Convert.ToString(k) };
                                zhou = String.Concat(kstr123);
                            }
                            string zhouday12 = Week(zhou);
                            if (Convert.ToBoolean(ifweeks(zhouday12, DBName)))
                            {
                                if (Convert.ToBoolean(ifdate(zhou, DBName)))
                                {
                                }
                                else
                                {
                                    base_longworkday = base_longworkday + 1;
                                }
                                if (Convert.ToBoolean(ifdate(zhou, DBName)))
                                {
                                    base_longworkday = base_longworkday + 1;
                                }
                            }
                            else
                            {
                                if (Convert.ToBoolean(ifdate(zhou, DBName)))
                                {
                                    base_longworkday = base_longworkday + 1;
                                }
                            }
                        }
                        else
                        {
                            base_longworkday = 1;
                        }
                    }
                }
            }
            return base_longworkday;
        }

        /// <summary>
        /// 该时间是否假日
        /// </summary>
        public override bool ifdate(string weeks, string DBName)
        {
            bool base_wingsrc = true;
            string download1_str = "QP_SystemDate where 日期='" + SqlText(weeks) + "'";
            DataTable ds_ifglb = DbHelperSQLP.Query(GetSelectTOP_s(DBName) + download1_str).Tables[0];
            if (Convert.ToInt32(ds_ifglb.Rows.Count) > 0)
            {
                if (Convert.ToBoolean(Convert.ToString(ds_ifglb.Rows[0]["遇假日顺延"]) == "0"))
                {
                    base_wingsrc = false;
                }
                else
                {
                    base_wingsrc = true;
                }
            }
            return base_wingsrc;
        }

        public override bool ifweeks(string weeks, string DBName)
        {
            bool base_wingsrc = false;

            string download1_str = "QP_SystemDate where 日期='date'";
            DataTable ds_ifglb = DbHelperSQLP.Query(GetSelectTOP_s(DBName) + download1_str).Tables[0];
            if (Convert.ToInt32(ds_ifglb.Rows.Count) > 0)
            {
                if (Convert.ToBoolean((Convert.ToString(ds_ifglb.Rows[0]["休息周"]) == weeks)))
                {
                    base_wingsrc = true;
                }
                else
                {
                    base_wingsrc = false;
                }
            }
            return base_wingsrc;
        }

        public override string Week(string days)
        {
            string[] CHNstr = new string[7] { "7", "1", "2", "3", "4", "5", "6" };

            return CHNstr[(int)Convert.ToDateTime(days).DayOfWeek];
        }

        /// <summary>
        /// 读取周期设置
        /// </summary>
        public override string GetZHOUQI(string DBName)
        {
            string str = "日";

            string zhouqi = "base_quanjucanshu where 设置项目='年设置'";
            DataTable ds_equip = DbHelperSQLP.Query(GetSelectTOP_s(DBName) + Convert.ToString(zhouqi)).Tables[0];
            if (Convert.ToInt32(ds_equip.Rows.Count) > 0)
            {
                str = Convert.ToString(ds_equip.Rows[0]["设置参数"]);
            }
            return str;
        }

        public override System.Data.DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName)
        {
            string tiaojian3 = " 1=1";
            if (starttime != "" || endtime != "")
            {
                tiaojian3 += " and";
                tiaojian3 += " 页面刷新时间 >= '";
                tiaojian3 += SqlText(starttime);
                tiaojian3 += "' and 页面刷新时间 <= '";
                tiaojian3 += SqlText(endtime);
                tiaojian3 += "'";
            }
            if (employee != "")
            {
                tiaojian3 = tiaojian3 + " and 纯登录账号新 like '" + SqlText(employee) + "%'";
            }
            if (zt != "")
            {
                tiaojian3 = tiaojian3 + " and 在考勤制度 like '" + SqlText(zt) + "%'";
            }
            if (cusname != "")
            {
                tiaojian3 = tiaojian3 + " and 数据存储部门 like '" + SqlText(cusname) + "%'";
            }

            count = Convert.ToInt32(DbHelperSQLP.Query(GetSelectTOP_z(DBName) + "yx_kaoqin where" + tiaojian3).Tables[0].Rows.Count);

            return DbHelperSQLP.Query(GetSelectTOP_p(DBName) + "yx_kaoqin where"+ tiaojian3).Tables[0];
        }

#if false // repeat of PunchListQuery.LimitGroupAndPtypeGroup.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
