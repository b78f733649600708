using Model.JsonClass;

namespace EVTAVIA
{
    /// <summary>Checks the header of the stock and visit report requests.</summary>
    public static class IdentityFunction
    {
        /// <summary>
        /// 200 when the header's caller is known. A header without a user unit gets 400. How a
        /// header proves its caller is not in this repository, so no other header passes (401).
        /// </summary>
        public static int Verification(HeaderData header)
        {
            if (header == null || string.IsNullOrEmpty(header.UserUnit)) return 400;
            return 401;
        }

        /// <summary>A number the user unit has set for the stock reports (its table is not in this repository).</summary>
        public static int GetNumParage(string userUnit, Parage parage)
        {
            return NotInRepository.Value<int>("IdentityFunction.GetNumParage " + parage);
        }
    }

    /// <summary>The numbers a user unit sets for the stock reports.</summary>
    public enum Parage
    {
        TargetStorageAgeDays,
        TargetOnSaleAgeDays,
    }

    /// <summary>Error codes of the customer-card download.</summary>
    public enum ErrCode
    {
        err69980 = 69980,
    }
}
