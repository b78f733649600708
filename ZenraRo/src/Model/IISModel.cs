/*
 * Holds one IIS virtual-directory row for data binding: the server IP, the physical path, the
 * virtual directory name, the unit name it maps to, a remark and four spare text slots. Each
 * setter writes its backing field and then calls OnPropertyChanged from ViewModelBase with the
 * property's own name. There is no equality check, so a repeated assignment still notifies. No
 * value is validated, trimmed or converted before it is stored.
 */
using ZenraRo.Core.MVVM;

namespace ZenraRo.Model
{
    public partial class IISModel : ViewModelBase
    {
        #region 成员变量

        /// <summary>
        /// RowId is an int, so a row that never had its id assigned reads 0.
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
                OnPropertyChanged("RowId");
            }
        }

        /// <summary>
        /// ServerIP is free text. Nothing here checks that it is a well-formed address.
        /// </summary>
        private string _serverIP;

        /// <summary>
        /// 服务器默认IP
        /// </summary>
        public string ServerIP
        {
            get { return _serverIP; }
            set
            {
                _serverIP = value;
                OnPropertyChanged("ServerIP");
            }
        }

        private string _path;

        /// <summary>
        /// 路径
        /// </summary>

        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
                // The literal "Path" must stay in step with the property name, or name-based
                // bindings will miss the update.
                OnPropertyChanged("Path");
            }
        }

        private string _virtualName;

        /// <summary>
        /// 虚拟目录
        /// </summary>
        public string VirtualName
        {
            get { return _virtualName; }
            set
            {
                _virtualName = value;
                OnPropertyChanged("VirtualName");
            }
        }

        private string _corporateName;

        /// <summary>
        /// 虚拟目录对应的名称[单位名称]
        /// </summary>
        public string CorporateName
        {
            get { return _corporateName; }
            set
            {
                _corporateName = value;
                OnPropertyChanged("CorporateName");
            }
        }

        private string _remark;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set
            {
                _remark = value;
                OnPropertyChanged("Remark");
            }
        }

        /// <summary>
        /// Object1 to Object4 are generic spare strings. Nothing in this class gives them a
        /// meaning, so how they are used depends entirely on the code that fills and reads them.
        /// </summary>
        private string _object1;

        /// <summary>
        /// 备用1
        /// </summary>
        public string Object1
        {
            get { return _object1; }
            set
            {
                _object1 = value;
                OnPropertyChanged("Object1");
            }
        }

        private string _object2;

        /// <summary>
        /// 备用2
        /// </summary>
        public string Object2
        {
            get { return _object2; }
            set
            {
                _object2 = value;
                OnPropertyChanged("Object2");
            }
        }

        private string _object3;

        /// <summary>
        /// 备用3
        /// </summary>
        public string Object3
        {
            get { return _object3; }
            set
            {
                _object3 = value;
                OnPropertyChanged("Object3");
            }
        }

        private string _object4;

        /// <summary>
        /// 备用4
        /// </summary>
        public string Object4
        {
            get { return _object4; }
            set
            {
                _object4 = value;
                OnPropertyChanged("Object4");
            }
        }
        #endregion
    }
}
