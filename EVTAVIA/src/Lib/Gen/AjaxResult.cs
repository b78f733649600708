using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The answers of the attendance pages: success, or an error with its message.</summary>
    public static class AjaxResult
    {
        public static object Success()
        {
            return new { success = true, message = "" };
        }

        public static object Error()
        {
            return new { success = false, message = "" };
        }

        public static object Error(string message)
        {
            return new { success = false, message };
        }

        public static object Error(Exception e)
        {
            return new { success = false, message = e.Message };
        }
    }
}
