using System.IO;

namespace ZenraRo.Helper
{
    /// <summary>Names of the tool's database kinds and of its Access file.</summary>
    public static class Common
    {
        public const string DbTypeAccessName = "Access";

        /// <summary>The Access file, relative to the program folder.</summary>
        public const string DbType_AccessPath = @"Data\Data.mdb";

        /// <summary>The working copy of the Access file in the temp folder.</summary>
        public static readonly string DbType_AccessPath_Temp = Path.Combine(Path.GetTempPath(), "Data.mdb");
    }
}
