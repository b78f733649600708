using System.Reflection;

namespace ClassLibraryMD
{
    public static class SystemUtils
    {
        /// <summary>The key argument meaning "no serial key".</summary>
        public const string noSerialKey = "";

        /// <summary>The version of the running program.</summary>
        public static string AssemblyVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString(); }
        }
    }
}
