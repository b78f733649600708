/*
 * Two object-typed messages. Both getters throw what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class E_ReturnMessage
    {
        public static object XmlLogDescription { get { throw Lacking.Of("E_ReturnMessage.XmlLogDescription"); } }

        public static object Return2 { get { throw Lacking.Of("E_ReturnMessage.Return2"); } }
    }
}
