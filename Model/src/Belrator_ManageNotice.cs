/*
 * Holds one notice record (title, content, time, sender and receiver) as settable properties with
 * no logic. Num is an int starting at 0, the string fields start empty and PushType starts null.
 */
namespace Model
{
    /// <summary>
    /// UWooliu管理通知实体类
    /// </summary>
    public class Belrator_ManageNotice
    {
        #region Model
        private int _num;
        /// <summary>
        /// 接收人名称
        /// </summary>
        public string ReciveName
        {
            set { _ReciveName = value; }
            get { return _ReciveName; }
        }

        /// <summary>
        /// ReciveID and ReciveName are separate values; setting one does not look up or change the
        /// other.
        /// </summary>
        private string _ReciveID = "";
        public string ReciveID
        {
            get { return _ReciveID; }
            set { _ReciveID = value; }
        }
        private string _noticetitle = "";
        private string _content = "";
        private string _time = "";
        private string _employeeid = "";
        private string _ReciveName = "";
        /// <summary>
        /// Num is an int, so an unset notice reads 0 rather than null or empty.
        /// </summary>
        public int Num
        {
            set { _num = value; }
            get { return _num; }
        }

        private string _employeename = "";

        /// <summary>
        /// 通知标题
        /// </summary>

        public string NoticeTitle
        {
            set { _noticetitle = value; }
            get { return _noticetitle; }
        }
        /// <summary>
        /// 通知内容
        /// </summary>
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 通知时间
        /// </summary>
        public string Time
        {
            // Time is stored as text, and no date format is checked or converted here.
            set { _time = value; }
            get { return _time; }
        }
        /// <summary>
        /// 通知人
        /// </summary>
        public string EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        /// <summary>
        /// 通知人
        /// </summary>
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }

        /// <summary>
        /// 推送类型 DMW
        /// </summary>
        public string PushType { get; set; }
        #endregion Model
    }
}
