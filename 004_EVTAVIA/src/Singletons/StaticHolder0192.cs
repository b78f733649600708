using System.Web.Mvc;

namespace Singletons
{
    /// <summary>The address the request came from.</summary>
    public static class StaticHolder0192
    {
        public static string Invoke(Controller controller) => controller.Request.UserHostAddress;
    }
}
