using System;

namespace Holders
{
    public static class Sentinel0153
    {
        public static void ShowMessage(string message, string[] args) => Console.WriteLine(message, args);
    }
}
