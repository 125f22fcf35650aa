// Stand-in for the program's web service, which can't be had here: it keeps the reports in memory
// and answers the update and TG calls with the appSettings "<software name>.<call>" of its App.config.
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Editor.ServiceReference;

namespace Editor
{
    public class Service1 : Service1Soap
    {
        private static DataTable reports = new DataTable("reports")
        {
            Columns = { "hostName", "ip", "cpuID", "hardDiskID", "softwareName", { "versionNO", typeof(int) }, { "time", typeof(DateTime) } }
        };

        public static void Open(string address)
        {
            ServiceHost host = new ServiceHost(typeof(Service1));
            host.AddServiceEndpoint(typeof(Service1Soap), new BasicHttpBinding(), address);
            host.Open();
        }

        public static void Main(string[] args)
        {
            Open(args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void CollectionClientInfo(string hostName, string ip, string cpuID, string hardDiskID, string softwareName, int versionNO)
        {
            lock (reports)
            {
                reports.Rows.Add(hostName, ip, cpuID, hardDiskID, softwareName, versionNO, DateTime.Now);
            }
        }

        public string GetWebClientIp()
        {
            return ((RemoteEndpointMessageProperty)OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name]).Address;
        }

        public DataSet getCollectedData(DateTime dateStart, DateTime dateEnd)
        {
            DataSet data = new DataSet();
            lock (reports)
            {
                data.Tables.Add(reports.Clone());
                foreach (DataRow row in reports.Rows)
                {
                    if ((DateTime)row["time"] >= dateStart && (DateTime)row["time"] <= dateEnd)
                    {
                        data.Tables[0].ImportRow(row);
                    }
                }
            }
            return data;
        }

        private static string Setting(string softName, string call)
        {
            return ConfigurationManager.AppSettings[softName + "." + call] ?? "";
        }

        public string getVersionInfo(string softName)
        {
            return Setting(softName, "getVersionInfo");
        }

        public string updateMessageAndAddress(string softName)
        {
            return Setting(softName, "updateMessageAndAddress");
        }

        public string isSoftTG(string softName)
        {
            return Setting(softName, "isSoftTG");
        }

        public object[] softTGList(string softName)
        {
            return Setting(softName, "softTGList").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Cast<object>().ToArray();
        }
    }
}
