using System;

namespace EVTAVIA.Controllers
{
    public static class Belrator_Constant
    {
        /// <summary>The table of the system data types (payment codes): its name is not in this repository.</summary>
        public static string TableName_SysDataTypeClass
        {
            get { throw new NotSupportedException("Belrator_Constant.TableName_SysDataTypeClass: the table name is not in this repository"); }
        }
    }
}
