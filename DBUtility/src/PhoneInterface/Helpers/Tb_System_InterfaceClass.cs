using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Tb_System_InterfaceClass that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Tb_System_InterfaceClass
    {
        public static string InsertUpDateDeleteString(string strName, object[] cc)
        {
            throw NotInRepository.Rule("Tb_System_InterfaceClass.InsertUpDateDeleteString");
        }
    }
}
