namespace RALMEVEL.HashObject
{
    /// <summary>Builds the reply the phone app reads: result id, code, message, detail and data.</summary>
    public static class PhoneUI
    {
        public static HashObject GetInterface(string resultId, string resultCode, string message, string detail, object data)
        {
            HashObject hash = new HashObject();
            hash[DBUtility.PhoneInterface.HanderNameDefine.ResultID] = resultId;
            return DBUtility.PhoneInterface.PhoneInterFactory.ReturnMessageObject(hash, resultCode, message, detail, data);
        }
    }
}
