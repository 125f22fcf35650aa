/*
 * Reads identifying details of the local machine: the DNS host name, the first processor's ID and
 * the first physical medium's serial number, the latter two queried through WMI. Each WMI lookup
 * returns the string "None" when the query throws, finds no instances, or the property is null, so
 * callers always get a string.
 */
using System;
using System.Net;
using System.Management;

namespace Editor
{
    public class getClientInfo
    {
        /// <summary>
        /// 获取本机名
        /// </summary>
        public string GetHostName()
        {
            return Dns.GetHostName();//本机名
        }
        public string GetCpuId()
        {
            // This default is kept if no instance exists or any step throws.
            string cpuInfo = "None";
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_Processor"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                foreach (ManagementObject mo in moc)
                {
                    if (mo.Properties["ProcessorID"] == null)
                    {
                        cpuInfo = "None";
                    }
                    else
                    {
                        cpuInfo = mo.Properties["ProcessorID"].Value.ToString().Trim();
                    }
                    // Only the first processor is read; any later instances are ignored.
                    break;
                }
                return cpuInfo;
            }
            catch
            {
                // A null property value makes ToString throw, which lands here and returns "None".
                return cpuInfo;
            }

        }
        public string GetMainHardDiskId()
        {
            string harddiskCValue = "None";
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
                using (ManagementObjectCollection moc = mos.Get())
                foreach (ManagementObject mo in moc)
                {
                    if (mo["SerialNumber"] == null)
                    {
                        harddiskCValue = "None";
                    }
                    else
                    {
                        harddiskCValue = mo["SerialNumber"].ToString().Trim();
                    }
                    // Only the first medium WMI enumerates is read.
                    break;

                }
                return harddiskCValue;
            }
            catch
            {
                return harddiskCValue;
            }

        }

    }
}
