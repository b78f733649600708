namespace DBUtility.PhoneInterface
{
    /// <summary>Order kinds of the WLT dispatch bills (the EOrderType column).</summary>
    internal static class TypeNumber
    {
        /// <summary>Its key is not in this repository: reading it fails, naming it.</summary>
        public static string f_hz
        {
            get { return NotInRepository.Text("TypeNumber.f_hz"); }
        }
    }
}
