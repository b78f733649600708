namespace DBUtility.PhoneInterface
{
    /// <summary>The CMBV 18.2 edition's rights checks (its SQL is not in this repository).</summary>
    internal class CMBV_18_2
    {
        /// <summary>True when the employee has the boss's rights.</summary>
        public bool EmpisPermissionIsBoss(object connection, string dbName, string loginId)
        {
            throw NotInRepository.Rule("CMBV_18_2.EmpisPermissionIsBoss");
        }
    }
}
