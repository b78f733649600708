namespace ClassLibraryMD.SyncCommands
{
    /// <summary>A computer registered for a virtual directory (a row of Belrator_UserPCInfo) and its printer paper.</summary>
    public class Belrator_UserPCInfoModel
    {
        public string Virtual { get; set; }
        public string IP { get; set; }
        public string WinUserCaption { get; set; }
        public string DeviceID { get; set; }
        public string Caption { get; set; }
        public string paperSource { get; set; }
        public string paperName { get; set; }
        public string paperWidth { get; set; }
        public string paperHeight { get; set; }
        public string Othername { get; set; }
        public string UserPCID { get; set; }
        public string TableName { get; set; }
    }
}
