/*
 * Lets the user add an IIS virtual directory under a chosen site, or rebuild one being edited, and
 * then register it. On load the page fills the site list from IISManager.ListSite. In edit mode,
 * marked by a nonzero CommonHelper.EditVirtualDirectory.Id, it also caches the old name, path,
 * remark and Object2 in fields. Typing a name fills in a physical path next to the application's
 * folder. Saving checks the input, tears down and renames the old directory when editing, calls
 * CreateAppPool, writes an encrypted connection string through WriteInWebConfig and stores the
 * model with AddModel.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Text.RegularExpressions;
using WltIISManger;
using System.Security.AccessControl;
using System.IO;
using Lierda.WPFHelper;
using ZenraRo.Command;
using ZenraRo.Model;
using ZenraRo.Core.Helper;
using System.Diagnostics;
using System.Windows.Threading;
using ZenraRo.Core;
using DBUtility;
using ZenraRo.ViewModel;

namespace ZenraRo.View
{
    /// <summary>
    /// Interaction logic for PageAddVirtualDirectory.xaml
    /// </summary>
    public partial class PageAddVirtualDirectory : System.Windows.Controls.Page
    {
        DBUtility.DESEncrypt des = new DBUtility.DESEncrypt();
        CommonHelper WH = new CommonHelper();
        /// <summary>
        /// Values of the record being edited, copied in Page_Loaded. They stay empty in add mode.
        /// BtnSave_Click uses them to find the old directory and folder and remove them.
        /// </summary>
        string VirtualName = string.Empty;
        string Path = string.Empty;
        string Remark = string.Empty;
        string Object2 = string.Empty;

        public PageAddVirtualDirectory()
        {
            // Controls must exist before the DataContext is set. The view model is built from the
            // shared EditVirtualDirectory record, so one page serves both add and edit.
            InitializeComponent();
            //填充默认数据
            this.DataContext = new PageAVDViewModel(CommonHelper.EditVirtualDirectory);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a page with an empty site list is filled, so if Loaded is raised again the site
            // names are not added a second time.
            if (cbWebSiteName.Items.Count == 0)
            {
                GetAllSiteList();
                // Id 0 means add mode, which preselects the first site. Edit mode only caches the
                // old values.
                if (CommonHelper.EditVirtualDirectory.Id != 0)
                {
                    VirtualName = CommonHelper.EditVirtualDirectory.Name;
                    Path = CommonHelper.EditVirtualDirectory.CenterSCPath;
                    Remark = CommonHelper.EditVirtualDirectory.Remark;
                    Object2 = CommonHelper.EditVirtualDirectory.Object2;
                }
                else
                {
                    cbWebSiteName.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// 绑定所有站点列表
        /// </summary>
        [DebuggerStepThrough]
        private void GetAllSiteList()
        {
            // Each name returned is added as a combo box item in the order ListSite gives. An
            // empty list leaves the combo box empty and only shows a message.
            ArrayList Objlist = IISManager.ListSite();//获取所有站点
            if (Objlist.Count > 0)
            {
                foreach (string o in Objlist)
                {
                    int iIndex = cbWebSiteName.Items.Add(o);//填加到combobox里
                }
            }
            else
            {
                MessageBoxResult IISerror = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageBoxSelectIISIsNull").Content);//检查是否安装IIS并创建站点！
            }
        }

        private void TxtVDName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The trailing backslash is trimmed first so LastIndexOf finds the parent's
                // separator. Example: base "C:\App\Bin\" becomes "C:\App\Bin", then "C:\App\" plus
                // name "Shop" gives "C:\App\Shop", a sibling of the app folder.
                string tempPath = AppDomain.CurrentDomain.BaseDirectory;
                char[] checkchar = new char[1] { '\\' };
                tempPath = tempPath.TrimEnd(checkchar);
                txtPhysicalPath.Text = tempPath.Substring(0, tempPath.LastIndexOf('\\') + 1) + txtVDName.Text.ToString().Trim();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 新建虚拟目录并配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtVDName.Text))
            {
                MessageBoxResult Result = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00001_MessageBoxVirtualIsNull").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);//目录名不能为空！
            }
            else
            {
                // Only letters, digits and underscores pass. For example "Shop_01" is accepted,
                // while "my site" or "shop-1" is rejected.
                Regex regex = new Regex("^[A-Za-z0-9\\_]+$");
                if (regex.IsMatch(txtVDName.Text) == false)
                {
                    MessageBoxResult Result = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00004_MessageBoxVirtualNameError").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);//目录名称不能包含空格以及特殊字符
                    return;
                }
                else if (txtCorporateName.Text.Length > 8)
                {
                    // The limit counts .NET string characters, so eight Chinese characters still
                    // pass.
                    MessageBoxResult Result = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00007_MessageCorporateNameTooLong").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);//企业名不能超过8字符
                    return;
                }
                else
                {
                    WELRENIX.Install dal = new WELRENIX.Install();
                    bool IsEdit = false;
                    WELRENIX.SetIntercalate Intercalate = new WELRENIX.SetIntercalate();
                    IISModel Model = new IISModel();
                    Model.SqlServer = PublicClass.SqlServer;
                    Model.Name = txtVDName.Text;
                    Model.CenterSCPath = txtPhysicalPath.Text;
                    Model.CorporateName = txtCorporateName.Text;
                    // The version is the two public parts joined by a dot, for example SerVer "3"
                    // and SerEdition "2" give "3.2".
                    Model.Version = string.Format("{0}.{1}", PublicClass.SerVer, PublicClass.SerEdition);
                    // SelectedItem is null when ListSite returned nothing, so the save stops
                    // before any IIS or file work.
                    if (cbWebSiteName.SelectedItem == null)
                    {
                        MessageBoxResult IISerror = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageBoxSelectIISIsNull").Content);//检查是否安装IIS并创建站点！
                        return;
                    }
                    Model.SiteName = cbWebSiteName.SelectedItem.ToString();
                    try
                    {
                        VirtualDirectoryHelper NewHelper = new VirtualDirectoryHelper();
                        var Newres = Directory.Exists(Model.CenterSCPath);//检查物理路径是否已经存在
                        // An existing folder blocks the save, except when editing and the path is
                        // unchanged apart from case. That folder is deleted below. Example:
                        // editing "C:\App\Shop" and keeping "c:\app\shop" passes.
                        if (Newres == true && !(CommonHelper.EditVirtualDirectory.Id != 0 && string.Equals(Model.CenterSCPath, Path, StringComparison.OrdinalIgnoreCase)))
                        {
                            MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageBoxCreateIsError").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        returnValue ResultMessageBox;
                        if (CommonHelper.EditVirtualDirectory.Id != 0)
                        {
                            // Edit mode removes the old directory by its old name and then empties
                            // the old folder. Subfolders are deleted recursively and files one by
                            // one, so the final non-recursive Directory.Delete finds the folder
                            // empty.
                            NewHelper.DeleteVirtualDirectory(VirtualName);
                            if (Directory.Exists(Path))
                            {
                                string[] Entries = Directory.GetFileSystemEntries(Path);
                                foreach (string o in Entries)
                                {
                                    if (Directory.Exists(o))
                                    {
                                        Directory.Delete(o, true);
                                    }
                                    else if (File.Exists(o))
                                    {
                                        File.Delete(o);
                                    }
                                }
                                Directory.Delete(Path);
                            }
                            // When the stored record has no Object2 value, a fixed default text is
                            // passed to CreatVirtualAndApp together with the old name.
                            if (string.IsNullOrEmpty(Object2))
                            {
                                Object2 = "会话状态：禁用";
                            }
                            returnValue Resvalue = NewHelper.CreatVirtualAndApp(Object2, VirtualName);
                            // Renames the stored record from the old name to the new one. On false
                            // the save stops with a path error. By then the old directory and
                            // folder are already deleted.
                            if (Intercalate.UpdateVirtualName(VirtualName, Model.Name) == false)
                            {
                                MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00019_MessageBoxPathError").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);
                                return;
                            }
                            IsEdit = true;
                        }
                        // Uses the trimmed site name with the new name and path. On failure the
                        // save stops before the config and data writes.
                        ResultMessageBox = NewHelper.CreateAppPool(cbWebSiteName.SelectedItem.ToString().Trim(), Model.Name, Model.CenterSCPath);
                        if (ResultMessageBox == returnValue.失败)
                        {
                            MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00020_MessageBoxSetError").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            DirectoryInfo Info = new DirectoryInfo(Model.CenterSCPath);
                            bool Exists = Directory.Exists(Model.CenterSCPath);
                        }));
                        // WriteInWebConfig throws when writing fails, which jumps to the catch
                        // below, so AddModel does not run.
                        WriteInWebConfig(Model);
                        var Result = NewHelper.AddModel(Model);//填加数据
                        // Edit mode ends with a success message. Add mode instead asks whether to
                        // open the management page.
                        if (IsEdit)
                        {
                            MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00021_MessageBoxCreateSuccessed").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        if (MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageBoxImportLog").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            CommonHelper.ShowPageVirtualDirectoryManagement();
                        }
                    }
                    catch (Exception ex)
                    {
                        // ToString includes inner exceptions and the stack trace, so the marker
                        // text is found even when the exception was wrapped.
                        if (ex.ToString().Contains("目录已存在"))
                        {
                            MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00044_MessageBoxDirectoryExist").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        // Any other failure shows the generic message followed by the full
                        // exception text.
                        MessageBoxResult Result = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageBoxCreateVD").Content + ex.ToString(), Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);//"创建虚拟目录失败！"
                    }
                }
            }
        }

        private void WriteInWebConfig(IISModel Model)
        {
            InstallData WriteStaus = new ZenraRo.Core.Helper.InstallData();
            // Labels and values alternate with no separators. For example, server "S1", user "u"
            // and password "p" join to "DatasourceS1UserIDuPwdp", which DESEncrypt.EncryptString
            // then encrypts before TemSet receives it.
            string[] NeedConfig = { "Datasource", PublicClass.SqlServer, "UserID", PublicClass.SqlUser, "Pwd", PublicClass.SqlPwd };
            string sqlDataSourceConnection = DBUtility.DESEncrypt.EncryptString(string.Concat(NeedConfig), "MagicalEMP");//数据库连接配置语句
            try
            {
                // TemSet gets the physical path, the encrypted string and SerVer. A false result
                // shows a message and then throws, so the caller also reports a failure.
                if (WriteStaus.TemSet(Model.CenterSCPath, sqlDataSourceConnection, PublicClass.SerVer) == false)//写入Web.Config
                {
                    MessageBoxResult Message = MessageBox.Show(Lierda.WPFHelper.Language.LangModel.GetLangModel("V00026_MessageBoxWriteConfigError").Content, Lierda.WPFHelper.Language.LangModel.GetLangModel("S00001_MessageTitle").Content, MessageBoxButton.OK, MessageBoxImage.Information);//写入Config发生错误
                    throw new InvalidOperationException("写入Config发生错误");
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the one thrown above, is logged with a timestamp and
                // rethrown. A false TemSet result therefore leads to two message boxes: this one
                // and the caller's.
                Debug.WriteLine(PublicMethod.GetDateTimeNow() + "：" + "创建站点-写入Config发生错误：\r\n" + ex.ToString());
                throw;
            }
        }
    }
}
