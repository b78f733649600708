using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Starts the back end as start.sh does (SQL Server stand-in, Mono's ASP.NET, nginx) on ports of
    /// its own, and stops it when the tests are done.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public readonly string BaseUrl;
        public readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
        private readonly Process process;

        public HostFixture()
        {
            var root = FindRoot();
            var port = 18080 + new Random().Next(0, 500);
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var psi = new ProcessStartInfo("setsid", "bash " + Path.Combine(root, "start.sh"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.EnvironmentVariables["PORT"] = port.ToString();
            psi.EnvironmentVariables["FASTCGI_PORT"] = (port + 1000).ToString();
            // A new, empty data folder: rows of an earlier run on the same port would be counted again.
            var data = Path.Combine(Path.GetTempPath(), "backend-test-data-" + port);
            if (Directory.Exists(data)) Directory.Delete(data, true);
            psi.EnvironmentVariables["DATA_DIR"] = data;
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            var until = DateTime.Now.AddSeconds(120);
            while (DateTime.Now < until)
            {
                try
                {
                    using (var r = Http.GetAsync(BaseUrl + "AndroidWebSevice.asmx?wsdl").Result)
                        if (r.StatusCode != HttpStatusCode.BadGateway) return;
                }
                catch (AggregateException) { }
                Thread.Sleep(500);
            }
            throw new TimeoutException("the host did not start");
        }

        /// <summary>Runs SQL on an account-set database of the started host (the SQL Server stand-in).</summary>
        public void Sql(string database, string sql)
        {
            Query(database, sql);
        }

        /// <summary>The first value SQL selects in an account-set database of the started host.</summary>
        public object Query(string database, string sql)
        {
            using (var connection = new SqlConnection("Server=127.0.0.1,1433;Database=" + database + ";User ID=sa;Password=Test_12345;Encrypt=False"))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            try { Process.Start("kill", "-TERM -- -" + process.Id).WaitForExit(); } catch (Exception) { }
            process.WaitForExit(10000);
        }
    }

    /// <summary>A browser on the started host: its cookies, form posts and page reads.</summary>
    public sealed class Browser
    {
        /// <summary>The web login's form for the test user (account set 01, database TESTDB).</summary>
        public const string Login = "id=7&name=admin&editionName=ERPA8Top_98_3&dBName=TESTDB&ztcode=01&pwd=x&LimitGroupID=1&LimitAutoSync=0&systype=1";
        public readonly HttpClient Http;

        public Browser(HostFixture host)
        {
            Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(host.BaseUrl) };
        }

        public string Post(string path, string form)
        {
            var content = new StringContent(form, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
            using (var r = Http.PostAsync(path, content).Result)
                return r.Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Get(string path)
        {
            return Http.GetAsync(path).Result;
        }

        /// <summary>Signs the test user in through LoginController.FormsAuthen.</summary>
        public Browser SignIn()
        {
            Post("Login/FormsAuthen", Login);
            return this;
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }
}
