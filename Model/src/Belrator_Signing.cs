/*
 * Holds one staff sign-in record: type, times, position, address, customer, department, mileage
 * and spare fields. Each is a string with a getter and setter and no logic. No backing field has
 * an initializer, so every property reads null until assigned, and the code that fills the record
 * decides what each text value means. Coordinates, accuracy, times and mileage are all text, so
 * callers parse them before doing arithmetic.
 */
namespace Model
{
    /// <summary>
    /// uwooliu员工签到实体类
    /// </summary>
    public class Belrator_Signing
    {
        /// <summary>
        /// 签到类型,0-上班签到,1-下班签到,2-客户拜访,3-其他定位签到
        /// </summary>
        private string _qiantype;
        /// <summary>
        /// QianType keeps the code as text, e.g. "2", so callers compare strings rather than
        /// numbers, and nothing here rejects a value outside the listed codes.
        /// </summary>
        public string QianType
        {
            set { _qiantype = value; }
            get { return _qiantype; }
        }
        private string _LeaveAddress;
        /// <summary>
        /// 离开地址
        /// </summary>
        public string LeaveAddress
        {
            set { _LeaveAddress = value; }
            get { return _LeaveAddress; }
        }

        private string _lodeid;
        /// <summary>
        /// 组织id
        /// </summary>
        public string Lodeid
        {
            set { _lodeid = value; }
            get { return _lodeid; }
        }

        /// <summary>
        /// LoadTime and BetweenTime are strings with no fixed format, and nothing here relates them
        /// to Time or Endtime.
        /// </summary>
        private string _LoadTime;
        /// <summary>
        /// 上下班行驶时间
        /// </summary>
        public string LoadTime
        {
            set { _LoadTime = value; }
            get { return _LoadTime; }
        }
        private string _BetweenTime;
        /// <summary>
        /// 出差时间
        /// </summary>
        public string BetweenTime
        {
            set { _BetweenTime = value; }
            get { return _BetweenTime; }
        }
        /// <summary>
        /// Mileage is described as visit mileage and DayMileage as commute mileage;
        /// Belrator_UserSignData describes the same two names the other way round, so check the
        /// mapping before copying values across.
        /// </summary>
        private string _Mileage;
        /// <summary>
        /// 客户拜访里程量
        /// </summary>
        public string Mileage
        {
            set { _Mileage = value; }
            get { return _Mileage; }
        }
        private string _DayMileage;
        /// <summary>
        /// 上下班行驶里程量
        /// </summary>
        public string DayMileage
        {
            set { _DayMileage = value; }
            get { return _DayMileage; }
        }


        /// <summary>
        /// OnLinetype stores the status code as text, and the rule about switching back from
        /// offline is not enforced here; any string can be set.
        /// </summary>
        private string _onlinetype;
        /// <summary>
        /// 在线状态,0-在线(默认状态),1-离线(离线后才能切换在线状态)
        /// </summary>
        public string OnLinetype
        {
            set { _onlinetype = value; }
            get { return _onlinetype; }
        }
        private string _employeeid;
        /// <summary>
        /// 员工ID
        /// </summary>
        public string EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }


        /// <summary>
        /// Endtime is separate from Time, and no check links the two, so a record can hold an end
        /// time earlier than its start.
        /// </summary>
        private string _endtime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string Endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }

        private string _BTypeName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string BTypeName
        {
            set { _BTypeName = value; }
            get { return _BTypeName; }
        }

        private string _employeename;
        /// <summary>
        /// 员工名称
        /// </summary>
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        /// <summary>
        /// DepartmentID and DepartmentName, like EmployeeID and EmployeeName, are stored
        /// independently; setting an ID does not fill its name.
        /// </summary>
        private string _departmentid;
        /// <summary>
        /// 当前部门ID  
        /// </summary>
        public string DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        private string _departmentname;
        /// <summary>
        /// 当前部门名称
        /// </summary>
        public string DepartmentName
        {
            set { _departmentname = value; }
            get { return _departmentname; }
        }
        private string _time;
        /// <summary>
        /// 签到时间
        /// </summary>
        public string Time
        {
            set { _time = value; }
            get { return _time; }
        }
        /// <summary>
        /// longitude, latitude and Accuracy are text, so a value such as "31.23" must be parsed to
        /// a number before any distance check, and nothing here rejects text that does not parse.
        /// </summary>
        private string _longitude;
        /// <summary>
        /// 经度
        /// </summary>
        public string longitude
        {
            set { _longitude = value; }
            get { return _longitude; }
        }
        private string _latitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public string latitude
        {
            set { _latitude = value; }
            get { return _latitude; }
        }
        private string _address;
        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        private string _accuracy;
        /// <summary>
        /// 坐标精度(米)
        /// </summary>
        public string Accuracy
        {
            set { _accuracy = value; }
            get { return _accuracy; }
        }
        private string _comment;
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        /// <summary>
        /// obligate through obligate3 are general-purpose spare strings whose meaning depends on
        /// the code that writes them.
        /// </summary>
        private string _obligate;
        /// <summary>
        /// 备用1
        /// </summary>
        public string obligate
        {
            set { _obligate = value; }
            get { return _obligate; }
        }
        private string _obligate1;
        /// <summary>
        /// 备用2
        /// </summary>
        public string obligate1
        {
            set { _obligate1 = value; }
            get { return _obligate1; }
        }
        private string _obligate2;
        /// <summary>
        /// 备用3
        /// </summary>
        public string obligate2
        {
            set { _obligate2 = value; }
            get { return _obligate2; }
        }
        private string _obligate3;
        /// <summary>
        /// 备用4
        /// </summary>
        public string obligate3
        {
            set { _obligate3 = value; }
            get { return _obligate3; }
        }
        /// <summary>
        /// 客户拜访签到关联的客户档案ID
        /// </summary>
        public string BtypeId
        {
            // BtypeId is a separate value from BTypeName; setting the ID does not look up the
            // name.
            set { _btypeId = value; }
            get { return _btypeId; }
        }
        /// <summary>
        /// 客户拜访签到关联的客户档案ID
        /// </summary>
        private string _btypeId;
    }
}
