/*
 * Runs the CustomerDisplay example through dotnet with temp files as display and scanner ports,
 * then checks its display output and its exit codes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SPSWL_Cls.Tests
{
    /// <summary>
    /// The example, examples/CustomerDisplay, run as its own process beside the stand-in.
    /// </summary>
    public class ExampleTests
    {
        private readonly string display = Path.GetTempFileName();
        private readonly string scanner = Path.GetTempFileName();

        private Process Start(string template)
        {
            // Input and error output are redirected so the test can press Enter and read the
            // failure message.
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "CustomerDisplay.dll"));
            start.ArgumentList.Add(display);
            start.ArgumentList.Add(scanner);
            start.ArgumentList.Add(template);
            return Process.Start(start);
        }

        [Fact]
        public void EachScanIsShownOnTheDisplayUntilEnter()
        {
            // The scan is in the port file before the example starts, so it is read once the
            // example sets its callback.
            File.WriteAllText(scanner, "4901234567894\n");
            Process example = Start(Path.GetTempFileName());
            Stopwatch waited = Stopwatch.StartNew();
            // Polls every 50 ms for up to 30 s until the scanned code shows on text object 1.
            while (!File.ReadAllText(display).Contains("object 1 text \"4901234567894\"") && waited.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(50);
            }
            example.StandardInput.WriteLine();
            Assert.True(example.WaitForExit(30000));
            Assert.Equal(0, example.ExitCode);
            Assert.StartsWith("template 1 \"Scan\"", File.ReadAllText(display));
        }

        [Fact]
        public void AFailedCallStopsTheExample()
        {
            // A missing template file makes RegisterTemplate fail, so Check exits with code 1
            // before the scanner is opened.
            Process example = Start(display + ".missing");
            Assert.True(example.WaitForExit(30000));
            Assert.Equal(1, example.ExitCode);
            Assert.Contains("RegisterTemplate failed: ERR_NOT_FOUND", example.StandardError.ReadToEnd());
        }
    }
}
