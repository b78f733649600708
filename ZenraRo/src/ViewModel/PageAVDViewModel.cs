/*
 * Holds an IISModel passed in at construction and exposes it for binding, raising a change
 * notification whenever it is replaced. The page's commands are built as RelayCommand instances,
 * and the back command navigates to the virtual directory management page through CommonHelper.
 */
using ZenraRo.Core.MVVM;
using ZenraRo.Model;
using System.Windows;
using System.Windows.Input;
using ZenraRo.Core;
using ZenraRo.Command;

namespace ZenraRo.ViewModel
{
    public class PageAVDViewModel : ViewModelBase
    {
        private IISModel iISModel;

        public PageAVDViewModel(IISModel Model)
        {
            // Assigning through the property rather than the field also raises the "IISModel"
            // change notification.
            this.IISModel = Model;
        }

        /// <summary>
        /// IISModel
        /// </summary>
        public IISModel IISModel
        {
            get { return iISModel; }
            set
            {
                this.iISModel = value;
                this.onPropertyChanged("IISModel");
            }
        }

        /// <summary>
        /// 添加虚拟目录
        /// </summary>
        public ICommand AddVirtualDirectoryCommand
        {
            get
            {
                return new RelayCommand((obj) =>
                    {

                    });
            }
        }

        /// <summary>
        /// 返回虚拟目录管理页
        /// </summary>
        public ICommand BackVDMCommand
        {
            get
            {
                // Each read of this property builds a new RelayCommand instance.
                return new RelayCommand((obj) =>
                {
                    CommonHelper.ShowPageVirtualDirectoryManagement();
                });
            }
        }
    }
}
