/*
 * Runs the client program against a Service1 host opened in this process, with WMI data written to
 * temporary files. UseWmi points WMI_DATA at a new file of instance lines. Start runs Program.Main
 * and returns whatever it wrote to the console.
 */
using System;
using System.IO;
using System.Net;
using Editor;
using Editor.ServiceReference;
using Xunit;

public class Tests
{
    static Tests()
    {
        // The host listens at the address the default client is configured for, so every client
        // call in these tests reaches it.
        Service1.Open(new Service1SoapClient().Endpoint.Address.ToString());
    }

    private static void UseWmi(params string[] lines)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, lines);
        Environment.SetEnvironmentVariable("WMI_DATA", file);
    }

    private static string Start(params string[] args)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        return output.ToString();
    }

    [Fact]
    public void ReadsTheHostAndTheFirstProcessorAndMedium()
    {
        // These assertions expect the first line of each class to be used and surrounding spaces
        // to be trimmed, so "  CPU-1 " must come back as "CPU-1".
        UseWmi("Win32_Processor ProcessorId=  CPU-1 ", "Win32_PhysicalMedia SerialNumber=  DISK-1 ",
            "Win32_Processor ProcessorId=CPU-2", "Win32_PhysicalMedia SerialNumber=DISK-2");
        getClientInfo info = new getClientInfo();
        Assert.Equal("CPU-1", info.GetCpuId());
        Assert.Equal("DISK-1", info.GetMainHardDiskId());
        Assert.Equal(Environment.MachineName, info.GetHostName());
    }

    [Fact]
    public void NoWmiDataOrNoPropertyGivesNone()
    {
        Environment.SetEnvironmentVariable("WMI_DATA", null);
        getClientInfo info = new getClientInfo();
        Assert.Equal("None", info.GetCpuId());
        Assert.Equal("None", info.GetMainHardDiskId());
        // Each class is present but has no property, which must also give "None".
        UseWmi("Win32_Processor", "Win32_PhysicalMedia");
        Assert.Equal("None", info.GetCpuId());
        Assert.Equal("None", info.GetMainHardDiskId());
    }

    [Fact]
    public void TheStartReportsThisClientAndPrintsTheSettings()
    {
        // The "s" format drops fractions of a second. The one-second margins keep the report's
        // service-side timestamp inside the range.
        DateTime before = DateTime.Now.AddSeconds(-1);
        // Removing "\r" lets the match work with either line ending.
        Assert.Contains("105 102\nmessage\nflag\nitem-1 item-2\n", Start().Replace("\r", ""));
        string rows = Start(before.ToString("s"), DateTime.Now.AddSeconds(1).ToString("s"));
        Assert.Contains(Dns.GetHostName() + " 127.0.0.1 ", rows);
        Assert.Contains(" " + common.softwardName + " " + common.versionNo + " ", rows);
    }

    [Fact]
    public void ReportsComeBackWithinTheirDateRange()
    {
        Service1SoapClient client = new Service1SoapClient();
        client.CollectionClientInfo("host", "ip", "CPU-A", "DISK-A", "soft", 1);
        client.CollectionClientInfo("host", "ip", "CPU-B", "DISK-B", "soft", 1);
        string rows = Start(DateTime.Now.AddMinutes(-1).ToString("s"), DateTime.Now.AddMinutes(1).ToString("s"));
        Assert.Contains("CPU-A DISK-A", rows);
        Assert.Contains("CPU-B DISK-B", rows);
        // A range ending a day ago holds no report, so no row is printed.
        Assert.Equal("", Start(DateTime.Now.AddDays(-2).ToString("s"), DateTime.Now.AddDays(-1).ToString("s")));
    }
}
