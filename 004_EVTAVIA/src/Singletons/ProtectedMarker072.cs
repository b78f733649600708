using System.Web;

namespace Singletons
{
    public static class ProtectedMarker072
    {
        public static string Invoke(HttpRequestBase request, string name) => request[name];
    }
}
