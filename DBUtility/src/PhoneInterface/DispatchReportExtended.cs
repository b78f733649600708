/*
 * Declares an empty subclass of ReportPhoneInterface in this namespace.
 */
namespace DBUtility.PhoneInterface
{
    internal class DispatchReportExtended : ReportPhoneInterface
    {
    }
}
