/*
 * A plain data holder with one settable string, action.
 */
namespace EVTAVIA.Controllers
{
    public class SaveDispatchUserModel
    {
        public string action { get; set; }
    }
}
