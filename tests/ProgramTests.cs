using System.Diagnostics;
using System.IO;
using Xunit;

namespace WindowsApplication3.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartLoadsClassLibrary1FromTheExeAndKeepsForm1Open()
        {
            string exe = typeof(Form1).Assembly.Location;
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(exe), "ClassLibrary1.dll")));
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                Assert.Equal("WindowsApplication3.res.ClassLibrary1.dll", process.StandardOutput.ReadLine());
                Assert.Equal("", process.StandardOutput.ReadLine());
                Assert.False(process.WaitForExit(2000));
                process.Kill();
            }
        }
    }
}
