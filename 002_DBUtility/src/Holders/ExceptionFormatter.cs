using System;

namespace Holders
{
    public static class ExceptionFormatter
    {
        public static string Invoke(Exception ex) => ex.Message;
    }
}
