/*
 * Records diagnostics in two ways. WriteLog appends an exception's details to a per-day file in a
 * log folder under the application's base directory. NetLog sends any object's text as one UDP
 * datagram to a fixed host and port from a new background thread.
 */
using UnityEngine;
using System;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.IO;

//log日志类
public class LogHelper
{
    private static string appLogPath = AppDomain.CurrentDomain.BaseDirectory + "log/";

    public static void WriteLog(Exception ex)
    {
        if (!Directory.Exists(appLogPath))
        {
            Directory.CreateDirectory(appLogPath);
        }
        StringBuilder logContent = new StringBuilder(string.Empty);
        string logDate = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]");
        // A null exception still creates the folder and the day's file, but appends nothing to it.
        if (ex != null)
        {
            logContent.Append(Environment.NewLine);
            logContent.Append(logDate + Environment.NewLine);
            logContent.Append(ex.Message + Environment.NewLine);
            logContent.Append(ex.GetType() + Environment.NewLine);
            logContent.Append(ex.Source + Environment.NewLine);
            logContent.Append(ex.TargetSite + Environment.NewLine);
            logContent.Append(ex.StackTrace + Environment.NewLine);
        }
        // Naming the file by date gives one file per day. Each call appends a block that starts
        // with a blank line and the timestamp.
        File.AppendAllText(appLogPath + DateTime.Now.ToString("yyyy-MM-dd") + ".log", logContent.ToString());
    }



    public static string ipAddress = "192.168.100.109";
    public static int ipPort = 22222;
    public static void NetLog(object message)
    {
        if (message == null) return;
        ThreadStart ts = delegate
        {
            // A message that can't be sent is dropped, as UDP drops it on the way; the socket is
            // closed either way.
            try
            {
                using (UdpClient client = new UdpClient(ipAddress, ipPort))
                {
                    byte[] data = Encoding.Default.GetBytes(Convert.ToString(message));
                    client.Send(data, data.Length);
                }
            }
            catch (SocketException)
            {
            }
        };
        // IsBackground lets the process exit without waiting for a send. Each message gets its own
        // thread and its own socket.
        new Thread(ts) { IsBackground = true }.Start();
    }
}
