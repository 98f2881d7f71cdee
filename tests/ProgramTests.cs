/*
 * Checks that ClassLibrary1 is loaded from a resource embedded in the executable, not from a file
 * beside it. One test runs the built executable under mono and reads its output. The other calls
 * the private resolve handlers directly through reflection.
 */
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
            // Precondition: no ClassLibrary1.dll sits next to the executable, so any successful
            // load must come from the embedded resource.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(exe), "ClassLibrary1.dll")));
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string line;
                // Each output line before the first empty line must name the embedded resource.
                while ((line = process.StandardOutput.ReadLine()) != "")
                    Assert.Equal("WindowsApplication3.res.ClassLibrary1.dll", line);
                // A process still running after two seconds shows the form stayed open, so it is
                // killed here.
                Assert.False(process.WaitForExit(2000));
                process.Kill();
            }
        }

        [Fact]
        public void HandlersLoadClassLibrary1FromTheResourceAndNoOtherAssembly()
        {
            // The form is created without running its constructor, so the instance handler can be
            // invoked without building a window.
            object form = FormatterServices.GetUninitializedObject(typeof(Form1));
            foreach (Type type in new[] { typeof(Form1), typeof(Form1).Assembly.GetType("WindowsApplication3.Program") })
            {
                // Both Static and Instance flags are given so one lookup finds the handler whether
                // it is declared static or per instance.
                MethodInfo handler = type.GetMethod("CurrentDomain_AssemblyResolve", BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic);
                var assembly = (Assembly)handler.Invoke(form, new object[] { null, new ResolveEventArgs("ClassLibrary1, Version=1.0.0.0") });
                Assert.Equal("ClassLibrary1", assembly.GetName().Name);
                Assert.NotNull(assembly.GetType("ClassLibrary1.Person"));
                // A request for any other assembly name, here a culture resources assembly, must
                // return null.
                Assert.Null(handler.Invoke(form, new object[] { null, new ResolveEventArgs("WindowsApplication3.resources, Culture=de") }));
            }
        }
    }
}
