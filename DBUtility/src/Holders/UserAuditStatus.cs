/*
 * Holds one settable static integer, OModify, shared process-wide and starting at zero.
 */
namespace Holders
{
    public static class UserAuditStatus
    {
            public static int OModify { get; set; }

}
}
