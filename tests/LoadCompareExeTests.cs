/*
 * xUnit check that CalcMainProgram rejects the test assembly's own file with a fixed message.
 */
using System;
using Xunit;

namespace compareExe.Tests
{
    public class LoadCompareExeTests
    {
        [Fact]
        public void CalcMainProgramThrowsWithKeyAsShipped()
        {
            // Assert.Throws matches the exact type Exception, not its subclasses.
            Exception error = Assert.Throws<Exception>(() => new LoadCompareExe().CalcMainProgram(typeof(LoadCompareExeTests).Assembly.Location));
            Assert.Equal("error in calcMainProgram", error.Message);
        }
    }
}
