/*
 * Defines two attendance records. One is a full sign-in and sign-out record with many extra
 * fields; the other is a smaller result shape with the fields a sign query returns. Both are
 * property bags with no logic, and nothing here copies values from one to the other or checks
 * them. Almost every member is a string that starts null, with CreateDateTime and IsNewApp as the
 * typed exceptions. UserID is the one member that shares storage with another.
 */
using Model.JsonClass;
using System;

namespace Model
{
    /// <summary>
    /// UWooliu考勤模块
    /// </summary>
    public class Belrator_UserSignData
    {
        /// <summary>
        /// The empty constructor leaves every auto-property at its default: null strings,
        /// DateTime.MinValue for CreateDateTime and false for IsNewApp.
        /// </summary>
        public Belrator_UserSignData()
        { }

        /// <summary>
        /// SignType is text, so type codes compare as strings; nothing here lists or checks the
        /// allowed values.
        /// </summary>
        public string SignType { get; set; }
        /// <summary>
        /// 离线标记 1-离线，2-在线
        /// </summary>
        public string OffLine { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string LoginID { get; set; }
        /// <summary>
        /// 组织
        /// </summary>
        public string LodeID { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string BTypeID { get; set; }
        /// <summary>
        /// 绑定设备ID
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 签到时间
        /// </summary>
        public string SignTime { get; set; }
        /// <summary>
        /// 签到经度
        /// </summary>
        public string Longitude { get; set; }
        /// <summary>
        /// 签到纬度
        /// </summary>
        public string Latitude { get; set; }
        /// <summary>
        /// 签到坐标精度
        /// </summary>
        public string Accuracy { get; set; }
        /// <summary>
        /// 签到地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 签退时间
        /// </summary>
        public string SignOutTime
        {
            // Sign-out values are stored apart from the sign-in ones above. A record can have
            // SignTime set and SignOutTime null, and nothing checks that sign-out comes later.
            get; set;
        }
        /// <summary>
        /// 签退经度
        /// </summary>
        public string SignOutLongitude
        {
            get; set;
        }
        /// <summary>
        /// 签退纬度
        /// </summary>
        public string SignOutLatitude
        {
            get; set;
        }
        /// <summary>
        /// 签退坐标精度
        /// </summary>
        public string SignOutAccuracy
        {
            get; set;
        }
        /// <summary>
        /// 签退地址
        /// </summary>
        public string SignOutAddress
        {
            get; set;
        }
        /// <summary>
        /// 签退备注
        /// </summary>
        public string SignOutComment
        {
            get; set;
        }
        /// <summary>
        /// 上下班行驶里程量
        /// </summary>
        public string Mileage
        {
            // Described here as commute mileage, the opposite of Belrator_Signing.Mileage; keep
            // the mapping consistent when converting between the two.
            get; set;
        }
        /// <summary>
        /// 客户拜访行驶里程量
        /// </summary>
        public string DayMileage
        {
            get; set;
        }
        /// <summary>
        /// 出差时间
        /// </summary>
        public string BetweenTime
        {
            get; set;
        }
        /// <summary>
        /// 上下班行驶时间
        /// </summary>
        public string LoadTime
        {
            get; set;
        }

        /// <summary>
        /// 工作台签到返回ID
        /// </summary>

        public string SignByWorkBenchID { get; set; }
        /// <summary>
        /// 根据工作台签到标记
        /// </summary>
        public string SignByWorkBenchIn { get; set; }

        /// <summary>
        /// 标记临时拜访
        /// </summary>
        public string SignByTempVisit { get; set; }
        /// <summary>
        /// 停留时间
        /// </summary>
        public string StayTime { get; set; }
        /// <summary>
        /// LAT and LNG, PositionLat and PositionLng, and Longitude and Latitude are three
        /// independent pairs; writing one pair leaves the others unchanged.
        /// </summary>
        public string LAT { get; set; }
        public string LNG { get; set; }
        /// <summary>
        /// CreateDateTime is a DateTime struct, so an unset value is DateTime.MinValue rather than
        /// null; a caller testing for a missing time checks against that value.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        public string UserId { get; set; }
        public string SignTypeID { get; set; }
        public string AddDateTime { get; set; }
        public string Signnumber { get; set; }
        public string id { get; set; }
        public string issign { get; set; }
        public string BAddress { get; set; }
        public string SignIn { get; set; }
        public string Tell { get; set; }
        public string BName { get; set; }
        public string contactMan { get; set; }
        public string UserName { get; set; }
        public string UserID { get { return UserId; } set { UserId = value; } } // same value as UserId: JSON names match case-insensitively
        public string IsReWrite { get; set; }
        public string ReWriteTime { get; set; }
        public string UpDataTime { get; set; }
        public string ReWriteContent { get; set; }
        public string ReWritepersonName { get; set; }
        public string Organization { get; set; }
        public string IsReMove { get; set; }
        public string Signing { get; set; }
        public string SignFomt { get; set; }
        public string SaleManID { get; set; }
        public string SaleManName { get; set; }
        public string APPVersion { get; set; }
        /// <summary>
        /// IsNewApp is a bool and defaults to false, so a record that never sets it reads as not
        /// new.
        /// </summary>
        public bool IsNewApp { get; set; }
        public string Mark { get; set; }
        /// <summary>
        /// Radious is text, so a radius such as "200" must be parsed before it is compared with a
        /// distance.
        /// </summary>
        public string Radious { get; set; }
        public string CompanyId { get; set; }
        public string PositionLat { get; set; }
        public string PositionLng { get; set; }
        public string ReMark { get; set; }
        public string Counter { get; set; }
        public string CDate { get; set; }
        public string TimeLabel { get; set; }
        public string UserNumberID { get; set; }
        public string DepNumberID { get; set; }
        public string TKey { get; set; }

    }

    /// <summary>
    /// UWooliu考勤返回数据
    /// </summary>
    public class Belrator_UserSignDataModel
    {
        /// <summary>
        /// This result model carries a subset of the sign fields plus BTypeName, which the full
        /// record lacks. It holds no reference to a Belrator_UserSignData, so both must be filled
        /// separately.
        /// </summary>
        public string LoginID { get; set; }

        public string SignType { get; set; }
        public string LodeID { get; set; }
        public string BTypeID { get; set; }
        public string BTypeName { get; set; }
        public string DeviceID { get; set; }
        public string SignTime { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Accuracy { get; set; }
        public string Address { get; set; }
        public string SignOutTime { get; set; }
        public string SignOutAddress { get; set; }
        /// <summary>
        /// Mileage and DayMileage here carry no summaries, so which one is commute and which is
        /// visit mileage depends on the code that fills them.
        /// </summary>
        public string Mileage { get; set; }
        public string DayMileage { get; set; }
        public string BetweenTime { get; set; }
        public string LoadTime { get; set; }
        public string Comment { get; set; }
    }
}
