using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using DBUtility;
using WltIISManger;
using ZenraRo.Model;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// The web sites of the tool: IIS applications (through WltIISManger.IISManager) and their
    /// register, table PW_VIRTUALDIRNAME of the tool's database (DbHelperSQL.connectionStringtext).
    /// </summary>
    public class VirtualDirectoryHelper
    {
        private const string RegisterTable = "IF OBJECT_ID(N'PW_VIRTUALDIRNAME', N'U') IS NULL CREATE TABLE PW_VIRTUALDIRNAME ("
            + "id int IDENTITY(1,1) PRIMARY KEY, VirtualName nvarchar(128), DirectoryName nvarchar(128), SiteName nvarchar(128), "
            + "VDActualPath nvarchar(400), ActualPath nvarchar(400), CorporateName nvarchar(128), SqlServer nvarchar(128), "
            + "Version nvarchar(32), UserName nvarchar(128), AuthorizeText nvarchar(400), cloud_service_address nvarchar(400), "
            + "business_processing_address nvarchar(400), servicecenter_address nvarchar(400), webservice_address nvarchar(400), "
            + "cloud_eform_id nvarchar(64))";

        /// <summary>Runs a query from GetSqlCommandPT on the tool's database.</summary>
        public DataSet ExecuteDataSet(string sql)
        {
            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, RegisterTable);
            return DbHelperSQL.Query(DbHelperSQL.connectionStringtext, sql);
        }

        /// <summary>
        /// The query for a purpose: "权限校验" lists the registered directories (those named
        /// directoryName, or all when it is empty). The server argument names the SQL Server the
        /// directories belong to and is not part of the query.
        /// </summary>
        public static string GetSqlCommandPT(string purpose, string sqlServer, string directoryName)
        {
            if (purpose != "权限校验")
            {
                throw new ArgumentException("No query for " + purpose, "purpose");
            }
            return "SELECT VDActualPath, DirectoryName, UserName, ActualPath, '' AS Password, AuthorizeText FROM PW_VIRTUALDIRNAME"
                + (string.IsNullOrEmpty(directoryName) ? string.Empty : " WHERE DirectoryName = N'" + directoryName.Replace("'", "''") + "'")
                + " ORDER BY id";
        }

        /// <summary>The IIS applications, in the columns the directory page reads; name is the DataSet's name.</summary>
        public DataSet GetAllSiteIDAndName(string name)
        {
            DataTable table = new DataTable("Site");
            foreach (string column in new[] { "DLLName", "ParamTempStorageCountSucceed", "ParamTableName", "ParamTempStorageCountFail", "Param", "State" })
            {
                table.Columns.Add(column);
            }
            foreach (DataRow app in IISManager.ListApplications().Rows)
            {
                string physical = app["PhysicalPath"].ToString();
                table.Rows.Add(app["Path"].ToString().TrimStart('/'), app["SiteName"], app["Bindings"], physical, app["AppPoolName"],
                    Directory.Exists(physical) ? "正常" : "目录不存在");
            }
            DataSet ds = new DataSet(name);
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>The cloud addresses of the registered directories, ordered by the named column.</summary>
        public DataSet GetCloudVbelnInfo(string orderColumn)
        {
            if (!Regex.IsMatch(orderColumn ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new ArgumentException("Not a column name: " + orderColumn, "orderColumn");
            }
            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, RegisterTable);
            return DbHelperSQL.Query(DbHelperSQL.connectionStringtext,
                "SELECT VirtualName, cloud_service_address, business_processing_address, servicecenter_address, webservice_address, cloud_eform_id "
                + "FROM PW_VIRTUALDIRNAME ORDER BY [" + orderColumn + "]");
        }

        /// <summary>Removes the IIS application of that name and its register row.</summary>
        public returnValue DeleteVirtualDirectory(string virtualName)
        {
            returnValue result = returnValue.成功;
            foreach (DataRow app in IISManager.ListApplications().Rows)
            {
                if (string.Equals(app["Path"].ToString(), "/" + virtualName, StringComparison.OrdinalIgnoreCase))
                {
                    result = IISManager.AppCmd("delete app \"" + app["SiteName"] + "/" + virtualName + "\"");
                }
            }
            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, RegisterTable);
            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, "DELETE FROM PW_VIRTUALDIRNAME WHERE VirtualName = @VirtualName",
                new SqlParameter("@VirtualName", virtualName));
            return result;
        }

        /// <summary>Applies the session setting ("会话状态：禁用" turns session state off) to the application.</summary>
        public returnValue CreatVirtualAndApp(string sessionSetting, string virtualName)
        {
            foreach (DataRow app in IISManager.ListApplications().Rows)
            {
                if (string.Equals(app["Path"].ToString(), "/" + virtualName, StringComparison.OrdinalIgnoreCase))
                {
                    string mode = (sessionSetting ?? string.Empty).Contains("禁用") ? "Off" : "InProc";
                    return IISManager.AppCmd("set config \"" + app["SiteName"] + "/" + virtualName + "\" /section:sessionState /mode:" + mode);
                }
            }
            return returnValue.失败;
        }

        /// <summary>Creates the folder, an application pool of the same name and the application under the site.</summary>
        public returnValue CreateAppPool(string siteName, string virtualName, string physicalPath)
        {
            Directory.CreateDirectory(physicalPath);
            IISManager.AppCmd("add apppool /name:\"" + virtualName + "\" /managedRuntimeVersion:v4.0");
            return IISManager.AppCmd("add app /site.name:\"" + siteName + "\" /path:/" + virtualName
                + " /physicalPath:\"" + physicalPath + "\" /applicationPool:\"" + virtualName + "\"");
        }

        /// <summary>Registers a created directory.</summary>
        public int AddModel(IISModel model)
        {
            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, RegisterTable);
            return DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext,
                "INSERT INTO PW_VIRTUALDIRNAME (VirtualName, DirectoryName, SiteName, VDActualPath, ActualPath, CorporateName, SqlServer, Version) "
                + "VALUES (@Name, @Name, @SiteName, @Path, @Path, @CorporateName, @SqlServer, @Version)",
                new SqlParameter("@Name", model.Name ?? string.Empty), new SqlParameter("@SiteName", model.SiteName ?? string.Empty),
                new SqlParameter("@Path", model.CenterSCPath ?? string.Empty), new SqlParameter("@CorporateName", model.CorporateName ?? string.Empty),
                new SqlParameter("@SqlServer", model.SqlServer ?? string.Empty), new SqlParameter("@Version", model.Version ?? string.Empty));
        }
    }
}
