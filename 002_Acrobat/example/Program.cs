using System;
using Acrobat;

namespace AcrobatExample
{
    /// <summary>
    /// Prints the page count of the PDF named on the command line, through the host application's
    /// PD document. It needs the application registered for COM.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: AcrobatExample <file.pdf>");
                return 2;
            }
            CAcroPDDoc doc = new AcroPDDocClass();
            if (!doc.Open(System.IO.Path.GetFullPath(args[0])))
            {
                Console.Error.WriteLine("cannot open " + args[0]);
                return 1;
            }
            Console.WriteLine(doc.GetNumPages());
            doc.Close();
            return 0;
        }
    }
}
