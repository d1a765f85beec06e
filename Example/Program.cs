using System;
using StatLight.Console;

namespace Example
{
    /// <summary>
    /// Reads the one option --name=VALUE from the arguments and prints its value; a missing
    /// option is reported through OptionException.
    /// </summary>
    public static class Program
    {
        private const string NameOption = "--name=";

        public static int Main(string[] args)
        {
            try
            {
                Console.WriteLine("name: " + ReadName(args));
                return 0;
            }
            catch (OptionException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        private static string ReadName(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith(NameOption, StringComparison.Ordinal))
                {
                    return arg.Substring(NameOption.Length);
                }
            }

            throw new OptionException("Missing required option " + NameOption + "VALUE.");
        }
    }
}
