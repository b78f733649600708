namespace Singletons
{
    /// <summary>Posts a request to the GPS gateway (the same call GetHistoryTrack makes) and answers its reply.</summary>
    public static class SingletonHolder10112
    {
        public static string Invoke(string serviceCode, WLT_PAY.GraspPayData data) => DBUtility.CommFunc.HttpPostMethodService(serviceCode, data);
    }
}
