/*
 * Holds three settable static integers that are shared process-wide and start at zero.
 */
namespace Holders
{
    public static class PhoneInterfaceIDList
    {
            public static int Top_9803_T1 { get; set; }

        public static int Top_9803_T2 { get; set; }

        public static int Top_9803_T3 { get; set; }

}
}
