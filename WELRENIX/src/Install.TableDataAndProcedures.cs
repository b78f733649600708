/*
 * Upgrades an installed database and installs its stored-procedure scripts, logging failures
 * through DBManager.WriteLog and reporting them as false. UpgradeTableData parses a four-digit
 * number out of VersionValidation and uses it to choose which versioned script classes run. It
 * then applies a SQL upgrade file, lets the edition's phone interface update its version, and
 * overwrites the site-name and sync settings rows. InstallStoredProcedure resolves the edition
 * name from a version table, runs the matching script files from a folder under the executable's
 * directory, and then removes a directory with DeleteDir. UpdateDataEdition and AddSuperUser build
 * SQL text from resource strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Data.SQLite;
using WELRENIX.HistoricalVersion;
using DBUtility.PhoneInterface;
namespace WELRENIX
{
    public partial class Install
    {
        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="SqlDbs">数据表对象</param>
        /// <param name="EditionName">版本名</param>
        /// <param name="SerVer">服务端版本号</param>
        /// <param name="CopyRightShow">界面提示的版权</param>
        /// <returns></returns>
        public bool UpgradeTableData(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow)
        {
            // The parsed value replaces this before any threshold is tested; if parsing throws,
            // the catch returns false first.
            double VersionNumForApk = 33023;
            try
            {
                int VersionSql = StaticMethod.RunSql(Language.StrGetString(3954));
                IDataParameter[] InsertVersion = DBManager.CreateInParameters(1);
                InsertVersion[0] = DBManager.CreateParameter("EditionName", EditionName);
                // The edition name goes in as a parameter rather than being concatenated into the
                // where clause.
                bool addVersion = DBO.Exist("t_VersionData where VersionName=@EditionName", InsertVersion);
                string VersionValue = VersionValidation.ToString();
                char[] x = new char[1];
                x[0] = '2';
                // Trim strips only leading and trailing '2' characters, then four characters from
                // index 8 are parsed; for example "2000000001234" trims to "000000001234", giving
                // 1234. A trimmed string shorter than 12 characters or a non-numeric slice throws
                // and ends in false.
                VersionNumForApk = Convert.ToInt32(VersionValue.Trim(x).Substring(8, 4));

                // These checks are independent rather than else-if, so a value above 33005 runs
                // all three scripts in this order.
                if (VersionNumForApk > 32745)//更新数据库 
                {
                    HistoricalVersion76 InstallScriptOld = new HistoricalVersion76();
                    bool InstallScriptOldResult = InstallScriptOld.InstallScript07(SqlDbs, EditionName, SerVer, SerEdition, CopyRightShow, VersionNumForApk);
                }
                if (VersionNumForApk > 28105)//执行特殊SQL
                {
                    HistoricalVersion77 InstallScript09 = new HistoricalVersion77();
                    bool Result09 = InstallScript09.InstallScript09(EditionName);
                }
                if (VersionNumForApk > 33005)//单独版执行
                {
                    HistoricalVersion78 InstallScript078 = new HistoricalVersion78();
                    bool Result078 = InstallScript078.InstallScript078(EditionName);
                }
                //使用SQL文件更新数据结构
                string NumSql = string.Format(Language.StrGetString(4107));
                UpgradeDataBaseHelper.UpgradeSQLFileDB(NumSql);

                // The factory picks the phone-interface implementation from the edition name.
                BasePhoneInterface eBI = BasePhoneFactory.Creator(EditionName);
                bool eBIResult = eBI.UpdateVersion();
                // Row ID=1 of t_sitename is overwritten on every upgrade: the exact,
                // case-sensitive name BC-1500 gets five entries, and any other edition gets a
                // 41-entry comma-separated list.
                if (EditionName.Equals("BC-1500"))
                {
                    int UpdataSiteSql = StaticMethod.RunSql("update t_sitename set SiteName='一楼大厅,二楼走廊,三楼走廊,四楼走廊,五楼走廊' where ID=1 ");
                }
                else
                {
                    int UpdataSiteSql = StaticMethod.RunSql("update t_sitename set SiteName='1#宿舍楼,2#宿舍楼,3#宿舍楼,4#宿舍楼,5#宿舍楼,6#宿舍楼,7#宿舍楼,8#宿舍楼,9#宿舍楼,10#宿舍楼,11#宿舍楼,12#宿舍楼,13#宿舍楼,14#宿舍楼,15#宿舍楼,16#宿舍楼,17#宿舍楼,18#宿舍楼,19#宿舍楼,一监区,二监区,三监区,四监区,五监区,六监区,七监区,八监区,九监区,十监区,十一监区,十二监区,十三监区,十四监区,十五监区,十六监区,十七监区,十八监区,十九监区,二十监区,二中队楼门外,一中队楼门外' where ID=1");
                }
                // Every edition gets the same notify and sync-start pairs in row id=1.
                int UpdataSynsettSql = StaticMethod.RunSql("update [av_synsetting] set notifytime='6,23',synstarttime='0,7' where id=1");
            }
            catch (Exception Ex)
            {
                // The exception is logged and the caller receives false.
                DBManager.WriteLog("Install Sql Database", new string[] { "Function Error:", Ex.ToString() });
                return false;
            }
            // This is reached only after success.
            return true;
        }
        /// <summary>
        /// 安装存储过程
        /// </summary>
        /// <param name="SerVer">服务端版本号</param>
        /// <param name="SerEdition">服务端子版本</param>
        /// <param name="EditionName">版本名</param>
        /// <returns></returns>
        public bool InstallStoredProcedure(string SerVer, string SerEdition, string EditionName)
        {
            //脚本文件安装
            SetIntercalate procedure = new SetIntercalate();
            // If the lookup returns any rows, the first row's SpecificVersion replaces the edition
            // name, and that name then selects the edition subfolder; with no rows the passed name
            // is kept.
            DataTable dbsVersion = procedure.GetVersionDataBaseScripts(Language.StrGetString(7533) + EditionName + Language.StrGetString(7560));
            if (dbsVersion.Rows.Count > 0)
            {
                EditionName = dbsVersion.Rows[0]["SpecificVersion"].ToString();
            }
            string ExePath = Application.StartupPath;
            StringBuilder sb = new StringBuilder();
            try
            {
                //执行存储过程文件夹相应版本的文件
                FileSystemInfo[] fileSysInfos = new DirectoryInfo(ExePath + Language.StrGetString(7644)).GetFileSystemInfos();  //文件夹路径第一个参数
                //GetFileSystemInfos是获取指定文件夹下所有的子文件夹和文件
                IEnumerable<FileSystemInfo> items = fileSysInfos.Where(o => o.Name.Contains(Language.StrGetString(7667)));
                // Only entries whose names contain the resource string are run; Contains is
                // case-sensitive.
                List<FileSystemInfo> insertfiles = items.ToList();  //将文件添加到列表
                bool State = RunFileSql(insertfiles.ToArray(), 0, "");  //执行列表中的文件，脚本中的sql文件；

                // A missing edition folder makes GetFileSystemInfos throw, so the method logs the
                // error and returns false.
                FileSystemInfo[] fileSysInfos2 = new DirectoryInfo(ExePath + Language.StrGetString(7644) + EditionName + Language.StrGetString(7667)).GetFileSystemInfos();
                State = RunFileSql(fileSysInfos2, 0, EditionName);
                string LogPathFile = ExePath + Language.StrGetString(7670);
                // The result of the deletion is not checked, so the method still returns true if
                // it fails.
                bool result = DeleteDir(LogPathFile);
            }
            catch (Exception ex)
            {
                DBManager.WriteLog("Install Sql Database", new string[] { "InstallStoredProcedure Function Error:", ex.ToString() });
                return false;
            }
            return true;
        }
        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="file">需要删除的文件路径</param>
        /// <returns></returns>
        public bool DeleteDir(string file)
        {
            // Any exception returns false, and entries already removed stay removed.
            try
            {
                //去除文件夹的只读属性
                DirectoryInfo filesInfos = new DirectoryInfo(file);
                // Normal & Normal evaluates to Normal, which clears the read-only flag.
                filesInfos.Attributes = FileAttributes.Normal & FileAttributes.Normal;
                //去除文件的只读属性
                File.SetAttributes(file, FileAttributes.Normal);

                //判断文件夹是否还存在
                if (Directory.Exists(file))
                {
                    string[] fileList = Directory.GetFileSystemEntries(file);    //文件集
                    for (int i = 0; i < fileList.Count(); i++)                    //循环
                    {
                        if (Directory.Exists(fileList[i]))                          //是否文件夹
                        {
                            PublicFunction.DelectDir(fileList[i]);
                        }
                        else
                        {
                            // On a file path this call only clears the attributes through
                            // File.SetAttributes and returns, because the path is not a directory;
                            // that lets File.Delete remove read-only files.
                            bool eFResult = DeleteDir(fileList[i]);
                            File.Delete(fileList[i]);
                        }
                    }
                    // Without the recursive flag Directory.Delete throws if any entry remains, and
                    // that throw ends in false.
                    Directory.Delete(file);                                  //删除文件夹
                }
                return true;  //执行删除成功返回真
            }
            catch (Exception ex) { return false; }
        }
        /// <summary>
        /// 更新v_config表中WGEdition的EditionName字段
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <returns>是否成功</returns>
        public bool UpdateDataEdition(string EditionName)
        {
            // When the name matches none of the three editions, the default statement is used with
            // empty leading content.
            string Content = "";
            string UpdateSql = Language.StrGetString(78045);
            bool Result = false;
            string Msg = Language.StrGetString(1691);
            if (StringConvert.Equal(Language.StrGetString(7005), EditionName))
            {
                UpdateSql = Language.StrGetString(78045);
                Content = string.Format(Language.StrGetString(78056));
            }
            else if (StringConvert.Equal(Language.StrGetString(29020), EditionName))
            {
                UpdateSql = Language.StrGetString(8018);
                Content = string.Format(Language.StrGetString(79328));
            } 
            else if (StringConvert.Equal(Language.StrGetString(80658), EditionName))
            {
                UpdateSql = Language.StrGetString(8018);
                Content = string.Format(Language.StrGetString(80665));
            } 
            string StrContent = Content;
            // A timestamp built from the current time and resource text is combined by
            // StringConvert.StringXOr, keyed with the chosen statement, and appended to the
            // content.
            Content = StrContent + StringConvert.StringXOr(Language.StrGetString(81673) + DateTime.Now.ToString(Language.StrGetString(2485)) + Language.StrGetString(86083), UpdateSql);
            // Success means RunSql reported at least one affected row for the built statement
            // followed by the content.
            Result = StaticMethod.RunSql(BuildUpdateSql(UpdateSql) + Content.ToString()) > 0 ? true : false;
            return Result;
        }
        /// <summary>
        /// 添加超级用户信息
        /// </summary>
        /// <param name="UserId">用户id</param>
        /// <returns></returns>
        public string AddSuperUser(string UserId)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append(Language.StrGetString(86208));
            stb.Append(Language.StrGetString(58784));
            stb.Append(Language.StrGetString(86338));
            stb.Append(Language.StrGetString(59492));
            stb.Append(Language.StrGetString(86592));
            stb.Append(Language.StrGetString(58784));
            stb.Append(Language.StrGetString(86722));
            // Doubling single quotes keeps a quote in the id inside the SQL string literal; a null
            // id is formatted as empty text.
            stb.AppendFormat(Language.StrGetString(86964), UserId == null ? null : UserId.Replace("'", "''"));
            stb.Append(Language.StrGetString(59492));
            // The SQL is only returned, not executed here.
            return stb.ToString();
        }
    }
}
