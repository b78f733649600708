
/*
 * Declares a TypeTagUpdater subclass whose parameterless constructor only runs the base
 * constructor.
 */
namespace DBUtility.WEBEditionName
{
    partial class BtypeTagUpdater3 : TypeTagUpdater
    {

        #region 成员方法
        public BtypeTagUpdater3()
               : base()
        {
        }
        #endregion

    }
}
