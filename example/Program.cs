using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace ExternePruefformeln
{
    //
    //  Stands in for the COM host, which is not on Linux: creates CPruefformeln and calls its
    //  functions late-bound by name, each name followed on the command line by its arguments.
    //
    class Program
    {
        static void Main(string[] args)
        {
            object pf = new CPruefformeln();
            Type typ = pf.GetType();
            for (int i = 0; i < args.Length; )
            {
                string name = args[i++];
                MethodInfo methode = typ.GetMethod(name);
                int n = methode.GetParameters().Length;
                object[] werte = args.Skip(i).Take(n).Select(a => (object)double.Parse(a, CultureInfo.InvariantCulture)).ToArray();
                i += n;
                Console.WriteLine(name + " = " + methode.Invoke(pf, werte));
            }
        }
    }
}
