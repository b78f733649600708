using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using DBUtility;
using Model;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户化类
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 导入周期返利方案数据
        /// </summary>
        /// <param name="staDate">开始时间</param>
        /// <param name="endDate1">结束时间</param>
        /// <param name="btypeids">客户</param>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            string queryPolicy = string.Format(StringResources.GetString(4020363), EscapeSql(endDate1), EscapeSql(staDate));
            DataTable dtPolicy = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), queryPolicy).Tables[0];
            string tempSql = string.Empty;
            string staDat2 = string.Empty;
            string endDat2 = string.Empty;
            string remark = string.Empty;
            string LossAdress = string.Empty;
            string applyreson = string.Empty;
            //获取有多少个返利方案
            if (dtPolicy.Rows.Count > 0)
            {
                for (int i = 0; i < dtPolicy.Rows.Count; i += 1)
                {
                    billCode = GetMaxBillCode(this, DBName);
                    LossAdress = ClientNumber;
                    DateTime dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766158)]));
                    staDat2 = dtime.ToString(StringResources.GetString(115449));
                    dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766177)]));
                    endDat2 = dtime.ToString(StringResources.GetString(115449));
                    remark = StringResources.GetString(766192);
                    string reasonPrefix = StringResources.GetString(766233);
                    string policyName = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(358857)]);
                    dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766238)]));
                    applyreson = string.Concat(reasonPrefix, policyName, dtime.ToString(StringResources.GetString(139370)));
                    string insertFormat = StringResources.GetString(766257);
                    object[] insertArgs = new object[14];
                    insertArgs[0] = LossAdress;
                    insertArgs[1] = billCode.Split(new char[] { (char)IntConstants.Get(238108) })[IntConstants.Get(238112)];
                    insertArgs[2] = EscapeSql(applyreson);
                    insertArgs[3] = EscapeSql(LoginId);
                    insertArgs[4] = DateTime.Now.ToString().Replace(StringResources.GetString(18625), StringResources.GetString(26802));
                    insertArgs[5] = staDat2;
                    insertArgs[6] = endDat2;
                    insertArgs[7] = IntConstants.Get(238140);
                    insertArgs[8] = remark;
                    insertArgs[9] = StringResources.GetString(767659);
                    insertArgs[10] = StringResources.GetString(767676);
                    insertArgs[11] = IntConstants.Get(238160);
                    insertArgs[12] = StringResources.GetString(767693);
                    insertArgs[13] = DateTime.Now;
                    tempSql = string.Format(insertFormat, insertArgs);
                    string[] sqlArr = new string[6];
                    sqlArr[0] = tempSql;
                    sqlArr[1] = StringResources.GetString(767710);
                    sqlArr[2] = LossAdress;
                    sqlArr[3] = StringResources.GetString(64599);
                    sqlArr[4] = DateTime.Now.ToShortDateString();
                    sqlArr[5] = StringResources.GetString(767852);
                    tempSql = string.Concat(sqlArr);
                    int classQuery = DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), tempSql);
                    string btypeid = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(31146)]);
                    string etypeid = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767861)]);
                    string typequery = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767899)]);
                    string detailType = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767914)]);
                    string checktype = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(359889)]);
                    if (classQuery > 0)
                    {
                        int iRetu1 = InsertPromotionPtype2PromotionClass(this, LossAdress, btypeid, etypeid, DBName);
                        int iRetu2 = InsertPromotionGift2PromotionClass(this, LossAdress, typequery, DBName);
                        int iRetu3 = InsertPromotionDetail2PromotionClass(this, LossAdress, detailType, DBName);
                        int iRetu4 = InsertPromotionStore2PromotionClass(this, LossAdress, checktype, DBName);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        ///获取新的单据编号
        /// </summary>
        private string GetNewBillCode(string DBName)
        {
            string BillCode = string.Empty;
            DataTable dt = this.GetMaxBIllcode(StringResources.GetString(22585), DBName);
            string dateTime;
            string currentCode;
            DateTime now;
            string prefix;
            if (dt.Rows.Count > 0 && Convert.ToString(dt.Rows[0][IntConstants.Get(238220)]) != "")
                prefix = Convert.ToString(dt.Rows[0][IntConstants.Get(238228)]).Substring(IntConstants.Get(238232));
            else
            {
                now = DateTime.Now;
                prefix = now.ToString(StringResources.GetString(115449));
            }
            dateTime = prefix;
            currentCode = string.Empty;
            if (dateTime.Contains(StringResources.GetString(22585)))
            {
                string datePart = dateTime.Substring(IntConstants.Get(238236), IntConstants.Get(238240));
                int count = Convert.ToInt32(dateTime.Substring(IntConstants.Get(238244)));
                string oldDate = datePart;
                now = DateTime.Now;
                if (oldDate == now.ToString(StringResources.GetString(139370)))
                {
                    count += 1;
                    currentCode = datePart + count.ToString(StringResources.GetString(767929));
                }
                else
                {
                    now = DateTime.Now;
                    currentCode = now.ToString(StringResources.GetString(139370)) + StringResources.GetString(767946);
                }
            }
            if (dt.Rows.Count > 0)
            {
                BillCode = StringResources.GetString(767963) + currentCode;
            }
            return BillCode;
        }
        /// <summary>
        /// 插入返利方案数据类型
        /// </summary>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            string queryPolicy = string.Concat(StringResources.GetString(767972), EscapeSql(ptypeid), StringResources.GetString(18361));
            DataTable dtPolicy = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), queryPolicy).Tables[0];
            string priceType = string.Empty;
            string count = string.Empty;
            if (dtPolicy.Rows.Count > 0)
            {
                priceType = Convert.ToString(dtPolicy.Rows[0][StringResources.GetString(236169)]);//价格类型
                count = Convert.ToString(dtPolicy.Rows[0][StringResources.GetString(236217)]);//返利数量
            }
            string upBrand = StringResources.GetString(815659);
            object[] parms = { EscapeSql(billNumberID), EscapeSql(price), EscapeSql(priceType), EscapeSql(count), "", EscapeSql(ptypeid), IntConstants.Get(238304), DateTime.Now.ToShortDateString() };
            string tempSql = string.Format(upBrand, parms);
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), tempSql);
        }

#if false // repeat of PunchListQuery.WorkshopAndCarLoad.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
