namespace EVTAVIA.Controllers
{
    /// <summary>A system setting row (Belrator_Sysdata).</summary>
    public class Belrator_Sysdata
    {
    }
}
