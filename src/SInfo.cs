/*
 * Creates a SystemInfo, calls its operating system and processor methods in that order, then
 * blocks on a console read.
 */
namespace AlveDor
{
    class SInfo
    {
        /// <summary>
        /// Aufrufen/Ausgabe Systeminfo
        /// </summary>
        public static void SysInfo()
        {
            SystemInfo systemInfo = new SystemInfo();
            systemInfo.getOperatingSystemInfo();
            systemInfo.getProcessorInfo();
            System.Console.ReadLine();
        }
    }
}
