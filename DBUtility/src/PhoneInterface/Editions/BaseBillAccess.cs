namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Base of BillDataAccess (and so of LegacyTypeInsertAccess and TypeInsertAccess): the report
    /// edition, which holds the insertPtype and insertBtype tables those classes fill.
    /// </summary>
    internal abstract class BaseBillAccess : ReportPhoneInterface
    {
        public BaseBillAccess()
        {
        }
    }
}
