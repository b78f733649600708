/*
 * Every method throws the exception NotInRepository.Rule returns for its class-qualified name, so
 * no call here returns to its caller.
 */
using System;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of WebAccess that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class WebAccess
    {
        public static StringBuilder AddHHPosKeHuPath(StringBuilder sbConnection, object value)
        {
            throw NotInRepository.Rule("WebAccess.AddHHPosKeHuPath");
        }

        /// <summary>
        /// This overload takes a string instead of a StringBuilder, but it passes the same name as
        /// the first overload, so the exception does not tell the two apart.
        /// </summary>
        public static StringBuilder AddHHPosKeHuPath(string sbConnection, object value)
        {
            throw NotInRepository.Rule("WebAccess.AddHHPosKeHuPath");
        }

        public static bool HasDb(string v)
        {
            throw NotInRepository.Rule("WebAccess.HasDb");
        }

        /// <summary>
        /// Being void, it gives callers nothing to check; the throw is their only signal.
        /// </summary>
        public static void CreateExpiryDateByHH2007(string[] param)
        {
            throw NotInRepository.Rule("WebAccess.CreateExpiryDateByHH2007");
        }

        public static int CheckFieldExistsCount(string v, object cSH_I_XIWANGZKHS)
        {
            throw NotInRepository.Rule("WebAccess.CheckFieldExistsCount");
        }

        public static bool Webfunc_Update(string dbName)
        {
            throw NotInRepository.Rule("WebAccess.Webfunc_Update");
        }
    }
}
