using Model;

namespace DBUtility.PhoneInterface
{
    #region 高开差异化手持CHJP_ERPH5_13_2
    /// <summary>
    /// 高开差异化固沁手持CHJP_ERPH5_13_2
    /// </summary>
    internal class HHERPH5_13_2 : HHERPH5_13_1
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public HHERPH5_13_2()
        {

        }
    }
    #endregion


}
