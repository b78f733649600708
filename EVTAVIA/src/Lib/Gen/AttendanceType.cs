namespace EVTAVIA.Controllers
{
    /// <summary>How attendance is kept: by the add-on or by the ERP's U8 module.</summary>
    public enum AttendanceType
    {
        Normal = 0,
        U8 = 1
    }
}
