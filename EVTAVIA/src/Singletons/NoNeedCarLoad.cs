/*
 * Carries four text fields of a bill: state, vchcode, billcode and billtype.
 */
namespace Singletons
{
    public class NoNeedCarLoad
    {
            public string state { get; set; }

            public string vchcode { get; set; }

            public string billcode { get; set; }

            public string billtype { get; set; }

}
}
