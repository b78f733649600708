using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>The parameter list of a stored-procedure call.</summary>
    internal static class DapperHelper
    {
        public static SqlDbParameters CreateParams()
        {
            return new SqlDbParameters();
        }
    }
}
