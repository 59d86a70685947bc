using Xunit.Runner.InProc.SystemConsole;

namespace evtarex.Tests
{
    static class Einstieg
    {
        /// <summary>
        /// xunit's generated entry point (ConsoleRunner.Run) leaves a watchdog on the thread pool
        /// that starts a timer while Mono shuts down, and Mono then aborts the finished run now and
        /// then. The runner's own entry point leaves no such thread.
        /// </summary>
        static int Main(string[] args)
        {
            using (var runner = new ConsoleRunner(args))
                return runner.EntryPoint().GetAwaiter().GetResult();
        }
    }
}
