using System;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BasicDataCreate that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BasicDataCreate
    {
        public static System.Data.DataTable PcIsPhoneUpPtableCreate()
        {
            throw NotInRepository.Rule("BasicDataCreate.PcIsPhoneUpPtableCreate");
        }
    }
}
