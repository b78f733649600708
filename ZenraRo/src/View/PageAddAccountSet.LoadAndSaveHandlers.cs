/*
 * On load the page runs IsIISsupported and then ReadAppDataModelJoinVersion with the server
 * edition. Choosing a virtual directory stores its VirtualName on the page. Saving reads the name
 * and database, resolves the edition, and passes them with VirtualName to DoWork.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using ZenraRo.Core.Helper;
using ZenraRo.Model;

namespace ZenraRo.View
{
    /// <summary>The page's load, directory choice and save handlers.</summary>
    public partial class PageAddAccountSet
    {
        private void PageAddAccountSet_Loaded(object sender, RoutedEventArgs e)
        {
            IsIISsupported();
            ReadAppDataModelJoinVersion(ZenraRo.Core.Helper.PublicClass.SerEdition);
        }

        private void CbOptVirtualDirectory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IISModel directory = cbOptVirtualDirectory.SelectedItem as IISModel;
            if (directory != null)
            {
                VirtualName = directory.VirtualName;
            }
        }

        /// <summary>Adds the account set: a new one, or, when only redeploying, one already set up.</summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            AccountSetName = txtAccountSetName.Text.Trim();
            SelectedAccountSet = cbGraspDBList.SelectedItem as string;
            // The name was trimmed above, so a name of only spaces counts as empty. A null
            // selection is rejected too; "as string" gives null both when nothing is chosen and
            // when the item is not a string.
            if (AccountSetName.Length == 0 || string.IsNullOrEmpty(SelectedAccountSet))
            {
                MessageBox.Show("请输入帐套名称并选择帐套库名", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            DataRowView edition = cbWLTVersionList.SelectedItem as DataRowView;
            // With no edition row selected, the edition code and the shown name both fall back to
            // EditionType. Otherwise they come from the row's Edition and ShowEditionName columns.
            SelectedWLTVersionList = edition == null ? EditionType : edition["Edition"].ToString();
            string showName = edition == null ? SelectedWLTVersionList : edition["ShowEditionName"].ToString();
            DoWork(state ? "重新部署" : "新建账套", SelectedAccountSet, AccountSetName, EditionType, SelectedWLTVersionList, showName, SelectedAccountSet, VirtualName);
        }
    }
}
