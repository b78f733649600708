/*
 * Builds home-page data for the current time: loads the user's rows, groups them by the
 * dispatch-mode column, and returns them as a JSON array, trimmed when more than five groups
 * remain.
 */
using System.Data;
using RALMEVEL.HashObject;
using Model.JsonClass;

namespace BLL.Interface
{
    public class TodayData : BaseInterfaceBLL
    {
        public TodayData()
        { }
        /// <summary>
        /// 综合首页取当前时间数据
        /// </summary>
        /// <returns></returns>
        public HashObject TodayyData(TodayDataaRootObject UPback)
        {
            DBUtility.PhoneInterface.BasePhoneInterface bpi = GetDBModelByUserCode(UPback.UserCode);

            DataTable dt = new DataTable();
            dt = DBUtility.PhoneInterface.TodayData.TodayyData(bpi, UPback);
            //根据列（调度方式）分组
            dt = this.DataTableGroupByColumn(dt, Enum_Today.调度方式);
            // Five or fewer groups are returned whole; above five, CutDataTableTopNumber receives
            // TopCount.TodayData - 1 as its count.
            if (dt.Rows.Count > 5)
            {
                return GetHashObject(GetRequestOkHashBase(), ResultCode.Success, "", "", ConvertDataTableToJsonArry(CutDataTableTopNumber(dt, TopCount.TodayData - 1)));

            }
            else
            {
                return GetHashObject(GetRequestOkHashBase(), ResultCode.Success, "", "", ConvertDataTableToJsonArry(dt));

            }
        }
      

 }
}
