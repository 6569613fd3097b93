using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace DeviceControlSystem
{
    class Program
    {
        /// <summary>
        /// The excluded applications.
        /// </summary>
        static List<String> excludedApls = new List<string>() { "QuickAgent", "QuickAgentLauncher", "QuickAgentStarter", "DeviceControlProcess32", "DeviceControlProcess64" };

        static void Main(string[] args)
        {
            List<String> dspNames = new List<string>();

            // get all the current processes.
            Process[] processlist = Process.GetProcesses();

            foreach (Process process in processlist)
            {
                try
                {
                    if (process.MainModule != null)
                    {
                        // get the display name.
                        string dispName = process.MainModule.FileVersionInfo.FileDescription;

                        // if the display name is empty, the module name will be substituted.
                        // the process name is used as a fallback if the module name is empty.
                        if (dispName == null)
                        {
                            dispName = process.MainModule.ModuleName;
                            if (dispName == null)
                            {
                                dispName = process.ProcessName;
                                if (dispName == null)
                                {
                                    continue;
                                }
                            }
                        }
                        // excludes any display names that were already listed,
                        // and the processes in the excluded list.
                        if (dspNames.Exists(delegate (String x) { return StringComparer.CurrentCultureIgnoreCase.Equals(x, dispName); }) ||
                            excludedApls.Exists(delegate (String x) { return StringComparer.CurrentCultureIgnoreCase.Equals(x, dispName); }))
                        {
                            continue;
                        }

                        dspNames.Add(dispName);

                        // set the full pathname of the executable of the process.
                        string pathname = process.MainModule.FileName;

                        // check if the file exists, if not, continue to the next process.
                        if (!File.Exists(pathname))
                        {
                            continue;
                        }

                        // set the executable name of the process. this is the name of the process.
                        // for example: QuickAgent.exe - QuckAgent;
                        string prcName = process.ProcessName;

                        // write the display name.
                        // for example: Teamviewer;
                        Console.WriteLine("DispName: " + dispName);

                        // write the process name.
                        // for example: QuickAgent;
                        Console.WriteLine("ProcName: " + prcName);

                        // write the path name of the process.
                        Console.WriteLine("PathName: " + pathname);

                    }
                }
                catch (Win32Exception) // process.MainModule, is a win32-native only method.
                {
                }
                // elsewhere: the executable was deleted, or the process exited during the loop.
                catch (Exception e) when (e is FileNotFoundException || e is InvalidOperationException || e is UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
