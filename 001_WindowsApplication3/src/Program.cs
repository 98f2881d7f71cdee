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
            AppDomain.CurrentDomain.AssemblyResolve += (CurrentDomain_AssemblyResolve);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }


        /// <summary>
        /// Answers every failed lookup with the embedded ClassLibrary1, after printing all embedded
        /// resource names to the console.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(System.Object sender, ResolveEventArgs args)
        {
            foreach (var item in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                System.Console.WriteLine(item);
            }

            System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WindowsApplication3.res.ClassLibrary1.dll");
            // The whole resource is copied into one array, so its length must fit in an int.
            int sizeInByte = (int)stream.Length;
            byte[] data = new byte[sizeInByte];
            stream.Read(data, 0, sizeInByte);
            return Assembly.Load(data);
        }
    }
}
