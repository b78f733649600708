using System;

namespace Singletons
{
    public static class InstanceHolder0865
    {
        public static string Execute(Exception error) => error.Message;
        public static string Call(Exception error) => error.Message;
    }
}
