/*
 * Serves JSON for the platform, style, user-setting and grasp-pay screens. Most actions take SQL
 * text from dicXml by key, fill it through DataHandle.FormatSQLString, run it with DbHelperSQL
 * against DbContext.Current, and serialize the resulting DataTables. Company-wide lists come from
 * ACT_* helpers for LoginUser.CompanyID. GetGraspPayData instead wraps its result in ResponseData,
 * where ResultCode 0 marks success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Data;
using DBUtility;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController:BaseController
    {
          /// <summary>
        /// 获取指定用户的平台的风格列表
        /// </summary>
        /// <param name="styleID">风格ID如StyleStr1，StyleStr2……StyleStr18 多个逗号隔开</param>
        /// <returns>返回风格对应的系统名称列表及对应页面字段名称列表，以逗号隔开，json格式</returns>
        public string GetUserPlatformStyleFieldOfSysID(string styleID)
        {

            // Any character other than a letter, digit or comma rejects the whole list.
            // "StyleStr1,StyleStr2" passes, while a space after the comma fails.
            if (string.IsNullOrEmpty(styleID) || !styleID.All(c => char.IsLetterOrDigit(c) || c == ','))
            {
                // On failure the result is "0" and the field names differ from the success keys
                // style1 and style2, so callers must check result before reading data.
                return JsonConvert.SerializeObject(new { result = "0", sidOfStyle = "", stynameOfStyle = "" });
            }


            // Both queries receive the same comma list unchanged.
            string sqlStyle = DataHandle.FormatSQLString(dicXml.GetElementString("GetStyleInfo"), styleID);
            DataTable dtStyle = DbHelperSQL.Query(sqlStyle, null, DbContext.Current).Tables[0];

            string sqlStyle2 = DataHandle.FormatSQLString(dicXml.GetElementString("GetEquipType"), styleID);
            DataTable dtStyle2 = DbHelperSQL.Query(sqlStyle2, null, DbContext.Current).Tables[0];

            return JsonConvert.SerializeObject(new { result = "1", style1 = dtStyle, style2 = dtStyle2 });
        }
        /// <summary>
        /// 获取指定用户的设置信息
        /// </summary>
        /// <param name="type">填空值1首页定制2平台风格</param>
        public string InitUserConfig(string type, string loginID) // 1时：首页定制 2时平台风格
        {
            // Starts with no rows, so for any type other than "1" the later Rows.Count checks are
            // false and the page fields stay empty.
            DataTable dtPageFieldAll = new DataTable();
            if (type == "1")//如果是首页定制，则查询指定的ID的数据
            {
                // A loginID that is not a whole number becomes "0" here.
                string sql11 = DataHandle.FormatSQLString(dicXml.GetElementString("GetHomePagePartition"), ToSqlId(loginID));
                dtPageFieldAll = DbHelperSQL.Query(sql11, null, DbContext.Current).Tables[0];
            }

            // The returned loginID comes from A_Login_ID, not from the loginID parameter.
            string loginUserID = A_Login_ID;
            DataTable dtType = ACT_GraspPay.GetGraspPayType(LoginUser.CompanyID, DbContext.Current);
            DataTable dtBusiness = ACT_Business.GetBusinessList(LoginUser.CompanyID, DbContext.Current);

            DataTable dtPageField = new DataTable();
            if (dtPageFieldAll.Rows.Count > 0)
            {
                // Only the first partition row is used. Its BtnField text goes through
                // GetPageFieldJson and is then read back as a table.
                dtPageField = JsonConvert.DeserializeObject<DataTable>(GetPageFieldJson(dtPageFieldAll.Rows[0]["BtnField"].ToString()));
            }

            DataTable dtStyleList = DbHelperSQL.Query(dicXml.GetElementString("GetStyleList"), null, DbContext.Current).Tables[0];
            DataTable dtSType = ACT_SType.GetSTypeList(LoginUser.CompanyID, DbContext.Current);
            DataTable dtEquipType = DbHelperSQL.Query(dicXml.GetElementString("GetEquipTypeList"), null, DbContext.Current).Tables[0];

            string sql = DataHandle.FormatSQLString(dicXml.GetElementString("GetCompanySpeciality"));
            DataTable dtPartTreeLeftID = DbHelperSQL.Query(sql, null, DbContext.Current).Tables[0];

            DataTable dtAType = ACT_AType.GetATypeList(LoginUser.CompanyID, DbContext.Current);
            // CopyToDataTable throws InvalidOperationException when the filter matches no rows, so
            // an empty user list fails the whole call.
            DataTable dtUser = ACT_User.GetUserList(LoginUser.CompanyID, "", DbContext.Current).Select(dicXml.GetElementString("UserListFilter")).CopyToDataTable();
            DataTable dtTeam = ACT_Team.GetTeamList(LoginUser.CompanyID, DbContext.Current);

            // "0" is sent when there is no partition row to build tree data from.
            string TreeLeftTData = "0";
            if (dtPageFieldAll.Rows.Count > 0)
            {
                TreeLeftTData = GetTreeLeftData(dtPageFieldAll.Rows[0]["PagePartition"].ToString());
            }

            return JsonConvert.SerializeObject(new
            {
                typeList = dtType,
                loginID = loginUserID,
                businessList = dtBusiness,
                pageField = dtPageField,
                styleList = dtStyleList,
                sTypeList = dtSType,
                equipTypeList = dtEquipType,
                specialityList = dtPartTreeLeftID,
                aTypeList = dtAType,
                userList = dtUser,
                teamList = dtTeam,
                pagePartition = dtPageFieldAll,
                treeLeftData = TreeLeftTData
            });
        }

        /// <summary>
        /// 判断班组或队伍下是否有平台
        /// </summary>
        /// <param name="teamID">班组或队伍ID</param>
        public string BoolUserTeamHavePlatform(string teamID)
        {
            string sql = DataHandle.FormatSQLString(dicXml.GetElementString("GetBoolUserTeamHavePlatform"), ToSqlId(teamID));

            // The cast unboxes, so the scalar must be a boxed int. A null or another numeric type
            // throws instead of returning "0".
            if ((int)DbHelperSQL.GetSingle(sql, null, DbContext.Current) > 0)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        public string GetDispatchTeamUserList(string TeamID)
        {
            object para = new { TeamID = TeamID };
            // The TeamID value is passed as a query parameter through para, and the context is
            // disposed after the query.
            using (var dba = new DbContext(DbHelperSQL.connectionString, DbContext.Current))
            {
                string sqlWh = DataHandle.FormatSQLString(dicXml.GetElementString("GetDispatchTeamUser"));
                // The whole DataSet is serialized, not Tables[0], so the JSON is an object keyed
                // by table name.
                return JsonConvert.SerializeObject(DbHelperSQL.Query(sqlWh, para, dba,CommandType.Text));
            }
        }

        /// <summary>
        /// 抓包类型
        /// </summary>
        public string GetTypeList()
        {
            DataTable dt = ACT_GraspPay.GetGraspPayType(LoginUser.CompanyID, DbContext.Current);
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 获取用户班组下的平台列表
        /// </summary>
        /// <param name="teamID">所选择的维护队或者班组ID</param>
        /// <returns>返回json数据</returns>
        public string GetPlatformUnderUserTeam(string teamID, string loginID)
        {
            string intFirstPlatform = "";
            DataTable dt = new DataTable();
            DataTable dtFirstFastPlatform = new DataTable();
            // Only a loginID that NConvert.ToInt turns into a positive number is queried;
            // otherwise the fallback table stays empty.
            if (NConvert.ToInt(loginID) > 0)
            {
                // Both platform queries append the same filter that excludes two LeadCompanyID
                // values.
                string sqlLoginPlatform = DataHandle.FormatSQLString(dicXml.GetElementString("GetPlatformUnderUserTeamOfCoreUserwithID"), loginID, " and s.LeadCompanyID not in ('1617','1618')");
                dtFirstFastPlatform = DbHelperSQL.Query(sqlLoginPlatform, null, DbContext.Current).Tables[0];
            }

            if (NConvert.ToInt(teamID) > 0)
            {
                string sql = DataHandle.FormatSQLString(dicXml.GetElementString("GetPlatformUnderUserTeamOfTeamID"), teamID, " and s.LeadCompanyID not in ('1617','1618')");

                dt = DbHelperSQL.Query(sql, null, DbContext.Current).Tables[0];
            }

            // Team platforms win. The login platforms are sent only when the team query gives no
            // rows, and an empty table is sent when neither query runs.
            if (dt.Rows.Count > 0)
            {
                return JsonConvert.SerializeObject(dt);
            }
            else
            {
                return JsonConvert.SerializeObject(dtFirstFastPlatform);
            }
        }
        /// <summary>
        /// 联合查询抓包和付费清单
        /// </summary>
        public string GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize)
        {
            ResponseData data = new ResponseData();
            // ResultCode starts at 1 and becomes 0 only after the data call returns, so an
            // exception leaves 1 together with its message.
            data.ResultCode = 1;
            try
            {
                int totalCount = 0;
                // totalCount is filled by ref and reported as PageCount.
                DataTable dtlist = Editions.Web().GetGraspPayData(Business_ID, STypeID, ATypeID, UserID, page, pageSize, ref totalCount, DbName, EditionName);
                data.PageCount = totalCount;
                data.ResultData = dtlist;

                data.ResultCode = 0;
                return JsonConvert.SerializeObject(data);
            }
            catch (Exception err)
            {
                data.ResultMsg = err.Message;
                return JsonConvert.SerializeObject(data);
            }
        }

        /// <summary>
        /// Reduces an id to its parsed integer text: "12" gives "12", " 7" gives "7", and "12a",
        /// empty or null give "0".
        /// </summary>
        private static string ToSqlId(string value)
        {
            int id;
            return int.TryParse(value, out id) ? id.ToString() : "0";
        }
    }
}
