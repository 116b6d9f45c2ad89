/*
 * Calls library code that no scene reaches. ServiceAPI is run against a LabService process started
 * under mono on a free loopback port. LogHelper is checked for its UDP message and its daily log
 * file, and ExcelRead.WriteExcel is pointed at an existing non-workbook file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The public calls that no scene makes: ServiceAPI, LogHelper, ExcelRead.WriteExcel.</summary>
public class LibraryTests
{
    static int FreePort()
    {
        // Port 0 lets the operating system choose a free port. The listener is stopped at once so
        // the service can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void ServiceApiCallsReachTheLabService()
    {
        int port = FreePort();
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabService.exe");
        // The arguments are the port, then the user name and password that the login asserts below
        // accept.
        using (var service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " student 123456")
        { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                // Reading the service's first output line makes the test wait until the service
                // has started before calling it.
                service.StandardOutput.ReadLine();
                var api = new ServiceAPI { Url = "http://127.0.0.1:" + port + "/" };
                Assert.True(api.UserLogin("student", "123456"));
                Assert.False(api.UserLogin("student", "654321"));
                // The count returned for the same user goes from 1 to 2, so each call adds a
                // record rather than replacing one.
                Assert.Equal(1, api.RecordLoginExitDate("student", "2026-12-14 08:00", "2026-12-14 09:00"));
                Assert.Equal(2, api.RecordLoginExitDate("student", "2026-12-14 10:00", "2026-12-14 11:00"));

                int result = 0;
                var done = new ManualResetEvent(false);
                // The completion handler stores the result and signals the event, so the test
                // thread can wait up to 10 seconds for the async call.
                api.TbsCompleted += (sender, e) => { result = e.Result; done.Set(); };
                api.TbsAsync("1.25", "15", "9.97", "63.86", "27.90", 1, "student", "2026-12-14");
                Assert.True(done.WaitOne(10000));
                Assert.Equal(1, result);
            }
            finally
            {
                // Kill runs in finally, so the service process is ended even when an assertion
                // fails.
                service.Kill();
            }
        }
    }

    [Fact]
    public void NetLogSendsTheMessageAsADatagram()
    {
        using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            // A 5-second receive timeout makes the test throw instead of blocking forever if no
            // datagram arrives.
            receiver.Client.ReceiveTimeout = 5000;
            // LogHelper's static address and port are pointed at the receiver, which is bound to a
            // port the operating system chose.
            LogHelper.ipAddress = "127.0.0.1";
            LogHelper.ipPort = ((IPEndPoint)receiver.Client.LocalEndPoint).Port;
            LogHelper.NetLog("step 3 done");
            IPEndPoint from = null;
            Assert.Equal("step 3 done", Encoding.Default.GetString(receiver.Receive(ref from)));
        }
    }

    [Fact]
    public void WriteLogAppendsTheExceptionToTheDaysFile()
    {
        LogHelper.WriteLog(new InvalidOperationException("pump stalled"));
        var log = AppDomain.CurrentDomain.BaseDirectory + "log/" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
        Assert.Contains("pump stalled", File.ReadAllText(log));
        Assert.Contains("System.InvalidOperationException", File.ReadAllText(log));
    }

    [Fact]
    public void WriteExcelWritesTheSampleSheetOverAnOldFile()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        // The path first holds plain text, not a workbook, so WriteExcel must replace the file for
        // the read-back to succeed.
        File.WriteAllText(path, "old");
        var reader = new GameObject().AddComponent<ExcelRead>();
        reader.WriteExcel(path);
        var sheet = reader.ReadExcelToDataTable(path, "Sheet1");
        // Row 0 holds headers. Row 3 holds "Saw", and its fourth column holds the number 15.37 as
        // a double.
        Assert.Equal("Product", sheet.Rows[0][1]);
        Assert.Equal("Saw", sheet.Rows[3][1]);
        Assert.Equal(15.37, sheet.Rows[3][3]);
    }
}
