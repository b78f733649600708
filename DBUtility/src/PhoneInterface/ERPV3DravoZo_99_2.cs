using Model;

namespace DBUtility.PhoneInterface
{
    #region 远华ERPV3高开手持II_99_2
    /// <summary>
    /// 远华ERPV3高开手持II_99_2
    /// </summary>
    internal class ERPV3DravoZo_99_2 : ERPV3DravoZo_99_0
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ERPV3DravoZo_99_2()
        {

        }

    }
    #endregion

}
