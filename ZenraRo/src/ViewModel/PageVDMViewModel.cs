/*
 * Backs a page that lists virtual directories and sends the user to the add, edit or account
 * pages. The constructor starts a task that hands windowLoad a reload of the list. That reload
 * replaces IISModels with models built from the first table of a dataset fetched through
 * VirtualDirectoryHelper. The add and edit commands set CommonHelper.EditVirtualDirectory before
 * invoking the page-switching delegate, so the page they open sees the model they chose.
 */
using System.Data;
using System.Collections.ObjectModel;

using System.Windows;
using System.Windows.Input;

using ZenraRo.Model;
using ZenraRo.Core.MVVM;
using ZenraRo.Core.Helper;
using ZenraRo.Command;

namespace ZenraRo.ViewModel
{
    public partial class PageVDMViewModel : ViewModelBase
    {

        #region 构造方法
        /// <summary>
        /// 页面VDM虚拟目录管理构造方法
        /// </summary>
        public PageVDMViewModel()
        {
            // Loading is started from a task, so the list is filled after the constructor returns
            // rather than during it.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                windowLoad.Invoke(() =>
                {
                    GetAllVirtualDirectoryListData();
                });

            });
        }
        #endregion

        #region 字段

        private IISModel _IISModel = null;

        private ObservableCollection<IISModel> _IISModels = null;

        private IISModel _SelectedItem = null;

        #endregion

        #region 属性

        /// <summary>
        /// IIS模型
        /// </summary>
        public IISModel IISModel
        {
            get
            {
                // Lazy creation means bindings never receive null, and the setter raises change
                // notification so a replaced model refreshes the view.
                if (this._IISModel == null)
                    _IISModel = new IISModel();
                return this._IISModel;
            }
            set
            {
                this._IISModel = value;
                this.RaisePropertyChangedEvent("IISModel");
            }
        }

        /// <summary>
        /// IIS列表集合
        /// </summary>
        public ObservableCollection<IISModel> IISModels
        {
            get
            {
                if (this._IISModels == null)
                    _IISModels = new ObservableCollection<IISModel>();
                return this._IISModels;
            }
            set
            {
                this._IISModels = value;
                this.RaisePropertyChangedEvent("IISModels");
            }
        }

        /// <summary>
        /// 选择当前模型的测试行
        /// </summary>
        public IISModel SelectedItem
        {
            get
            {
                // Reading SelectedItem when nothing has been assigned yields a fresh empty model
                // instead of null.
                if (this._SelectedItem == null)
                    _SelectedItem = new IISModel();
                return this._SelectedItem;
            }
            set
            {
                this._SelectedItem = value;
                this.RaisePropertyChangedEvent("SelectedItem");
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 获取所有虚拟目录列表数据
        /// </summary>
        public void GetAllVirtualDirectoryListData()
        {
            // A new collection is assigned through the setter rather than clearing the old one,
            // which raises IISModels change notification so the list binding picks up the new
            // rows.
            this.IISModels = new ObservableCollection<IISModel>();

            DataTable dtSite = new DataTable();

            VirtualDirectoryHelper vdHelper = new VirtualDirectoryHelper();

            // The database name is appended directly to PublicClass.SqlServer with no separator.
            // Copy detaches the table from the returned dataset, and a dataset with no tables
            // makes Tables[0] throw.
            dtSite = vdHelper.GetAllSiteIDAndName(string.Format("{0}{1}", PublicClass.SqlServer, "ZenraRoExchange")).Tables[0].Copy();

            if (dtSite.Rows.Count > 0)
            {
                // The index steps by two, so rows 0, 2 and 4 are read and Site becomes 1, 3 and 5.
                // With three rows, two models are added.
                for (int i = 0; i < dtSite.Rows.Count; i = i + 2)
                {
                    int j = i + 1;
                    this.IISModels.Add(new IISModel()
                    {
                        Site = j,
                        VirtualDirectoryName = dtSite.Rows[i]["DLLName"].ToString(),
                        SiteName = dtSite.Rows[i]["ParamTempStorageCountSucceed"].ToString(),
                        BindingInfo = dtSite.Rows[i]["ParamTableName"].ToString(),
                        PhysicalPath = dtSite.Rows[i]["ParamTempStorageCountFail"].ToString(),
                        AppPoolName = dtSite.Rows[i]["Param"].ToString(),
                        State = dtSite.Rows[i]["State"].ToString()
                    });
                }
            }
        }

        /// <summary>
        /// 添加虚拟目录命令
        /// </summary>
        public ICommand AddVirtualDirectoryCommand
        {
            get
            {
                // Each read of the property returns a new command, and the add path resets the
                // shared edit model to an empty one before switching pages.
                return new DelegateCommand<object>(
                       (obj) => { CommonHelper.EditVirtualDirectory = new IISModel(); CommonHelper.ShowPageAddVirtualDirectory.Invoke(); });
            }
        }

        /// <summary>
        /// 编辑虚拟目录命令
        /// </summary>
        public ICommand EditVirtualDirectoryCommand
        {
            get
            {
                // The command parameter is cast directly, so a parameter of another type throws
                // InvalidCastException, while null leaves EditVirtualDirectory null.
                return new DelegateCommand<object>(
                       (obj) => { CommonHelper.EditVirtualDirectory =(IISModel) obj; CommonHelper.ShowPageAddVirtualDirectory.Invoke(); });
            }
        }

        /// <summary>
        /// 返回账户管理
        /// </summary>
        public ICommand BackAccountSetManagementCommand
        {
            get
            {
                return new DelegateCommand<object>(
                       (obj) =>
                       {
                           // Only an empty list asks for confirmation, and answering No stays on
                           // this page.
                           if (this.IISModels.Count == 0)
                           {
                               MessageBoxResult result = MessageBox.Show("还没有虚拟目录，是否继续返回账户管理页？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Information);
                               if (result == MessageBoxResult.Yes)
                               {
                                   CommonHelper.ShowPageAccountSetManagement.Invoke();
                               }
                           }
                           else
                           {
                               CommonHelper.ShowPageAccountSetManagement.Invoke();
                           }
                       });
            }
        }

        /// <summary>
        /// 删除虚拟路径
        /// </summary>
        public ICommand DeleteVDCommand
        {
            get
            {
                // The command's action is DeleteVirtualDirectory, which receives the command
                // parameter.
                return new DelegateCommand<object>(DeleteVirtualDirectory);
            }
        }
        #endregion

    }
}
