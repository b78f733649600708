namespace DBUtility.WEBEditionName
{
    /// <summary>The dispatch-car member the web app's dispatch controller calls on the base class.</summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>Adds or alters a dispatch car (the count written through records); the SQL is not in this repository.</summary>
        public virtual string DispatchWCFInsertORAlterDispatchCarInfo(string carID, string carCode, string carName, string deviceImei, string volume, string weight, string driverUserID, string dischargerUserIDs, string dischargerUserNames, ref int records, string mobileUserID)
        {
            return NotInRepository.Text("BaseWEBEditionName.DispatchWCFInsertORAlterDispatchCarInfo");
        }
    }
}
