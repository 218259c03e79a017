/*
 * Writes a string to a file, replacing earlier content; returns true after writing, and errors
 * surface as exceptions rather than false.
 */
using System;
using System.IO;

namespace SCAN.lib
{
    class FileUtil
    {
        public static bool Write(String outputFile, string data)
        {
            bool result = false;
            using (StreamWriter outputwriter = new StreamWriter(outputFile))
            {
                outputwriter.Write(data);
                result = true;
            }

            return result;

        }

    }
}
