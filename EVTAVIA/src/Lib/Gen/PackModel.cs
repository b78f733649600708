namespace EVTAVIA.Controllers
{
    /// <summary>Status codes of the copyright pages' answers.</summary>
    public static class PackModel
    {
        public const int CONST_STATUS_SUCCESS = 1;
        public const int CONST_STATUS_FAIL = 0;
        public const int CONST_STATUS_ERR = -1;
    }
}
