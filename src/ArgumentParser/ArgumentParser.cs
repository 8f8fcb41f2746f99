using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ArgumentParser
{
    internal static class ArgumentParser
    {
        /// <summary>
        /// The full paths of the arguments that name existing files, in their order.
        /// </summary>
        public static List<string> FromArgs(string[] args)
        {
            return args.Where(File.Exists).Select(Path.GetFullPath).ToList();
        }
    }
}
