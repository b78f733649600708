using System.Data;
using Newtonsoft.Json;

namespace Holders
{
    public static class Sentinel1323
    {
        public static string ToJson(object converter, DataTable dt) => JsonConvert.SerializeObject(dt);
    }
}
