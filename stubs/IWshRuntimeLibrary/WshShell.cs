// Stand-in for the Windows Script Host interop types ZenraRo uses (WshShell, IWshShortcut). Calls
// go late-bound to the "WScript.Shell" COM object, so shortcuts are really written on Windows;
// where there is no COM, creating a WshShell throws.
using System;
using System.Reflection;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// This interface has only these six properties and Save. The interop IWshShortcut also has
    /// Arguments, FullName, RelativePath and Load.
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Hotkey { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        private readonly object shell;

        public WshShell()
        {
            Type type = Type.GetTypeFromProgID("WScript.Shell");
            if (type == null)
            {
                // This stub throws PlatformNotSupportedException when the ProgID is missing; the
                // interop WshShell class fails with a COMException instead.
                throw new PlatformNotSupportedException("WScript.Shell (Windows Script Host) is not available.");
            }
            shell = Activator.CreateInstance(type);
        }

        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(Late.Call(shell, "CreateShortcut", PathLink));
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly object link;

            public WshShortcut(object link)
            {
                this.link = link;
            }

            public string TargetPath { get { return (string)Late.Get(link, "TargetPath"); } set { Late.Set(link, "TargetPath", value); } }
            public string Description { get { return (string)Late.Get(link, "Description"); } set { Late.Set(link, "Description", value); } }
            public string WorkingDirectory { get { return (string)Late.Get(link, "WorkingDirectory"); } set { Late.Set(link, "WorkingDirectory", value); } }
            public int WindowStyle { get { return Convert.ToInt32(Late.Get(link, "WindowStyle")); } set { Late.Set(link, "WindowStyle", value); } }
            public string Hotkey { get { return (string)Late.Get(link, "Hotkey"); } set { Late.Set(link, "Hotkey", value); } }
            public string IconLocation { get { return (string)Late.Get(link, "IconLocation"); } set { Late.Set(link, "IconLocation", value); } }

            public void Save()
            {
                Late.Call(link, "Save");
            }
        }

        private static class Late
        {
            public static object Call(object target, string name, params object[] args)
            {
                return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
            }

            public static object Get(object target, string name)
            {
                return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
            }

            public static void Set(object target, string name, object value)
            {
                target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new[] { value });
            }
        }
    }
}
