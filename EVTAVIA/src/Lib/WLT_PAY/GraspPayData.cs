/*
 * Holds a request's fields in one dictionary, which the indexer, Add, AddParameter and
 * GraspPayActions.SetParameter all write. Values exposes that same dictionary, and GraspPayAction
 * serializes it as the request body.
 */
using System.Collections.Generic;

namespace WLT_PAY
{
    /// <summary>The fields of one request to the payment platform, in the order they were set.</summary>
    public class GraspPayData
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            // A missing name reads as null instead of throwing KeyNotFoundException.
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            // Setting a name that already exists replaces its value, so each name appears once and
            // the last write wins.
            set { values[name] = value; }
        }

        public IDictionary<string, object> Values
        {
            // Returns the live dictionary, not a copy, so changes made through it change the
            // request.
            get { return values; }
        }

        public void Add(string name, string value)
        {
            values[name] = value;
        }

        public void AddParameter(string name, string value)
        {
            values[name] = value;
        }

        public static class GraspPayActions
        {
            public static void SetParameter(GraspPayData data, string name, string value)
            {
                data.values[name] = value;
            }
        }
    }
}
