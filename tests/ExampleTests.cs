/*
 * Runs the built Example program under mono and checks its single trimmed output line.
 */
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        [Fact]
        public void OperatorPrintsThroughItsInterface()
        {
            Assert.Equal("我没有 Bug！", Mono.Run("Example/bin/Debug/Example.exe").Output.Trim());
        }
    }
}
