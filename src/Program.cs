/*
 * Either lists the reports the web service collected between two dates, or sends it this machine's
 * host name, processor and disk IDs and IP, then prints the service's update answers for this
 * software.
 */
using System;
using System.Data;
using Editor.ServiceReference;

namespace Editor
{
    internal class Program
    {
        /// <summary>
        /// 无参数: 报告本机并打印更新信息; 两个日期: 打印其间收集的数据
        /// </summary>
        public static void Main(string[] args)
        {
            Service1SoapClient client = new Service1SoapClient();
            // Only exactly two arguments select listing. DateTime.Parse throws on an unreadable
            // date before anything is printed.
            if (args.Length == 2)
            {
                // Only the first table is read, and each row prints as its values joined by
                // spaces.
                foreach (DataRow row in client.getCollectedData(DateTime.Parse(args[0]), DateTime.Parse(args[1])).Tables[0].Rows)
                {
                    Console.WriteLine(string.Join(" ", row.ItemArray));
                }
                return;
            }
            getClientInfo info = new getClientInfo();
            string hostName = info.GetHostName();
            string cpuId = info.GetCpuId();
            string hardDiskId = info.GetMainHardDiskId();
            // The service supplies this address, so it is the address the service sees rather than
            // one read locally.
            string ip = client.GetWebClientIp();
            Console.WriteLine(hostName + " " + cpuId + " " + hardDiskId + " " + ip);
            client.CollectionClientInfo(hostName, ip, cpuId, hardDiskId, common.softwardName, common.versionNo);
            Console.WriteLine(client.getVersionInfo(common.softwardName) + " " + common.versionNo);
            Console.WriteLine(client.updateMessageAndAddress(common.softwardName));
            Console.WriteLine(client.isSoftTG(common.softwardName));
            Console.WriteLine(string.Join(" ", client.softTGList(common.softwardName)));
        }
    }
}
