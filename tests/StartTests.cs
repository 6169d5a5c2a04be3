/*
 * Runs the start example and expects exit code 0 and exactly three application names, in order.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void TheThreeApplicationNodesStart()
        {
            var output = new StringWriter();
            using (new VL.Core.AppHost().MakeCurrent())
                Assert.Equal(0, Example.Start.Run(output));
            Assert.Equal(new[] { "VL.Stride.Assets.WindowsApplication", "VL.Stride.Graphics.WindowsApplication", "VL.Stride.WindowsApplication" },
                output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries));
        }
    }
}
