/*
 * Defines two chains of installer classes in which each version inherits from the one before, so a
 * later version runs whatever install steps its ancestors define. Most classes add only an empty
 * constructor. MITEDEX_12_8 and MITEDEX_13_0 build SQL install text from named parts of a
 * "GmBpBillV3" install-data object, putting their own parts ahead of the caller's SQL, and pass it
 * down the chain. MITEDEX_13_0 and HHERPH5_13_1 also run the user-limit step with
 * LimitConfig.Instance.
 */
using DBUtility;
using ClassLibraryMD;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using App.Instances;

namespace WELRENIX
{
    #region  InstallPatch17Point5
    /// <summary>
    /// Head of the InstallPatch chain; all the steps it runs come from SqlTableInstaller.
    /// </summary>
    internal class InstallPatch17Point5 : SqlTableInstaller
    {
        public InstallPatch17Point5()
        {

        }
    }
    #endregion

    #region  InstallPatch18
    internal class InstallPatch18 : InstallPatch17Point5
    {
        public InstallPatch18()
        {

        }
    }
    #endregion

    #region  InstallPatch18Point5
    internal class InstallPatch18Point5 : InstallPatch18
    {
        public InstallPatch18Point5()
        {

        }
    }
    #endregion

    #region  InstallPatch19
    internal class InstallPatch19 : InstallPatch18Point5
    {
        public InstallPatch19()
        {

        }
    }
    #endregion

    #region  InstallPatch21
    internal class InstallPatch21 : InstallPatch19
    {
        public InstallPatch21()
        {

        }
    }
    #endregion

    #region  HHERPH5_13_2
    /// <summary>
    /// Its base HHERPH5_13_1 is declared further down the file, which C# allows.
    /// </summary>
    internal class HHERPH5_13_2 : HHERPH5_13_1
    {
        public HHERPH5_13_2()
        {

        }
    }
    #endregion

    #region  HHERPH5_13_3
    internal class HHERPH5_13_3 : HHERPH5_13_2
    {
        public HHERPH5_13_3()
        {

        }
    }

    internal class MITEDEX_12_8 : IxreDex_12_8
    {
        public MITEDEX_12_8()
        {

        }

        public override bool Initial_SQLTableInstallData()
        {
            return this.Initial_SQLTableInstallData("", InstallScriptParts.EmptyInstallData.Instance);
        }
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            // The shared empty instance stands for "no data supplied", so the default GmBpBillV3
            // data is loaded in its place.
            if (InstallData == InstallScriptParts.EmptyInstallData.Instance)
            {
                InstallData = new Initial_SQLTableInstallData("GmBpBillV3");
            }
            string _BaseSqlStr = string.Empty;
            _BaseSqlStr = InstallData.Part("SQLBaseTableScript");
            // Caller SQL goes after the base-table script; with SqlStr empty, the script is just
            // the SQLBaseTableScript part.
            _BaseSqlStr = _BaseSqlStr + SqlStr;
            return base.GMInitial_SQLTableInstallData(_BaseSqlStr, InstallData);
        }
    }
    #endregion

    #region  MITEDEX_13_0
    internal class MITEDEX_13_0 : MITEDEX_12_8
    {
        public MITEDEX_13_0()
        {

        }
        public override bool Initial_SQLTableInstallData()
        {
            return this.Initial_SQLTableInstallData("", InstallScriptParts.EmptyInstallData.Instance);
        }
        /// <summary>
        /// InstallData is replaced before the base call, so MITEDEX_12_8 receives the loaded data
        /// rather than the empty instance and does not load it again.
        /// </summary>
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            if (InstallData == InstallScriptParts.EmptyInstallData.Instance)
            {
                InstallData = new Initial_SQLTableInstallData("GmBpBillV3");
            }
            string _BaseSqlStr = string.Empty;
            // With the no-argument call, the final text reaches GMInitial_SQLTableInstallData as
            // base-table, then C view, then P view.
            _BaseSqlStr = InstallData.Part("SQLQueryCBillViewScript") + InstallData.Part("SQLQueryPBillViewScript");
            _BaseSqlStr = _BaseSqlStr + SqlStr;
            // This goes to the MITEDEX_12_8 two-argument overload, so the base-table script is also
            // added to the front of this view script before the install runs.
            return base.Initial_SQLTableInstallData(_BaseSqlStr, InstallData);
        }
        /// <summary>
        /// Runs the user-limit step through the base overload with LimitConfig.Instance as its
        /// argument.
        /// </summary>
        public override bool Initial_Belrator_UserLimitNew()
        {
            return base.Initial_Belrator_UserLimitNew(LimitConfig.Instance);
        }
    }
    #endregion

    #region  HHERPH5_13_1
    internal class HHERPH5_13_1 : MITEDEX_13_0
    {
        public HHERPH5_13_1()
        {

        }
        /// <summary>
        /// This repeats MITEDEX_13_0 and keeps LimitConfig.Instance as the default permission set for
        /// this edition.
        /// </summary>
        public override bool Initial_Belrator_UserLimitNew()
        {
            return base.Initial_Belrator_UserLimitNew(LimitConfig.Instance);
        }
    }
    #endregion
}
