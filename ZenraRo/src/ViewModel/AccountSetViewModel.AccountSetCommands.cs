using System.Windows;
using ZenraRo.Command;
using ZenraRo.Core.Common;
using ZenraRo.Core.Helper;

namespace ZenraRo.ViewModel
{
    /// <summary>The account-set commands: add, edit, remove from the register, refresh the edition.</summary>
    public partial class AccountSetViewModel
    {
        private void AddAccountSet(object obj)
        {
            Storage.DelData<Model.AccountSetModel>("AccountSetModel");
            CommonHelper.ShowPageAddAccountSet();
        }

        /// <summary>Hands the selected account set to the add page, which then edits it.</summary>
        private void EditAccountSet(object obj)
        {
            if (string.IsNullOrEmpty(SelectedItem.SqlDbs))
            {
                CustomMessageBox.Show("请选择帐套！", CustomMessageBoxButton.OK, CustomMessageBoxIcon.Warning);
                return;
            }
            Storage.SetData("AccountSetModel", SelectedItem);
            CommonHelper.ShowPageAddAccountSet();
        }

        /// <summary>Removes the selected account set from the register; its database stays as it is.</summary>
        private void DeleteAccountSet(object obj)
        {
            if (string.IsNullOrEmpty(SelectedItem.SqlDbs))
            {
                CustomMessageBox.Show("请选择帐套！", CustomMessageBoxButton.OK, CustomMessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定删除帐套 " + SelectedItem.SqlDbs + "？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                new WELRENIX.SetIntercalate().DeleteZT(SelectedItem.SqlDbs, SelectedItem.DirectoryName);
                GetAccountSetListData();
            }
        }

        /// <summary>Reads the selected account set's product edition again and records it.</summary>
        private void UpdateAccountSet(object obj)
        {
            if (string.IsNullOrEmpty(SelectedItem.SqlDbs))
            {
                CustomMessageBox.Show("请选择帐套！", CustomMessageBoxButton.OK, CustomMessageBoxIcon.Warning);
                return;
            }
            DBUtility.DbHelperSQL.connectionString = string.Concat(WELRENIX.PublicClass.ProSer, SelectedItem.SqlServer, WELRENIX.PublicClass.ProCat,
                SelectedItem.SqlDbs, WELRENIX.PublicClass.ProUser, SelectedItem.SqlUser, WELRENIX.PublicClass.ProPassword, SelectedItem.SqlPwd);
            EditionNameCheck(SelectedItem);
            GetAccountSetListData();
        }
    }
}
