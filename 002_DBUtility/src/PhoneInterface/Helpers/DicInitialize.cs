using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DicInitialize that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DicInitialize
    {
        public static Dictionary<string, object> Dictionary()
        {
            throw NotInRepository.Rule("DicInitialize.Dictionary");
        }

        public static void AddDicData(Dictionary<string, object> dataDic, string v, object value)
        {
            throw NotInRepository.Rule("DicInitialize.AddDicData");
        }

        public static void AddDicData(Dictionary<string, object> dataDic, string v, string value)
        {
            throw NotInRepository.Rule("DicInitialize.AddDicData");
        }

        public static void AddDicData(Dictionary<string, object> dataDic, string v, DataTable value)
        {
            throw NotInRepository.Rule("DicInitialize.AddDicData");
        }
    }
}
