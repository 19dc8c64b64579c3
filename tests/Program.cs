using System;
using System.Threading;
using Xunit.Runners;

namespace File_Handling.Tests
{
    // Runs the tests in this process, started with no arguments as a user starts the program:
    // frmFileHandling_Load opens Interaction.Command() as a file, so a test host's own
    // arguments would reach it.
    static class Program
    {
        [STAThread]
        static int Main()
        {
            int failed = 0;
            string current = null;
            using (var finished = new ManualResetEvent(false))
            using (var runner = AssemblyRunner.WithoutAppDomain(typeof(Program).Assembly.Location))
            {
                runner.OnTestStarting = info => current = info.TestDisplayName;
                runner.OnTestFailed = info => Console.WriteLine("FAIL " + info.TestDisplayName + ": " + info.ExceptionMessage + Environment.NewLine + info.ExceptionStackTrace);
                runner.OnExecutionComplete = info =>
                {
                    failed = info.TestsFailed;
                    Console.WriteLine((info.TotalTests - info.TestsFailed - info.TestsSkipped) + " passed, " + info.TestsFailed + " failed");
                    finished.Set();
                };
                runner.Start(parallel: false);
                // A modal dialog that no test closes would wait for ever.
                if (!finished.WaitOne(TimeSpan.FromMinutes(2)))
                {
                    Console.WriteLine("FAIL " + current + ": still waiting after 2 minutes");
                    Environment.Exit(1);
                }
                while (runner.Status != AssemblyRunnerStatus.Idle)
                    Thread.Sleep(100);
            }
            return failed == 0 ? 0 : 1;
        }
    }
}
