/*
 * Serves ClassLibrary1 from a copy embedded in this executable when the runtime cannot find it, by
 * hooking assembly resolution in the constructor, then builds a Person from that library and
 * prints its Name to the console.
 */
using ClassLibrary1;

using System;
using System.Reflection;
using System.Windows.Forms;
namespace WindowsApplication3
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            Person p = new Person();
            System.Console.WriteLine(p.Name);
        }

        /// <summary>
        /// Loads ClassLibrary1 from the manifest resource named "WindowsApplication3.res.ClassLibrary1.dll",
        /// reading it into memory first; other lookups are left to the runtime.
        /// </summary>
        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Only the simple name is compared, so a request for any version or culture of
            // ClassLibrary1 gets the embedded copy, while returning null leaves every other lookup
            // to the runtime.
            if (new AssemblyName(args.Name).Name != "ClassLibrary1") return null;
            using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WindowsApplication3.res.ClassLibrary1.dll"))
            {
                int sizeInByte = (int)stream.Length;
                byte[] data = new byte[sizeInByte];
                stream.Read(data, 0, sizeInByte);
                return Assembly.Load(data);
            }
        }
    }
}
