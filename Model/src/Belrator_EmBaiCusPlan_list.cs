/*
 * Carries one customer entry of a visit plan as string properties with no logic. Most backing
 * fields start as an empty string, while _num and the four auto-properties at the end start null.
 */
using System;

namespace Model
{
    /// <summary>
    /// Sylavan默认员工点击任意客户，自动新增拜访记录
    /// </summary>
    public class Belrator_EmBaiCusPlan_list
    {
        /// <summary>
        /// Num is declared before its backing field _num, which has no initializer, so Num reads
        /// null until set, unlike Sort and the fields below it.
        /// </summary>
        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }
        #region Model
        private string _num;
        private string _billid = "";
        private string _Customerid = "";
        private string _CustomerName = "";
        private string _image = "";
        public string Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        private string _Sort = "";
        private string _comment = "";
        private string _deleted = "";
        private string _isstop = "";
        private string _xiwamaxtime = "";

        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string Billid
        {
            set { _billid = value; }
            get { return _billid; }
        }
        public string Customerid
        {
            set { _Customerid = value; }
            get { return _Customerid; }
        }
        public string CustomerName
        {
            set { _CustomerName = value; }
            get { return _CustomerName; }
        }

        public string Image
        {
            set { _image = value; }
            get { return _image; }
        }
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        public string Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }
        public string Isstop
        {
            set { _isstop = value; }
            get { return _isstop; }
        }
        #endregion Model
        /// <summary>
        /// Edition, Guid, Unit and FRemarks are auto-properties without initializers. Guid here is
        /// a string property, so a value assigned to it is not checked as a GUID.
        /// </summary>
        public string Edition { get; set; }
        public string Guid { get; set; }
        public string Unit { get; set; }
        public string FRemarks { get; set; }
    }
}
