namespace DBUtility.PhoneInterface
{
    internal static class DKEdition
    {
        /// <summary>The HH item types (their numbers are not in this repository: reading one fails, naming it).</summary>
        internal static class HHITYPE
        {
            public static int HmVIP { get { return NotInRepository.Number("DKEdition.HHITYPE.HmVIP"); } }
        }
    }
}
