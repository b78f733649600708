/*
 * A model class with no members, so instances carry no data.
 */
namespace EVTAVIA.Controllers
{
    public class FW_CUSTOMER_INFO_Model
    {
    }
}
