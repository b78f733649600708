using Model;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of doa that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class doa
    {
        public static int Insert(string dbName, Belrator_EmBaiCusPlan_list tl)
        {
            throw NotInRepository.Rule("doa.Insert");
        }
    }
}
