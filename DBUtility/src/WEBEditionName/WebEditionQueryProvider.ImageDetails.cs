using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider:BaseWEBEditionName
    {
        /// 工程监理系统专有方法，用于按档案类型查数据源

        /// <param name="BTYPEID">档案类型编号</param>
        /// <param name="choosetype">选择文件类型</param>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            string ftype = "";
            // The match is exact and case-sensitive. Any value other than "image", such as
            // "Image", selects PDF only. A null choosetype throws NullReferenceException.
            if (choosetype.Equals("image"))
            {
                ftype = "'jpg','jpeg','gif','png','bmp'";
            }
            else
            {
                ftype = "'pdf'";
            }


            // SqlReplace reads these slots by position, so each value must stay at its index. Slot
            // 0 is never assigned here.
            string[] strReplace = new string[6];
            strReplace[2] = Web_Url;
            // Unlike slot 4, this list is not escaped. It must stay one of the fixed quoted
            // literals above and never take caller input.
            strReplace[1] = ftype;
            strReplace[3] = "mkhj_nd_by/mkhj.BO_GENERATEPHOTO_CONV.URL_DATA.cfg&PARAMETERS=";
            // The identifier is escaped because it goes into a quoted literal in the SQL text.
            strReplace[4] = EscapeSqlValue(BTYPEID);
            // Slot 5 names the column that holds the link. Most queries use photourl, but
            // attendance uses INFIMGURL and quality uses ADDFILE.
            strReplace[5] = "photourl";
            string sql = StringPlus.SqlReplace(strReplace);
            // The prefix from checkCurrDbId goes in front of the query before HandleUrl, so the
            // statement runs against the database chosen by DbName.
            return DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + sql), null);
        }

        /// 工程监理系统专有方法，用于按责任次查数据源

        /// <param name="ETYPEID">档案类型编号</param>
        /// <param name="choosetype">选择文件类型</param>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string ftype = "";
            if (choosetype.Equals("image"))
            {
                ftype = "'jpg','jpeg','gif','png','bmp'";
            }
            else
            {
                ftype = "'pdf'";
            }

            string[] strReplace = new string[6];
            strReplace[2] = Web_Url;
            strReplace[1] = ftype;
            strReplace[3] = "mkhj_nd_by/mkhj.BO_GENERATEPHOTO_CONV.ONLINEEMP_DATA.cfg&PARAMETERS=";
            strReplace[4] = EscapeSqlValue(ETYPEID);
            strReplace[5] = "photourl";
            string sql = StringPlus.SqlReplace(strReplace);

            return DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + sql), null);

        }

        /// 工程监理系统专有方法，用于按工程类型查数据源

        /// <param name="TYPEID">工程类型编号</param>
        /// <param name="choosetype">选择文件类型</param>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string ftype = "";
            if (choosetype.Equals("image"))
            {
                ftype = "'jpg','jpeg','gif','png','bmp'";
            }
            else
            {
                ftype = "'pdf'";
            }

            string[] strReplace = new string[6];
            strReplace[2] = Web_Url;
            strReplace[1] = ftype;
            strReplace[3] = "mkhj_nd_by/mkhj.BO_GENERATEPHOTO_IMG.TYPE_DATA.cfg&PARAMETERS=";
            strReplace[4] = EscapeSqlValue(TYPEID);
            strReplace[5] = "photourl";
            string sql = StringPlus.SqlReplace(strReplace);
            return DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + sql), null);
        }

        /// 工程监理系统专有方法，用于考勤信息查数据源

        /// <param name="Date">考勤日期</param>
        /// <param name="choosetype">选择文件类型</param>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string ftype = "";
            if (choosetype.Equals("image"))
            {
                ftype = "'jpg','jpeg','gif','png','bmp'";
            }
            else
            {
                ftype = "'pdf'";
            }

            string[] strReplace = new string[6];
            strReplace[2] = Web_Url;
            strReplace[1] = ftype;
            strReplace[3] = "mkhj_nd_by/mkhj.BO_GENERATEPHOTO_CONV.ONLINEEMP_DATEDATA.cfg&PARAMETERS=";
            strReplace[4] = EscapeSqlValue(Date);
            // Attendance links come from INFIMGURL, not photourl.
            strReplace[5] = "INFIMGURL";
            string sql = StringPlus.SqlReplace(strReplace);
            return DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + sql), null);
        }
        /// 工程监理系统专有方法，用于按各个菜单查数据源

        /// <param name="pagetype">菜单编号</param>
        /// <param name="dateType">选择文件类型</param>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            // If pagetype matches none of the four menu codes, this stays empty and only the
            // database prefix is sent. A null pagetype throws at the first Equals.
            string ftype = string.Empty;
            if (pagetype.Equals("PPL_TYPEID"))
            {
                string ftypeemp = "";
                if (dateType.Equals("image"))
                {
                    ftypeemp = "'jpg','jpeg','gif','png','bmp'";
                }
                else
                {
                    ftypeemp = "'pdf'";
                }
                string[] strReplace = new string[6];
                strReplace[2] = Web_Url;
                strReplace[1] = ftypeemp;
                strReplace[3] = "mkhj_nd_dy/mkhj.BO_GENERATEPHOTO_CONV.ONLINEEMP_DATA.cfg&PARAMETERS=";
                strReplace[4] = EscapeSqlValue(id);
                strReplace[5] = "photourl";
                ftype = StringPlus.SqlReplace(strReplace);
            }
            else if (pagetype.Equals("XL_TYPEID"))
            {
                string ftypeemp = "";
                if (dateType.Equals("image"))
                {
                    ftypeemp = "'jpg','jpeg','gif','png','bmp'";
                }
                else
                {
                    ftypeemp = "'pdf'";
                }
                string[] strReplace = new string[6];
                strReplace[2] = Web_Url;
                strReplace[1] = ftypeemp;
                strReplace[3] = "mkhj_nd_dy/mkhj.BO_GENERATEPHOTO_CONV.PPL_DATA.cfg&PARAMETERS=";
                strReplace[4] = EscapeSqlValue(id);
                strReplace[5] = "photourl";
                ftype = StringPlus.SqlReplace(strReplace);
            }
            else if (pagetype.Equals("PRJKIND_TYPEID"))
            {
                string ftypeemp = "";
                if (dateType.Equals("image"))
                {
                    ftypeemp = "'jpg','jpeg','gif','png','bmp'";
                }
                else
                {
                    ftypeemp = "'pdf'";
                }
                string[] strReplace = new string[6];
                strReplace[2] = Web_Url;
                strReplace[1] = ftypeemp;
                strReplace[3] = "mkhj_nd_dy/mkhj.BO_GENERATEPHOTO_CONV.PRJKIND_DATA.cfg&PARAMETERS=";
                strReplace[4] = EscapeSqlValue(id);
                strReplace[5] = "photourl";
                ftype = StringPlus.SqlReplace(strReplace);
            }
            else if (pagetype.Equals("QM_TYPEID"))
            {
                string ftypeemp = "";
                if (dateType.Equals("image"))
                {
                    ftypeemp = "'jpg','jpeg','gif','png','bmp'";
                }
                else
                {
                    ftypeemp = "'pdf'";
                }
                string[] strReplace = new string[6];
                strReplace[2] = Web_Url;
                strReplace[1] = ftypeemp;
                strReplace[3] = "mkhj_nd_dy/mkhj.BO_GENERATEPHOTO_CONV.QUALITY_DATA.cfg&PARAMETERS=";
                strReplace[4] = EscapeSqlValue(id);
                // Quality records keep their link in ADDFILE.
                strReplace[5] = "ADDFILE";
                ftype = StringPlus.SqlReplace(strReplace);
            }
            return DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + ftype), null);
        }

        public override bool isHighModle(string DbName)
        {
            // Only the row with SERVICE_KEY 1 is read. A null SERVICE_NAME becomes -1, so it can
            // never match "1".
            string sql = "SELECT ISNULL(SERVICE_NAME,- 1) SERVICE_NAME FROM dbo.BO_BASIC_SERVICEMODEL WHERE SERVICE_KEY = 1";
            DataTable dt = DBCallCommon.GetDTUseSqlControl(Pub_Class.HandleUrl(new CMBD_17_0().checkCurrDbId(DbName) + sql), null);

            // The result is true only when the first row's value reads as "1". A null table, no
            // rows, or any other value, including -1, gives false. The default "0" is used when
            // obj2Str cannot produce a string.
            if (dt != null && dt.Rows.Count > 0 && "1".Equals(StringPlus.obj2Str(dt.Rows[0]["SERVICE_NAME"], "0")))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal. A null
            // value stays null rather than throwing.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
