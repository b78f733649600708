using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    /// <summary>The transport pages' resource texts by key: the resource file is not in this repository, so a lookup fails naming the key.</summary>
    public static class ResourceService
    {
        public static string GetResourceByKey(string key)
        {
            throw new KeyNotFoundException("ResourceService: the resource text '" + key + "' is not in this repository");
        }
    }
}
