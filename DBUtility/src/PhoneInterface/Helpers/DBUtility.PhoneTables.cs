namespace DBUtility
{
    /// <summary>The phone tables' names (not in this repository: reading one fails, naming it).</summary>
    internal static class PhoneTable
    {
        public static string AcquisitionSys { get { return DBUtility.NotInRepository.Text("PhoneTable.AcquisitionSys"); } }

        /// <summary>The phone-flow IMEI data table (read as DataSet.DataTableName.YHFlowIMEIData).</summary>
        public static string YHFlowIMEIData { get { return DBUtility.NotInRepository.Text("DataSet.DataTableName.YHFlowIMEIData"); } }
    }

    /// <summary>The phone tables' columns (not in this repository: reading one fails, naming it).</summary>
    internal static class PhoneColumn
    {
        public static string AutoAllocate { get { return DBUtility.NotInRepository.Text("PhoneColumn.AutoAllocate"); } }
    }
}
