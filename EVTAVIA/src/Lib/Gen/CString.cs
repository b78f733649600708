/*
 * Turns a null string into an empty one, and returns any other string unchanged.
 */
namespace EVTAVIA.Controllers
{
    public static class CString
    {
        public static string ObjToStr(string value)
        {
            return value ?? "";
        }
    }
}
