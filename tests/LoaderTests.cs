using System.IO;
using Xunit;

namespace wowLoader.Tests
{
    [Collection("loader")]
    public class LoaderTests
    {
        private readonly LoaderFixture fixture;

        public LoaderTests(LoaderFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_DownloadsUpdateXmlIntoClientFolder()
        {
            Assert.Equal(File.ReadAllText(Path.Combine(fixture.ServerRoot, "Launcher", "Update.xml")),
                File.ReadAllText(Path.Combine(fixture.ClientFolder, "Update.xml")));
        }
    }
}
