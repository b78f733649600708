namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Base of AuditPhoneInterface: the report edition, whose audit members (bill head, approval
    /// list, review, audit count) AuditPhoneInterface replaces.
    /// </summary>
    internal abstract class BillAuditBaseService : ReportPhoneInterface
    {
        public BillAuditBaseService()
        {
        }
    }
}
