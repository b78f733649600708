using Model;

namespace DBUtility.PhoneInterface
{
    #region 高开差异化固沁手持CHJP_ERPH5_13_3
    /// <summary>
    /// 高开差异化固沁手持CHJP_ERPH5_13_3
    /// </summary>
    internal class HHERPH5_13_3 : HHERPH5_13_2
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public HHERPH5_13_3()
        {

        }
    }
    #endregion


}
