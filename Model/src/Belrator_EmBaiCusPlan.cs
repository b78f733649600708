/*
 * A string-only data holder for one plan record, with no logic between any getter and setter. The
 * region's properties wrap private fields. The F-prefixed members and F_VisitState are
 * auto-properties. Callers fill it property by property and read it back unchanged.
 */
namespace Model
{
    /// <summary>
    /// Sylavan日检查上下班 增加字段配送方式_20200430
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        /// <summary>
        /// Address and xiwamaxtime are declared before the Model region, but their backing fields
        /// sit inside it and start as "".
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        #region Model
        /// <summary>
        /// Only _num has no initialiser, so Num is null until set while every other field starts as
        /// "".
        /// </summary>
        private string _num;
        private string _billid = "";
        private string _ETypeid = "";
        private string _Name = "";
        private string _ETypeName = "";
        /// <summary>
        /// BillDate is kept as text, so sorting or comparing dates on it compares characters unless
        /// the caller parses it first.
        /// </summary>
        private string _BillDate = "";
        private string _address = "";
        private string _comment = "";
        /// <summary>
        /// Deleted and Isstop are strings, so an unset record holds "" rather than any flag value,
        /// and callers must compare them as text.
        /// </summary>
        private string _deleted = "";
        private string _isstop = "";
        private string _xiwamaxtime = "";
        public string Num
        {
            set { _num = value; }
            get { return _num; }
        }
        public string Billid
        {
            set { _billid = value; }
            get { return _billid; }
        }
        public string ETypeid
        {
            set { _ETypeid = value; }
            get { return _ETypeid; }
        }
        public string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public string ETypeName
        {
            set { _ETypeName = value; }
            get { return _ETypeName; }
        }

        /// <summary>
        /// BillDate and FBillDate (below) have separate storage, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public string BillDate
        {
            set { _BillDate = value; }
            get { return _BillDate; }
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
        /// The auto-properties from here on have no initialiser, so each reads as null until set,
        /// while the region's fields other than _num read as "".
        /// </summary>
        public string FDescription { get; set; }
        public string FBillNameID { get; set; }
        public string FBillerID { get; set; }
        public string FBillerName { get; set; }
        public string FBillDate { get; set; }
        public string FBillNumberID { get; set; }
        public string FStuts { get; set; }
        public string F_VisitState { get; set; }
    }
}
