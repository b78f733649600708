namespace EVTAVIA.Controllers
{
    /// <summary>The user the transfer pages keep in the session under "UserInfo".</summary>
    public class Model_SYS_USERINFO
    {
    }
}
