namespace DBUtility.WEBEditionName
{
    /// <summary>A column of the WMS tables: its name is the member's name.</summary>
    internal sealed class WmsField
    {
        private readonly string name;

        public WmsField(string name)
        {
            this.name = name;
        }

        public string ToFieldName()
        {
            return name;
        }
    }

    /// <summary>The WMS table GARDARIX_LannodexBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_LannodexBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_LannodexBills.__TableName"); } }

        public static readonly WmsField BillCode = new WmsField("BillCode");

        public static readonly WmsField StatusCode = new WmsField("StatusCode");

        public static readonly WmsField WMS_OPERATION_BARCODE = new WmsField("WMS_OPERATION_BARCODE");

        public static readonly WmsField WMS_OPERATION_CODE = new WmsField("WMS_OPERATION_CODE");

        public static readonly WmsField WMS_OPERATION_TYPE = new WmsField("WMS_OPERATION_TYPE");
    }

    /// <summary>The WMS table GARDARIX_StateMachingBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_StateMachingBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_StateMachingBills.__TableName"); } }

        public static readonly WmsField WMS_OPERATION_TYPE = new WmsField("WMS_OPERATION_TYPE");
    }

    /// <summary>The WMS table GARDARIX_ExitBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_ExitBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_ExitBills.__TableName"); } }

        public static readonly WmsField StatusCode = new WmsField("StatusCode");
    }

    /// <summary>The WMS table GARDARIX_MovingBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_MovingBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_MovingBills.__TableName"); } }
    }

    /// <summary>The WMS table GARDARIX_InventoryBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_InventoryBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_InventoryBills.__TableName"); } }
    }

    /// <summary>The WMS table GARDARIX_EntryBills: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _GARDARIX_EntryBills
    {
        public static string __TableName { get { return NotInRepository.Text("_GARDARIX_EntryBills.__TableName"); } }
    }

    /// <summary>The WMS table WMS_QuariMexBillProcessLog: its columns (named as the members); the table name is not in this repository.</summary>
    internal static class _WMS_QuariMexBillProcessLog
    {
        public static string __TableName { get { return NotInRepository.Text("_WMS_QuariMexBillProcessLog.__TableName"); } }

        public static readonly WmsField BillCode = new WmsField("BillCode");

        public static readonly WmsField CreateTime = new WmsField("CreateTime");

        public static readonly WmsField OperationPerson = new WmsField("OperationPerson");

        public static readonly WmsField OperationTime = new WmsField("OperationTime");

        public static readonly WmsField ProcessMsg = new WmsField("ProcessMsg");

        public static readonly WmsField ProcessName = new WmsField("ProcessName");

        public static readonly WmsField ProcessResult = new WmsField("ProcessResult");
    }
}
