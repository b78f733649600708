using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of EditionHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class EditionHelper
    {
        public static BasePhoneInterface GetPhoneEditionInterface(string editionName)
        {
            throw NotInRepository.Rule("EditionHelper.GetPhoneEditionInterface");
        }
    }
}
