using System.Windows;
using System.Windows.Threading;
using ZenraRo.Core.Helper;
using ZenraRo.Model;

namespace ZenraRo.ViewModel
{
    /// <summary>The rest of the virtual-directory list: the UI dispatcher and the delete command.</summary>
    public partial class PageVDMViewModel
    {
        private readonly Dispatcher windowLoad = Application.Current.Dispatcher;

        /// <summary>Deletes the chosen IIS application and its register row, then reloads the list.</summary>
        private void DeleteVirtualDirectory(object obj)
        {
            IISModel model = obj as IISModel ?? SelectedItem;
            if (string.IsNullOrEmpty(model.VirtualDirectoryName))
            {
                MessageBox.Show("请选择虚拟目录！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (MessageBox.Show("确定删除虚拟目录 " + model.VirtualDirectoryName + "？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                new VirtualDirectoryHelper().DeleteVirtualDirectory(model.VirtualDirectoryName);
                GetAllVirtualDirectoryListData();
            }
        }
    }
}
