/*
 * Holds registration data as string properties: times, hardware codes, user count, edition type
 * and stop flag, plus contact fields. None of the backing fields has an initializer, so every
 * property reads null until assigned.
 */
using System;

namespace Model
{
    /// <summary>
    /// UbelratorRegister
    /// </summary>
    public class Belrator_Register
    {
        #region Model
        private string _FirstStartTime;
        private string _pchardware;
        /// <summary>
        /// 注册时间
        /// </summary>
        public string FirstStartTime
        {
            set { _FirstStartTime = value; }
            get { return _FirstStartTime; }
        }

        private string _RegisterTime;

        /// <summary>
        /// 电脑窗口硬件注册码
        /// </summary>
        public string Pchardware
        {
            set { _pchardware = value; }
            get { return _pchardware; }
        }
        private string _RegisterEndTime;
        /// <summary>
        /// 记录操作最后时间
        /// </summary>
        public string RegisterTime
        {
            set { _RegisterTime = value; }
            get { return _RegisterTime; }
        }
        /// <summary>
        /// 到期时间
        /// </summary>
        public string RegisterEndTime
        {
            // RegisterEndTime and FirstStartTime are strings, so comparing them as dates needs
            // parsing by the caller; nothing here checks that the end time follows the start.
            set { _RegisterEndTime = value; }
            get { return _RegisterEndTime; }
        }
        private string _RegisterUsercount;
        /// <summary>
        /// 注册人数
        /// </summary>
        public string RegisterUsercount
        {
            // RegisterUsercount is text too, so a value such as "5" must be parsed before it is
            // compared with a count of users.
            set { _RegisterUsercount = value; }
            get { return _RegisterUsercount; }
        }
        private string _RegisterHardWareInfo;
        /// <summary>
        /// 调用的硬件注册码信息
        /// </summary>
        public string RegisterHardWareInfo
        {
            set { _RegisterHardWareInfo = value; }
            get { return _RegisterHardWareInfo; }
        }
        private string _Type;
        /// <summary>
        /// 版本类型
        /// </summary>
        public string Type
        {
            set { _Type = value; }
            get { return _Type; }
        }
        private string _IsStop;
        /// <summary>
        /// 停用
        /// </summary>
        public string IsStop
        {
            // IsStop is a string, not a bool, so the meaning of its values is set by the code that
            // writes it.
            set { _IsStop = value; }
            get { return _IsStop; }
        }
        #endregion Model
        public string Oemcode { get; set; }
        public string DateTimes { get; set; }
        public string BusinessPhone { get; set; }
        public string RightRank { get; set; }
        public string CompanyName { get; set; }
        public string Mobile { get; set; }
    }
}
