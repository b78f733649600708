namespace RALMEVEL_PAY
{
    /// <summary>The named values of a push request (forcelog, timestamp, sign, data), read as one JSON object.</summary>
    public class GraspPayData : RALMEVEL.HashObject.HashObject
    {
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
