/*
 * Runs an external updater program from the folder in the RALMEVELAddress setting, at most once
 * per stored period. checkUpdate reads a record file holding a date and a threshold in seconds. If
 * the record is missing, it writes one with today's date and a random threshold. If the record is
 * older than the threshold, it runs the updater and waits for it, then rewrites the record with
 * today's date. A malformed record is replaced, and one that fails to parse is deleted so the next
 * call recreates it.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Diagnostics;

namespace EVTAVIA.App_Start
{
    /// <summary>
    /// Runs the updater at most once per threshold period. The record file holds
    /// "yyyy-MM-dd,threshold" in the configured folder. The RALMEVELAddress setting must end with a
    /// path separator, because file names are appended to it directly.
    /// </summary>
    public class RALMEVELUpdate
    {
        //更新服务器地址：RALMEVEL4.exe位置
        private string RALMEVELAddress = System.Configuration.ConfigurationManager.AppSettings["RALMEVELAddress"].ToString();

        public RALMEVELUpdate()
        { }

        /// <summary>
        /// Blocks the caller for as long as the updater runs, because the program is started and
        /// waited on inside this call.
        /// </summary>
        public void checkUpdate()
        {
            string filename = RALMEVELAddress + "RALMEVEL4.exe";//获取安装文件名称
            if (Directory.Exists(filename))
            {
                DirectoryInfo Dirclass = DirFile.GetDirectoryInfo(filename);
            }

            //判断wltup.txt是否存在
            if (!File.Exists(RALMEVELAddress + "wltup.txt"))
            {
                // The first call only creates the record; the updater cannot run until a later
                // call finds the record older than its threshold.
                StreamWriter fi = File.CreateText(RALMEVELAddress + "wltup.txt");

                try
                {
                    //随机生成数值 报文数据签名
                    Random rd = new Random();
                    // The upper bound is exclusive, so the threshold is an eight-digit number of
                    // seconds, from 10000000 (about 116 days) to 99999999.
                    int iSing = rd.Next(10000000, 100000000);

                    string text = Convert.ToString(iSing);
                    string s = string.Concat(DateTime.Now.ToString("yyyy-MM-dd"), ",", text);
                    fi.WriteLine(s);
                    fi.Flush();
                    fi.Close();
                }
                finally
                {
                    if (fi != null)
                        ((IDisposable)fi).Dispose();
                }
            }
            else
            {
                try
                {
                    // WriteLine leaves a trailing line break in the text, so result[1] ends in
                    // whitespace; float.Parse's default style accepts trailing white space.
                    string text = File.ReadAllText(RALMEVELAddress + "wltup.txt");
                    string[] result = text.Split(new Char[] { ',' });

                    // The updater branch is reached only when the split gives at least two parts.
                    // Any other line is replaced with today's date and a new random threshold.
                    if (result.Length >= 2)
                    {
                        string strVersion = string.Empty;
                        // Both sides are cut to midnight, so the gap counts whole days. A record
                        // 200 days old gives 17280000 seconds, which passes a threshold of
                        // 10000000.
                        DateTime TodayTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
                        TimeSpan execTime = TodayTime - DateTime.Parse(DateTime.Parse(result[0]).ToString("yyyy-MM-dd"));
                        if (execTime.TotalSeconds > float.Parse(result[1]))
                        {
                            try
                            {
                                Process Pro = new Process();
                                //执行升级文件
                                Pro.StartInfo.FileName = RALMEVELAddress + "RALMEVEL4.exe";
                                Pro.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                                Pro.Start();
                                // The record is rewritten only after the updater exits or fails to
                                // start.
                                Pro.WaitForExit();
                            }
                            catch (Exception e)
                            {
                                // A start failure is kept as text and appended after the threshold
                                // in the new record. That field then fails float.Parse on the next
                                // call, and the catch below deletes the record.
                                strVersion = RALMEVELAddress + e.ToString();
                            }

                            //删除文件
                            File.Delete(RALMEVELAddress + "wltup.txt");
                            // Keeps the old threshold but resets the date, so the next run waits
                            // another full period.
                            StreamWriter w = File.CreateText(RALMEVELAddress + "wltup.txt");

                            try
                            {
                                string s = DateTime.Now.ToString("yyyy-MM-dd") + "," + result[1] + strVersion;
                                w.WriteLine(s);
                                w.Flush();
                                w.Close();
                            }
                            finally
                            {
                                if (w != null)
                                    ((IDisposable)w).Dispose();
                            }
                        }
                    }
                    else
                    {
                        //删除文件
                        File.Delete(RALMEVELAddress + "wltup.txt");
                        // A line with no comma gets today's date and a new random threshold, as on
                        // first creation.
                        StreamWriter w = File.CreateText(RALMEVELAddress + "wltup.txt");

                        try
                        {
                            Random rd = new Random();
                            int iSing = rd.Next(10000000, 100000000);
                            string s = DateTime.Now.ToString("yyyy-MM-dd") + "," + Convert.ToString(iSing);
                            w.WriteLine(s);
                            w.Flush();
                            w.Close();
                        }
                        finally
                        {
                            if (w != null)
                                ((IDisposable)w).Dispose();
                        }
                    }
                }
                catch
                {
                    //删除文件
                    File.Delete(RALMEVELAddress + "wltup.txt");
                }
            }
        }
    }
}
