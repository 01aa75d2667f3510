using Xunit;

namespace JALRABEX.Tests
{
    public class BuildTests
    {
        [Fact]
        public void TestAssemblyLoads()
        {
            Assert.Equal("JALRABEX.Tests", typeof(BuildTests).Assembly.GetName().Name);
        }
    }
}
