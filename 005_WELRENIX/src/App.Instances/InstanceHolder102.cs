using System;

namespace App.Instances
{
    public static class InstanceHolder102
    {
        public static string Call(Exception ex) => ex.ToString();
    }
}
