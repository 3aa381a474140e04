using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using System;

namespace WelvoLio
{
	public class FileControl
	{
        private const string LogHeader = "[File] ";

        public FileControl() { }

        /// <summary>
        /// Purpose: Given a string, open a file and APPEND to its contents. Create a new file if its does not exist.
        /// </summary>
        /// <param name="data">The string to be written to the data</param>
        /// <param name="pathAndFilename">path/to/filename.txt</param>
        public static void WriteWithAppend(String data, String pathAndFilename)
        {
            try
            {
                using (var sw = File.AppendText(pathAndFilename))
                {
                    sw.WriteLine(data);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Error("{0}  Error Writing to File : {1}", LogHeader, ex.Message);
                throw;    // pass this up to library
            }
        }

        public static string readFile (string pathAndFilename)
        {
            try {
                if (!File.Exists(pathAndFilename))
                {
                    ErrorLog.Error(LogHeader + "File does not exsist!");

                    return ("File not found");
                }

                     using (FileStream fs = File.OpenRead(pathAndFilename))
                     using (StreamReader sr = new StreamReader(fs))
                     {
                         string ExtractedData = sr.ReadToEnd();
                         return ExtractedData;
                     }
            }
            catch (Exception ex)
            {
                ErrorLog.Error("{0}  Error reading Log File {1}", LogHeader, ex.Message);
                throw;
            }
        }
    }
}
