/*
 * Holds a virtual directory's IIS, register and cloud-address fields as bindable properties; the
 * setter of each stored field raises a change under its own name, even for an unchanged value.
 * Several names are aliases with no storage of their own: Id, id and Site read and write ID,
 * VirtualDirectoryName uses Name, and PhysicalPath uses CenterSCPath. A write through an alias is
 * therefore announced only under the stored property's name.
 */
using ZenraRo.Core.MVVM;

namespace ZenraRo.Model
{
    /// <summary>The fields of a virtual directory that the IIS and register look-ups fill in.</summary>
    public partial class IISModel
    {
        /// <summary>
        /// ID is the one stored number behind ID, Id, id and Site; setting any of them raises "ID"
        /// and changes all four.
        /// </summary>
        private int _id;
        public int ID { get { return _id; } set { _id = value; OnPropertyChanged("ID"); } }

        /// <summary>Same value as ID.</summary>
        public int Id { get { return ID; } set { ID = value; } }

        /// <summary>Same value as ID.</summary>
        public int id { get { return ID; } set { ID = value; } }

        /// <summary>
        /// VDActualPath and ActualPath are separate fields here, although
        /// VirtualDirectoryHelper.AddModel fills both columns from CenterSCPath.
        /// </summary>
        private string _vDActualPath;
        public string VDActualPath { get { return _vDActualPath; } set { _vDActualPath = value; OnPropertyChanged("VDActualPath"); } }

        private string _directoryName;
        public string DirectoryName { get { return _directoryName; } set { _directoryName = value; OnPropertyChanged("DirectoryName"); } }

        private string _userName;
        public string UserName { get { return _userName; } set { _userName = value; OnPropertyChanged("UserName"); } }

        private string _actualPath;
        public string ActualPath { get { return _actualPath; } set { _actualPath = value; OnPropertyChanged("ActualPath"); } }

        /// <summary>
        /// The register query from GetSqlCommandPT selects Password as an empty string, because
        /// PW_VIRTUALDIRNAME has no password column.
        /// </summary>
        private string _password;
        public string Password { get { return _password; } set { _password = value; OnPropertyChanged("Password"); } }

        private string _authorizeText;
        public string AuthorizeText { get { return _authorizeText; } set { _authorizeText = value; OnPropertyChanged("AuthorizeText"); } }

        /// <summary>
        /// Name backs VirtualDirectoryName; AddModel writes it into both the VirtualName and
        /// DirectoryName columns, while DirectoryName here is a separate field.
        /// </summary>
        private string _name;
        public string Name { get { return _name; } set { _name = value; OnPropertyChanged("Name"); } }

        /// <summary>
        /// CenterSCPath backs PhysicalPath; AddModel stores it as both VDActualPath and ActualPath,
        /// writing an empty string when it is null.
        /// </summary>
        private string _centerSCPath;
        public string CenterSCPath { get { return _centerSCPath; } set { _centerSCPath = value; OnPropertyChanged("CenterSCPath"); } }

        private string _sqlServer;
        public string SqlServer { get { return _sqlServer; } set { _sqlServer = value; OnPropertyChanged("SqlServer"); } }

        private string _version;
        public string Version { get { return _version; } set { _version = value; OnPropertyChanged("Version"); } }

        /// <summary>
        /// AddModel stores SiteName as the register row's site name; it is separate from Site,
        /// which is a numeric alias of ID.
        /// </summary>
        private string _siteName;
        public string SiteName { get { return _siteName; } set { _siteName = value; OnPropertyChanged("SiteName"); } }

        /// <summary>Same value as ID.</summary>
        public int Site { get { return ID; } set { ID = value; } }

        /// <summary>Same value as Name.</summary>
        public string VirtualDirectoryName { get { return Name; } set { Name = value; } }

        private string _bindingInfo;
        public string BindingInfo { get { return _bindingInfo; } set { _bindingInfo = value; OnPropertyChanged("BindingInfo"); } }

        /// <summary>Same value as CenterSCPath.</summary>
        public string PhysicalPath { get { return CenterSCPath; } set { CenterSCPath = value; } }

        private string _appPoolName;
        public string AppPoolName { get { return _appPoolName; } set { _appPoolName = value; OnPropertyChanged("AppPoolName"); } }

        private string _state;
        public string State { get { return _state; } set { _state = value; OnPropertyChanged("State"); } }

        /// <summary>
        /// The five cloud fields below match the columns GetCloudVbelnInfo selects; AddModel does
        /// not write those columns.
        /// </summary>
        private string _cloudServiceAddress;
        public string CloudServiceAddress { get { return _cloudServiceAddress; } set { _cloudServiceAddress = value; OnPropertyChanged("CloudServiceAddress"); } }

        private string _businessProcessingAddress;
        public string BusinessProcessingAddress { get { return _businessProcessingAddress; } set { _businessProcessingAddress = value; OnPropertyChanged("BusinessProcessingAddress"); } }

        private string _serviceCenterAddress;
        public string ServiceCenterAddress { get { return _serviceCenterAddress; } set { _serviceCenterAddress = value; OnPropertyChanged("ServiceCenterAddress"); } }

        private string _webServiceAddress;
        public string WebServiceAddress { get { return _webServiceAddress; } set { _webServiceAddress = value; OnPropertyChanged("WebServiceAddress"); } }

        private string _cloudEFormId;
        public string CloudEFormId { get { return _cloudEFormId; } set { _cloudEFormId = value; OnPropertyChanged("CloudEFormId"); } }
    }
}
