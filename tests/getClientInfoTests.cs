using System;
using System.IO;
using Editor;
using Xunit;

public class getClientInfoTests
{
    /// <summary>
    /// WMI_DATA names a file of these lines
    /// </summary>
    private static void UseWmi(params string[] lines)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, lines);
        Environment.SetEnvironmentVariable("WMI_DATA", file);
    }

    [Fact]
    public void ReadsTheHostAndTheFirstProcessorAndMedium()
    {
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
        UseWmi("Win32_Processor", "Win32_PhysicalMedia");
        Assert.Equal("None", info.GetCpuId());
        Assert.Equal("None", info.GetMainHardDiskId());
    }
}
