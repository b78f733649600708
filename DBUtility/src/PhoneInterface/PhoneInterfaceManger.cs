/*
 * Maps a version name to a BasePhoneInterface object created by reflection, making each one once
 * and caching it in a shared static dictionary under one lock.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
namespace DBUtility.PhoneInterface
{
    public class PhoneInterfaceManger
    {
        /// <summary>
        /// Lock object that guards every read and write of operClassesDict.
        /// </summary>
        private static object objs = new object();

        public static Dictionary<string, object> operClassesDict = new Dictionary<string, object>();

        public static BasePhoneInterface getPhoneInterfaceVersion(string Version)
        {
            lock (objs)
            {
            if (!operClassesDict.Keys.Contains(Version))
            {
                Assembly assemblys = Assembly.GetExecutingAssembly();

                // For example, the version "V2" creates "DBUtility.PhoneInterface.V2" from this
                // assembly.
                BasePhoneInterface c1 = (BasePhoneInterface)assemblys.CreateInstance("DBUtility.PhoneInterface." + Version);
                // Monitor locks are reentrant, so taking objs again on this thread does not block.
                lock (objs)
                {
                    if (!operClassesDict.Keys.Contains(Version))
                    {
                        operClassesDict[Version] = c1;
                    }
                }
                return c1;
            }
            else
            {
                // This local shares its name with the static lock field and hides it inside this
                // block.
                object objs;
                operClassesDict.TryGetValue(Version, out objs);
                return (BasePhoneInterface)objs;
            }
            }
        }
    }
}
