/*
 * Checks that Program.ConfigChange, run on a minimal config in a temporary folder, adds a
 * basicHttpBinding after the wsHttpBinding block and an endpoint before the closing client tag.
 */
using System.IO;
using Xunit;

namespace ConfigChecker
{
    public class ProgramTests
    {
        [Fact]
        public void ConfigChangeAddsBindingAndEndpointInCurrentFolder()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string config = Path.Combine(folder, "BioMoRF.BEnroller.exe.config");
            File.WriteAllText(config, "<wsHttpBinding>\n</wsHttpBinding>\n<client>\n</client>\n");
            // ConfigChange takes no path, so the current directory is pointed at the folder
            // holding the config.
            Directory.SetCurrentDirectory(folder);

            Program.ConfigChange();

            string result = File.ReadAllText(config);
            // Matches literal CRLF line endings and fixed indentation.
            Assert.Contains("</wsHttpBinding>\r\n      <basicHttpBinding>\r\n        <binding name=\"AbisSearchSoapRegional\"", result);
            Assert.Contains("name=\"AbisSearchSoap1\"/></client>", result);
        }
    }
}
