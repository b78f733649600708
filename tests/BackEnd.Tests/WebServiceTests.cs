/*
 * Fetches the web service's WSDL from the host shared through the "host" collection and checks
 * that it describes the service, names GetDateTime and lists 240 distinct operations.
 */
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("host")]
    public class WebServiceTests
    {
        private readonly HostFixture host;
        public WebServiceTests(HostFixture host) { this.host = host; }

        [Fact]
        public void TheStartedHostDescribesTheWebService()
        {
            // .Result blocks until the download finishes, and a failed request fails the test with
            // an AggregateException.
            var wsdl = host.Http.GetStringAsync(host.BaseUrl + "AndroidWebSevice.asmx?wsdl").Result;
            Assert.Contains("wsdl:definitions", wsdl);
            Assert.Contains("name=\"GetDateTime\"", wsdl);
        }

        [Fact]
        public void TheWsdlListsAll240WebMethods()
        {
            var wsdl = host.Http.GetStringAsync(host.BaseUrl + "AndroidWebSevice.asmx?wsdl").Result;
            // The same operation name can appear in several wsdl:operation elements, so duplicates
            // are dropped before counting.
            var names = Regex.Matches(wsdl, "<wsdl:operation name=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).Distinct();
            Assert.Equal(240, names.Count());
        }
    }
}
