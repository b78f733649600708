/*
 * Works out licence codes for the application. getHardWare builds a string for each database name
 * and caches it in a shared dictionary. The string starts with "NoHardWare". If the company
 * record's note is long enough, the decimal bytes of an MD5 hash are added to it. ReadataVirual
 * takes a code word from two config files and returns it only when both agree. AppVersionInit
 * passes that code word to a version lookup to set AppVersion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using DbBackup.BLL;
using System.Data;
using DbBackup.DAL;
using DBUtility;
using MDSolution;
using System.Security.Cryptography;

namespace EVTAVIA
{
    public class CodeWordCheck
    {
        /// <summary>
        /// Lock that guards inserts into operClassesDict.
        /// </summary>
        private static Object objs = new Object();
        /// <summary>
        /// 加密狗读取数据验证时使用
        /// </summary>
        public static Dictionary<string, object> operClassesDict = new Dictionary<string, object>();
        public static String getHardWare(string DbName)
        {
            if (operClassesDict.Keys.Contains(DbName) == false)   //key不存在，无hard
            {
                Model.icancel info = new DbBackup.BLL.icancelBLL().GetModelByCompany(DbName);
                StringBuilder sb = new StringBuilder("NoHardWare");
                if (info.note.Length >= 23)
                {
                    string notestr = sb.ToString() + info.note;
                    MD5 md5 = MD5.Create();
                    // Skips the first five characters and drops the last eight. For a 23-character
                    // note, notestr has 33 characters, and the 20 hashed characters are "dWare"
                    // plus the first 15 of the note.
                    byte[] notestrbyte = Encoding.UTF8.GetBytes(notestr.Substring(5, notestr.Length - 13));
                    byte[] encryptedPassword = md5.ComputeHash(notestrbyte);
                    foreach (byte item in encryptedPassword)
                    {
                        // Append(byte) writes each byte as a decimal number of one to three
                        // digits, so the result length varies.
                        sb.Append(item);
                    }
                }

                lock (objs)
                {
                    // Checked again under the lock because another thread may have added the key
                    // since the first check.
                    if (operClassesDict.Keys.Contains(DbName) == false)
                    {
                        operClassesDict.Add(DbName, sb.ToString());
                    }
                }
                return sb.ToString();
            }
            else
            {
                object value;
                operClassesDict.TryGetValue(DbName, out value);
                return value.ToString();
            }
        }

        /// <summary>
        /// 是否忽略加密狗验证
        /// </summary>
        /// <returns></returns>
        public static bool CheckInterFace(string CodeWord, string DbName)
        {
            return false;
        }
        /// <summary>
        /// 当前系统版本类型
        /// </summary>
        public static String AppVersion
        {
            private set;
            get;
        }

        /// <summary>
        /// 获取机器软硬件码，
        /// </summary>
        /// <returns></returns>
        public static string ReadataVirual()
        {
            string sPath = AppDomain.CurrentDomain.BaseDirectory + Config.customerCfgFileName;
            string text = File.ReadAllText(sPath);
            char[] charArr = "Get".ToCharArray();
            charArr[0] = 'L';
            // Split(char[]) splits on any one of these characters. Segment 1 runs up to the next
            // '<'.
            string codeWord1 = (text.Split(charArr))[1].Split('<')[0];

            string sPath2 = AppDomain.CurrentDomain.BaseDirectory + Config.DbBackupcfgFileName;
            string text2 = File.ReadAllText(sPath2);
            char[] charArr2 = "dClas".ToCharArray();
            charArr2[0] = 's';
            string codeWord2 = (text2.Split(charArr2))[1].Split('<')[0];
            int Length1 = codeWord1.IndexOf("ord");
            int Length2 = codeWord2.IndexOf("ord");

            // Starts two characters past the end of "ord". If "ord" is absent, IndexOf gives -1
            // and this becomes Substring(4).
            string Cnfg1 = codeWord1.Substring(Length1 + 5);
            string Cnfg2 = codeWord2.Substring(Length2 + 5);
            if (new MD5Class().MD5Calculate(Cnfg1).ToUpper() == new MD5Class().MD5Calculate(Cnfg2).ToUpper())
            {
                return Cnfg1;
            }
            // An empty result means the two files disagree.
            return "";
        }

        //配置文件中经过加密，需要解密之后，进行组合检验，如果通过，则当前程序是军工软件
        public static void AppVersionInit()
        {
            RalmevelProductVersion version = new RalmevelProductVersion();
            AppVersion = version.GetVersion(ReadataVirual());
        }
    }
}
