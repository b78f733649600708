using System.Web;
using System.Web.Mvc;

namespace Singletons
{
    public static class ContextAccessor
    {
        public static HttpRequestBase Invoke(Controller controller) => controller.Request;
    }
}
