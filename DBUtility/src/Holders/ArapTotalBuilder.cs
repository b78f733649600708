using DBUtility.PhoneInterface;
using Model;

namespace Holders
{
    /// <summary>self.SetARAPTotal(info) (the print totals), as the plain twin IxreDex_12_0.LendReportAndARAPTotal GetARAPTotal returns.</summary>
    public static class ArapTotalBuilder
    {
        public static object Build(BasePhoneInterface self, PrintARAP info) => self.SetARAPTotal(info);
        public static object Invoke(BasePhoneInterface self, PrintARAP info) => self.SetARAPTotal(info);
    }
}
