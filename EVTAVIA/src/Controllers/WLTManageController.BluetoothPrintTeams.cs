/*
 * Saves Bluetooth print groups and serves the product print scheme page with its category data. A
 * group in T_BluetoothPrintTeam is linked to representatives from T_Reps and to products from
 * T_Products. Saving builds one multi-statement SQL string from comma-separated ID lists and runs
 * it only after a name-uniqueness count passes. Each linked rep or product gets a row in a link
 * table and also has the BluetoothTeamID pointer on its own row set to the group.
 */
using System;
using System.Web;
using System.Web.Mvc;
using DBUtility;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /**********************************************蓝牙打印************************************************/
        /// <summary>
        /// 蓝牙打印--保存商品打印组（新增代表）
        /// </summary>
        /// <param name="teamID">有值：编辑 空：新增</param>
        /// <param name="teamName"></param>
        /// <param name="userIDs">代表集合</param>
        /// <param name="styleIDs">商品集合</param>
        /// <returns></returns>
        public string SubmitBluetoothPrintTeam(string teamID, string teamName, string userIDs, string styleIDs)
        {
            try
            {
                // teamName passes through Util.replaceStr and goes into the SQL text as is. The
                // count query that follows finds any group with the same name.
                teamName = Util.replaceStr(teamName);
                string yuxu = string.Empty;
                //商品组名称是否重复
                string sql = string.Concat("select count(1) from T_BluetoothPrintTeam where Name='", teamName, "'");
                DbHelperSQL dbHelper;
                ResponseData retD;
                // An empty or null teamID creates a new group with a GUID without hyphens, owned
                // by the current user's TeamID.
                if (string.IsNullOrEmpty(teamID))
                {
                    teamID = Guid.NewGuid().ToString("N");
                    string[] param = new string[15];
                    param[0] = "insert into T_BluetoothPrintTeam(ID,Name,TeamID) values('";
                    param[1] = teamID;
                    param[2] = "','";
                    param[3] = teamName;
                    param[4] = "','";
                    param[5] = Utils.getUser(this).TeamID;
                    //新增打印代表
                    param[6] = "');insert into T_BluetoothPrintRep(RepID,BluetoothTeamID) select ID,'";
                    param[7] = teamID;
                    param[8] = "' from T_Reps where ID in('";
                    // Each comma list becomes a quoted IN list after its quotes are doubled: a,b
                    // turns into in('a','b'). An empty list gives in(''). A null list throws, and
                    // the catch turns that into a 5000 response.
                    param[9] = userIDs.Replace("'", "''").Replace(",", "','");
                    //新增商品方案
                    param[10] = string.Concat("');update T_Reps set BluetoothTeamID='", teamID, "' where ID in('", userIDs.Replace("'", "''").Replace(",", "','"), "');insert into T_BluetoothPrintStyle(StyleID,BluetoothTeamID) select ID,'");
                    param[11] = teamID;
                    param[12] = "' from T_Products where ID in('";
                    param[13] = styleIDs.Replace("'", "''").Replace(",", "','");
                    param[14] = string.Concat("');update T_Products set BluetoothTeamID='", teamID, "' where ID in('", styleIDs.Replace("'", "''").Replace(",", "','"), "')");

                    yuxu = string.Concat(param);
                }
                else
                {
                    // The ID is escaped before it is appended to the duplicate check. The check
                    // then skips this group, so keeping the group's own name passes.
                    teamID = teamID.Replace("'", "''");
                    sql = string.Concat(sql, " and ID<>'", teamID, "'");
                    /*编辑打印代表数据*/
                    string[] param = new string[29];
                    param[0] = "update T_BluetoothPrintTeam set Name='";
                    param[1] = teamName;
                    param[2] = "' where ID='";
                    param[3] = teamID;
                    // Editing replaces the links instead of comparing them. Old rep links are
                    // deleted and their T_Reps pointers cleared, then the new list is inserted and
                    // pointed at the group.
                    param[4] = "';delete from T_BluetoothPrintRep where BluetoothTeamID='";
                    param[5] = teamID;
                    param[6] = "';update T_Reps set BluetoothTeamID=null where BluetoothTeamID='";
                    param[7] = teamID;
                    param[8] = "';insert into T_BluetoothPrintRep(RepID,BluetoothTeamID) select ID,'";
                    param[9] = teamID;
                    param[10] = "' from T_Reps where ID in('";
                    param[11] = userIDs.Replace("'", "''").Replace(",", "','");
                    param[12] = "');update T_Reps set BluetoothTeamID='";
                    param[13] = teamID;
                    param[14] = "' where ID in('";
                    param[15] = userIDs.Replace("'", "''").Replace(",", "','");
                    /*编辑打印组商品方案*/
                    param[16] = "');delete from T_BluetoothPrintStyle where BluetoothTeamID='";
                    param[17] = teamID;
                    param[18] = "';insert into T_BluetoothPrintStyle(StyleID,BluetoothTeamID) select ID,'";
                    param[19] = teamID;
                    param[20] = "' from T_Products where ID in('";
                    param[21] = styleIDs.Replace("'", "''").Replace(",", "','");
                    // Product pointers are cleared after the new link rows are inserted but before
                    // the new pointers are set. Moving the clear after the set would wipe out the
                    // new assignment.
                    param[22] = "');update T_Products set BluetoothTeamID=null where BluetoothTeamID='";
                    param[23] = teamID;
                    param[24] = "';update T_Products set BluetoothTeamID='";
                    param[25] = teamID;
                    param[26] = "' where ID in('";
                    param[27] = styleIDs.Replace("'", "''").Replace(",", "','");
                    param[28] = "')";

                    yuxu = string.Concat(param);
                }
                dbHelper = new DbHelperSQL(PubConstant.ConnectionString, ControllerContext);

                retD = new ResponseData();
                // The code starts as failure. A duplicate name returns that failure with a message
                // and runs nothing. Otherwise, success needs a positive count from ExecuteSql.
                retD.code = Constant.OPERATE_FAIL;
                if (Convert.ToInt32(dbHelper.GetSingle(sql)) > 0)
                    retD.msg = "打印组名称已存在";
                else
                    retD.code = dbHelper.ExecuteSql(yuxu) > 0 ? Constant.OPERATE_SUCCESS : Constant.OPERATE_FAIL;

                return JSONHelper.ObjectToJSON(retD);
            }
            catch (Exception ex)
            {
                return JSONHelper.ObjectToJSON(ReturnResponseData("出现异常", 5000, ex.Message));
            }
        }
        #region 蓝牙打印，商品打印方案
        /// <summary>
        /// 跳转到商品打印方案界面
        /// </summary>
        /// <returns></returns>
        public ActionResult AddPtypeShow()
        {
            return View();
        }
        /// <summary>
        /// 商品打印方案数据加载
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPtypeShow()
        {
            // bigTypePram picks Product or Stock categories from active T_ClassInfo rows, ordered
            // by PID then ID. Any other value leaves sql empty.
            string dataType = Convert.ToString(Request["bigTypePram"]);
            JsonResult retJR = new JsonResult();
            string sql = "";

            if ("Product" == dataType)
                sql = "select orderNum=ROW_NUMBER() over(order by getdate()),ID as typeID,Name as typeName,PID as typePid from T_ClassInfo where State=1 and Type='Product' order by PID,ID";
            else if ("Stock" == dataType)
                sql = "select orderNum=ROW_NUMBER() over(order by getdate()),ID as typeID,Name as typeName,PID as typePid from T_ClassInfo where State=1 and Type='Stock' order by PID,ID";

            // Data already holds a JSON string, so the JsonResult encodes it again as a JSON
            // string value. AllowGet lets GET requests receive it.
            retJR.Data = JSONHelper.ObjectToJSON(DataUtil.DataTableToDictionary(new DbHelperSQL(PubConstant.ConnectionString, ControllerContext).Query(sql).Tables[0]));
            retJR.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            return retJR;
        }
        #endregion
        /**********************************************************************************************************************/
    }
}
