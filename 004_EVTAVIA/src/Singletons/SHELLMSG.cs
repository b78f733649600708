using System;

namespace Singletons
{
    public static class SHELLMSG
    {
        public static string GetExceptionMsg(Exception error) => error.Message;
    }
}
