/*
 * Each method runs one WMI query, formats the result into a public string field and echoes it to
 * the console. Any exception is written to the console instead, leaving the field unchanged.
 * Callers must call a method before its field holds anything.
 */
using System;
using System.Management;

namespace AlveDor
{
    /// <summary>
    /// Reads the operating system and processor through WMI for the settings page.
    /// </summary>
    class SystemInfo
    {
        public string OSN;
        public string OSA;
        public string cpuCores;

        public void getOperatingSystemInfo()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption, Version, OSArchitecture FROM Win32_OperatingSystem");
                // If the query returns several objects, each pass overwrites OSN and OSA, so the
                // last one remains.
                foreach (ManagementObject os in searcher.Get())
                {
                    OSN = os["Caption"] + " " + os["Version"];
                    // A null property makes ToString throw, and the catch below reports it.
                    OSA = os["OSArchitecture"].ToString();
                }
                Console.WriteLine("Operating System: " + OSN + " (" + OSA + ")");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void getProcessorInfo()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, NumberOfCores FROM Win32_Processor");
                foreach (ManagementObject cpu in searcher.Get())
                {
                    // On machines with several processors, only the last one's text remains, in
                    // the form "CPU: <Name> (8 Cores)".
                    cpuCores = "CPU: " + cpu["Name"] + " (" + cpu["NumberOfCores"] + " Cores)";
                }
                Console.WriteLine(cpuCores);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
