using Model.JsonClass;
using Newtonsoft.Json;

namespace Holders
{
    public static class AddBtypeModelSerializer
    {
        public static string Serialize(AddNewBtypeRootObject model) => JsonConvert.SerializeObject(model);
    }
}
