namespace WELRENIX
{
    /// <summary>One user-permission entry; entries are the same entry when these six fields match.</summary>
    public class Initial_Belrator_UserLimitNewModel
    {
        public string F_EnCode { get; set; }
        public string Module_Code { get; set; }
        public string F_Freeze2 { get; set; }
        public string F_Freeze3 { get; set; }
        public string F_Item { get; set; }
        public string F_Content { get; set; }
    }
}
