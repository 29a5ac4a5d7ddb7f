/*
 * Runs LoadCompareExe.CalcMainProgram on the one path given on the command line and prints its
 * result.
 */
using System;
using compareExe;

namespace example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Zero or several arguments print the usage line and return without calling
            // CalcMainProgram.
            if(args.Length != 1)
            {
                Console.WriteLine("usage: dotnet run --project example -- <path of the main program file>");
                return;
            }
            try
            {
                Console.WriteLine(new LoadCompareExe().CalcMainProgram(args[0]));
            }
            catch(Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }
    }
}
