/*
 * View model for a page that adds or edits an account set. The constructor takes an account set
 * passed in through Storage, shares it with CommonHelper.EditAccountSet and sets the action
 * caption: add mode when nothing was passed, edit mode otherwise. When PublicClass marks IIS as
 * available, it loads the rows of a virtual directory table into IISModels. It then sets
 * VirtualName from PublicClass.VirtualName.
 */
using System.Windows;
using ZenraRo.Command;
using ZenraRo.Core;
using ZenraRo.Core.Common;
using ZenraRo.Core.Helper;
using ZenraRo.Core.MVVM;
using ZenraRo.Model;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System;
using System.Data;
using System.Windows.Controls;
using DBUtility;
///本地参考类

namespace ZenraRo.ViewModel
{
    ///
    /// 创建时间：2015-07-16
    /// 功能描述：增加账套viewmode
    /// 
    class PageAddAccountSetViewModel : ViewModelBase
    {
        #region 构造函数
        ///
        /// 创建时间：2015-07-16
        /// 功能描述：构造函数
        /// 
        public PageAddAccountSetViewModel()
        {
            // Reads the account set stored under the "AccountSetModel" key. A null result puts the
            // page in add mode.
            this.AccountSetModel = Storage.GetData<AccountSetModel>("AccountSetModel");
            // Passes the same reference, so code reading CommonHelper.EditAccountSet sees the
            // instance this page binds to.
            CommonHelper.EditAccountSet = this.AccountSetModel;
            if (this.AccountSetModel == null)
            {
                this.MsgAddorEdit = "添 加";
            }
            else
            {
                this.MsgAddorEdit = "修 改";
            }

            // Runs after the read above, so AccountSetModel already holds the passed-in value when
            // the stored entry is removed.
            var iheldata = Storage.DelData<AccountSetModel>("AccountSetModel");

            // Runs last in construction, after the model and caption are set.
            new Action(CheckIISSupported).Invoke();
        }
        #endregion

       #region [Model properties]
        ///
	    /// 数据绑定模型： AccountSetModel AccountSetModel
	    /// 创建时间：2015-07-16
        ///
        public AccountSetModel AccountSetModel
        {
            get { return this.accountSetModel; }
            // Each assignment raises change notification so bound controls refresh.
            set { this.accountSetModel = value; RaisePropertyChanged("AccountSetModel"); }
        }
        private AccountSetModel accountSetModel;
        ///
	    /// 数据绑定模型： IISModel IISModel
	    /// 创建时间：2015-07-16
        ///
        public IISModel IISModel
        {
            get
            {
                // Created lazily, so bindings never read a null model.
                if (iISModel == null)
                {
                    iISModel = new IISModel();
                }
                return iISModel;
            }
            set { this.iISModel = value; RaisePropertyChanged("IISModel"); }
        }
        private IISModel iISModel;
        ///
	    /// 数据绑定模型： ObservableCollection|<IISModel|> IISModels
	    /// 创建时间：2015-07-16
        ///
        public ObservableCollection<IISModel> IISModels
        {
            get
            {
                // Created lazily, so a binding gets an empty list when IIS loading never ran.
                if (iISModels == null)
                {
                    iISModels = new ObservableCollection<IISModel>();
                }
                return iISModels;
            }
            set
            {
                iISModels = value; RaisePropertyChanged("IISModels");
            }
        }
        private ObservableCollection<IISModel> iISModels;
        ///
	    /// 数据绑定模型： String VirtualName
	    /// 创建时间：2015-07-16
        ///
        public String VirtualName
        {
            get { return this._virtualName; }
            set { this._virtualName = value; RaisePropertyChanged("VirtualName"); }
        }
        private String _virtualName;
        ///
	    /// 数据绑定模型： String MsgAddorEdit
	    /// 创建时间：2015-07-16
        ///
        public String MsgAddorEdit
        {
            get { return this._MsgAddorEdit; }
            set { this._MsgAddorEdit = value; RaisePropertyChanged("MsgAddorEdit"); }
        }
        private String _MsgAddorEdit;
        #endregion
        ///
        /// 创建时间：2015-07-16
        /// 功能描述：设置账套应用程序的虚拟目录
        /// 
        public void OptVirtualDirectory()
        {
            // Replaces the collection rather than clearing it. The setter raises change
            // notification, and each call starts from an empty list.
            this.IISModels = new ObservableCollection<IISModel>();
            DataTable dt = new DataTable();
            VirtualDirectoryHelper varHelper = new VirtualDirectoryHelper();
            // Works on a copy of the first table of the returned set.
            dt = varHelper.GetCloudVbelnInfo(string.Format("id", PublicClass.SqlServer, "PW_VIRTUALDIRNAME")).Tables[0].Copy(); //调用公用类，查询SqlServer表PW_VIRTUALDIRNAME
            // With no rows, the list stays empty and VirtualName keeps its previous value.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i += 1)
                {
                    // Ids are 1-based row positions. The third row gets id 3.
                    int id = i + 1;
                    //生成IISModel类型数据，添加到IISModels
                    this.IISModels.Add(new IISModel() { id = id, CloudServiceAddress = dt.Rows[i]["cloud_service_address"].ToString(), VirtualName = dt.Rows[i]["VirtualName"].ToString(), BusinessProcessingAddress = dt.Rows[i]["business_processing_address"].ToString(), ServiceCenterAddress = dt.Rows[i]["servicecenter_address"].ToString(), WebServiceAddress = dt.Rows[i]["webservice_address"].ToString(), CloudEFormId = dt.Rows[i]["cloud_eform_id"].ToString() });
                }
                // Assigned only after every row has been added to the list.
                this.VirtualName = PublicClass.VirtualName;
            }
        }
        ///
        /// 功能描述：IIS可用时加载虚拟目录
        /// 
        private void CheckIISSupported()
        {
            // Compares the flag with the literal "是" ("yes"). Any other value, including null,
            // skips loading and leaves IISModels empty.
            if (PublicClass.IsIISsupported == "是")
            {
                this.OptVirtualDirectory();
            }
        }
    }
}
