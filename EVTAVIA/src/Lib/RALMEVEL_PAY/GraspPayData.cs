using System.Collections.Generic;

namespace RALMEVEL_PAY
{
    /// <summary>The fields of one account query to the payment platform.</summary>
    public class GraspPayData
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void SetValue(string name, string value)
        {
            Values[name] = value;
        }
    }
}
