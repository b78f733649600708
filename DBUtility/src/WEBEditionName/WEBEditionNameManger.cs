/*
 * Maps a version string to a BaseWEBEditionName instance, building it by reflection the first time
 * and caching it per version. Lookups and inserts run under one static lock, so later calls with
 * the same version get the cached object back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public class WEBEditionNameManger
    {
        static object objs = new object();
        public static Dictionary<string, object> operClassesDict = new Dictionary<string, object>();
        public static BaseWEBEditionName getPhoneInterfaceVersion(string Version)
        {
            lock (objs)
            {
            if ((operClassesDict.Keys.Contains(Version) ? 1 : 0) == 0)
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                // The type name is the assembly name plus ".WEBEditionName." plus Version; for
                // example, an assembly named DBUtility and Version "PunchListQuery" give
                // "DBUtility.WEBEditionName.PunchListQuery".
                BaseWEBEditionName webEditionName =
                   (BaseWEBEditionName)asm.CreateInstance(asm.GetName().Name + ".WEBEditionName." + Version);
                // The outer lock is already held on this thread, and C# locks are re-entrant, so
                // this nested lock does not block.
                lock (objs)
                {
                    if ((operClassesDict.Keys.Contains(Version) ? 1 : 0) == 0)
                    {
                        operClassesDict[Version] = webEditionName;
                    }
                }
                return webEditionName;
            }
            else
            {
                object webEditionName = null;
                operClassesDict.TryGetValue(Version, out webEditionName);
                return (BaseWEBEditionName)webEditionName;
            }
            }
        }
    }
}
