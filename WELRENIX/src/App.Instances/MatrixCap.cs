/*
 * GetValue and Read each return data.Part for the key "MatrixCap", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class MatrixCap
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("MatrixCap");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("MatrixCap");
    }
}
