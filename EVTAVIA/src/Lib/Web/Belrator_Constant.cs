namespace EVTAVIA.Controllers
{
    public static class Belrator_Constant
    {
        /// <summary>The table of the system data types (payment codes) that SysDataTypeClassBLL reads.</summary>
        public static string TableName_SysDataTypeClass
        {
            get { return "SysDataTypeClass"; }
        }
    }
}
