using System;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsApplication3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Attached before Form1 is created, because Form1 uses ClassLibrary1 types and the
            // runtime raises this event when it cannot find that library.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }


        /// <summary>
        /// Prints all embedded resource names to the console and answers a failed lookup of
        /// ClassLibrary1 with the embedded copy; other lookups are left to the runtime.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            foreach (var item in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                System.Console.WriteLine(item);
            }

            if (new AssemblyName(args.Name).Name != "ClassLibrary1") return null;
            using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WindowsApplication3.res.ClassLibrary1.dll"))
            {
                // The whole resource is copied into one array, so its length must fit in an int.
                int sizeInByte = (int)stream.Length;
                byte[] data = new byte[sizeInByte];
                stream.Read(data, 0, sizeInByte);
                return Assembly.Load(data);
            }
        }
    }
}
