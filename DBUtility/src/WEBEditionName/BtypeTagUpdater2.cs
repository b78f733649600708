/*
 * Part of a BtypeTagUpdater subclass, adding its parameterless constructor.
 */
namespace DBUtility.WEBEditionName
{
    partial class BtypeTagUpdater2:BtypeTagUpdater
    {
        /// <summary>
        /// Runs only the base constructor, with no setup of its own.
        /// </summary>
        public BtypeTagUpdater2()
            : base()
        {

        }
    }
}
