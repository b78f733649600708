/*
 * Holds one account-set row for data binding. Each property stores its value in a private field
 * and then passes its own name to OnPropertyChanged from ViewModelBase. No setter compares the old
 * and new values, so assigning the same value again still raises the notification. Nothing here
 * validates or converts input: null, empty and unknown values are all stored as given.
 */
using ZenraRo.Core.MVVM;

namespace ZenraRo.Model
{
    public partial class AccountSetModel : ViewModelBase
    {
        #region 成员变量

        /// <summary>
        /// RowId is an int, so a row whose id was never set reads 0.
        /// </summary>
        private int _rowId;

        /// <summary>
        /// 行标识
        /// </summary>
        public int RowId
        {
            get { return _rowId; }
            set
            {
                _rowId = value;
                // The string passed must match the property name exactly, or bindings watching
                // RowId will not see the change.
                OnPropertyChanged("RowId");
            }
        }

        private string _zTCode;

        /// <summary>
        /// 账套编码
        /// </summary>
        public string ZTCode
        {
            get { return _zTCode; }
            set
            {
                _zTCode = value;
                OnPropertyChanged("ZTCode");
            }
        }

        private string _zTName;

        /// <summary>
        /// 账套名称
        /// </summary>
        public string ZTName
        {
            get { return _zTName; }
            set
            {
                _zTName = value;
                OnPropertyChanged("ZTName");
            }
        }

        /// <summary>
        /// Stored as a raw string code. The setter accepts any text, including null or a code that
        /// is not among those listed in the summary.
        /// </summary>
        private string _editionType;

        /// <summary>
        /// 产品类型，为FBBU 就是基本通用型  FBBS集团型 FBBT通用快速型 FBBC通用铁路型 FBBR通用商务活动 FBBW物资管理系统（RenviVik_V6Setup）
        /// </summary>
        public string EditionType
        {
            get { return _editionType; }
            set
            {
                _editionType = value;
                OnPropertyChanged("EditionType");
            }
        }

        private string _editionName;

        /// <summary>
        /// 产品名称
        /// </summary>
        public string EditionName
        {
            get { return _editionName; }
            set
            {
                _editionName = value;
                OnPropertyChanged("EditionName");
            }
        }

        private string _showEditionName;

        /// <summary>
        /// 产品显示名称
        /// </summary>
        public string ShowEditionName
        {
            get { return _showEditionName; }
            set
            {
                _showEditionName = value;
                OnPropertyChanged("ShowEditionName");
            }
        }

        private string _sqlDatatBase;

        /// <summary>
        /// SQL数据库
        /// </summary>
        public string SqlDatatBase
        {
            get { return _sqlDatatBase; }
            set
            {
                _sqlDatatBase = value;
                OnPropertyChanged("SqlDatatBase");
            }
        }

        private string _virtual;

        /// <summary>
        /// 虚拟目录
        /// </summary>
        public string Virtual
        {
            get { return _virtual; }
            set {
                _virtual = value;
                OnPropertyChanged("Virtual");
            }
        }

        /// <summary>
        /// Kept as text rather than a bool. Which values mean enabled or disabled is decided
        /// wherever State is read.
        /// </summary>
        private string _state;

        /// <summary>
        /// 是否有效,（停用或启动）
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                OnPropertyChanged("State");
            }
        }

        #endregion

    }
}
