/*
 * Shared helpers for the tests. Session and Process drive the player from command strings, Script
 * finds a live component, and Cells reads written workbooks back. The assembly attribute turns off
 * parallel test runs, because tests share the player's objects, static settings and files on disk.
 */
using System.IO;
using System.Linq;
using OfficeOpenXml;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the player as a user types into it.</summary>
static class Play
{
    public static string Session(params string[] commands)
    {
        // Player.Start's output comes first, followed by each command's output in the order the
        // commands are given.
        return Player.Start() + string.Concat(commands.Select(Player.Run));
    }

    /// <summary>Runs Player.exe as a user does, the commands on its standard input.</summary>
    public static string Process(params string[] commands)
    {
        var exe = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Player.exe");
        var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\"")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
            StandardOutputEncoding = System.Text.Encoding.UTF8
        };
        using (var player = System.Diagnostics.Process.Start(start))
        {
            // All commands are written in one go, and closing stdin lets the player see the end of
            // its input. Reading to the end before WaitForExit keeps a full output pipe from
            // stalling the child process.
            player.StandardInput.Write(string.Join("\n", commands) + "\n");
            player.StandardInput.Close();
            var output = player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            return output;
        }
    }

    public static T Script<T>() where T : Component
    {
        // Returns the first object in Engine.objects that carries a T; First throws if none does.
        return Engine.objects.Select(o => o.GetComponent<T>()).First(s => s != null);
    }

    public static string[] Cells(string workbook, string range)
    {
        // Opens the workbook under the data folder's xls directory and reads the sheet at index 1.
        // Each cell's Text is its formatted display value.
        using (var package = new ExcelPackage(new FileInfo(Application.dataPath + "/xls/" + workbook)))
            return package.Workbook.Worksheets[1].Cells[range].Select(c => c.Text).ToArray();
    }
}
