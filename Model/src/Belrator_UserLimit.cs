/*
 * Holds one limit setting (a type, sort, name and value) as string properties with no logic.
 */
namespace Model
{
    public class Belrator_UserLimit
    {
        #region Model
        /// <summary>
        /// _num has no initializer and reads null until set. Every other backing field, declared
        /// after the properties, starts as an empty string.
        /// </summary>
        private string _num;
        /// <summary>
        /// xiwamaxtime is stored as a plain string, and no time format is checked.
        /// </summary>
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string Deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }

        public string Num
        {
            set { _num = value; }
            get { return _num; }
        }
        public string TypeID_
        {
            set { _typeid_ = value; }
            get { return _typeid_; }
        }
        public string Sort
        {
            set { _sort = value; }
            get { return _sort; }
        }
        public string SortName
        {
            set { _sortname = value; }
            get { return _sortname; }
        }
        public string LimitType
        {
            set { _limittype = value; }
            get { return _limittype; }
        }
        public string LimitName
        {
            set { _limitname = value; }
            get { return _limitname; }
        }
        /// <summary>
        /// LimitValue is text, so a numeric limit such as "100" must be parsed by the code that
        /// applies it; nothing here checks it.
        /// </summary>
        public string LimitValue
        {
            set { _limitvalue = value; }
            get { return _limitvalue; }
        }
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }

        private string _typeid_ = "";
        private string _sort = "";
        private string _sortname = "";
        private string _limittype = "";
        private string _limitname = "";
        private string _limitvalue = "";
        private string _deleted = "";
        private string _comment = "";

        private string _xiwamaxtime = "";
        #endregion Model
    }
}
