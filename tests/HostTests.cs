/*
 * Tests that call Program.Main in-process, the way the start command would, with Console.Out
 * redirected, and check both the exit code and the exact printed text.
 */
namespace foo.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Runs the host's Main as the start command does and reads what it prints.
    /// </summary>
    public class HostTests
    {
        [Fact]
        public void StartsThePartAndPrintsItsOutputParameters()
        {
            string output;
            Assert.Equal(0, Run(out output, "001_foo", "delayActivity1_TimeoutDuration1=00:00:00.1"));
            // "\r" is removed so that the expected text does not depend on the platform's line
            // ending.
            Assert.Equal("Workflow1 completed\n  delayActivity1_TimeoutDuration1 = 00:00:00.1000000\n", output.Replace("\r", ""));
        }

        [Theory]
        [InlineData("009_foo", "009_foo")]
        [InlineData("delayActivity1_TimeoutDuration.", "001_foo", "delayActivity1_TimeoutDuration=00:00:01")]
        [InlineData("soon", "001_foo", "delayActivity1_TimeoutDuration1=soon")]
        public void RefusesABadStartInOneLine(string named, params string[] args)
        {
            string output;
            Assert.Equal(1, Run(out output, args));
            Assert.Single(output.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains(named, output);
        }

        private static int Run(out string output, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                // Restoring in finally keeps later tests writing to the real console even when
                // Main throws; output is captured in the same block.
                Console.SetOut(console);
                output = writer.ToString();
            }
        }
    }
}
