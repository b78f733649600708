using WELRENIX;

namespace App.Instances
{
    /// <summary>The "no install data given" marker the editions compare against, and the default install data.</summary>
    public static class InstallScriptParts
    {
        public static class EmptyInstallData
        {
            public static readonly Initial_SQLTableInstallData Instance = new Initial_SQLTableInstallData("Empty");

            public static Initial_SQLTableInstallData Value => Instance;
        }

        public static class DefaultInstallDataSource
        {
            public static Initial_SQLTableInstallData Run() => new Initial_SQLTableInstallData();

            public static Initial_SQLTableInstallData Invoke() => Run();
        }
    }
}
