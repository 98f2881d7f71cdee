using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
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

        [Fact]
        public void Form1HandlerLoadsClassLibrary1FromTheResource()
        {
            object form = FormatterServices.GetUninitializedObject(typeof(Form1));
            MethodInfo handler = typeof(Form1).GetMethod("CurrentDomain_AssemblyResolve", BindingFlags.Instance | BindingFlags.NonPublic);
            var assembly = (Assembly)handler.Invoke(form, new object[] { null, new ResolveEventArgs("ClassLibrary1") });
            Assert.Equal("ClassLibrary1", assembly.GetName().Name);
            Assert.NotNull(assembly.GetType("ClassLibrary1.Person"));
        }
    }
}
