namespace DBUtility
{
    /// <summary>
    /// 供EF语句执行时使用
    /// </summary>
    public enum EffentNextType : int
    {
        /// <summary>
        /// Values are fixed explicitly, so stored or compared integers keep their meaning if
        /// members are reordered.
        /// </summary>
        None = 0,

        WhenHaveContine = 1,

        WhenNoHaveContine = 2,

        /// <summary>
        /// 当前语句执行后会影响行数，如果影响为0行,则抛出异常 (建议 EF)
        /// </summary>
        ExcuteEffectRows = 3,

        /// <summary>
        /// 当前语句执行后会影响行数，如果影响为0行, 发出一个请求，且抛出异常 (建议 EF)
        /// </summary>
        SolicitationEvent = 4,
    }
}
