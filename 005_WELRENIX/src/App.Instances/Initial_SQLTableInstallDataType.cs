using WELRENIX;

namespace App.Instances
{
    /// <summary>The install data sets of the bill kinds.</summary>
    public static class Initial_SQLTableInstallDataType
    {
        public static Initial_SQLTableInstallData GmBpBillV3() => new Initial_SQLTableInstallData("GmBpBillV3");
    }
}
