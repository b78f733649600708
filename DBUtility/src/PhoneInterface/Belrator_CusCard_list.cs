using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{                     
    /// <summary>
    /// Data class of the customer card lines (its Add is in Members/Callers.DAL.Members.cs).
    /// </summary>
    public partial class Belrator_CusCard_list
	{
	}
}
