using System;
using System.Collections.Generic;

namespace Priritia.Files
{
    internal class FileUtils
    {
        private FileUtils() { }

        // Formats path pressed as parameter
        public static string FormatPath(string p_Path, bool p_IncludeDirectoryTrailingDelimiter)
        {
            if (p_IncludeDirectoryTrailingDelimiter)
            {
                // Make sure it's suffixed with a '\'
                if (!p_Path.Substring(p_Path.Length - 1, 1).Equals("\\")) p_Path += "\\";
            }
            else
            {
                // Make sure it's not suffixed with a '\'
                if (p_Path.Substring(p_Path.Length - 1, 1).Equals("\\")) p_Path = p_Path.Remove(p_Path.Length - 1, 1);
            }

            return p_Path;
        }
    }
}
