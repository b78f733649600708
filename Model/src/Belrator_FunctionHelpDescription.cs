namespace Model
{
    /// <summary>
    /// Plain holder of help text for one function; all four properties read as null until set.
    /// </summary>
    public class Belrator_FunctionHelpDescription
    {
        #region Model
        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName { get; set; }
        /// <summary>
        /// 功能标题
        /// </summary>
        public string TitleName { get; set; }
        /// <summary>
        /// 功能长文字说明
        /// </summary>
        public string Explain { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        #endregion Model
    }
}
