namespace Model
{
    /// <summary>System parameter IDs of the ERP (their values are not in this repository).</summary>
    public static class SystemParamConfig
    {
        public static int FHYMPOS_LJ { get { throw DBUtility.NotInRepo.Text("SystemParamConfig.FHYMPOS_LJ"); } }
    }
}
