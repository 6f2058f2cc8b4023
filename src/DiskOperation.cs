/*
 * Looks up a drive's free space in bytes by matching the given name against every drive the system
 * reports.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;

namespace AccTimeBenchmark
{
    class DiskOperation
    {
        /// <summary>
        /// 获取指定驱动器的剩余空间总大小(单位为字节) 
        /// </summary>
        /// <param name="str_HardDiskName">驱动器名称，例如 C:\</param>
        /// <returns> </returns>
        public static long GetHardDiskFreeSpace(string str_HardDiskName)
        {
            long totalFreeSpace = 0;

            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // The name must match exactly, including case and the trailing backslash; with no
                // match the result stays 0.
                if (drive.Name == str_HardDiskName)
                {
                    totalFreeSpace = drive.TotalFreeSpace;
                }
            }

            return totalFreeSpace;
        }
    }
}
