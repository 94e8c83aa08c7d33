using Xunit;

namespace Opuntia.Tests
{
    public class EditorTests
    {
        [Fact]
        public void VersionIsSet()
        {
            Assert.Equal("2019-07-26", frmMain.msVersion);
        }
    }
}
