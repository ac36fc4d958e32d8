// Stand-in for Windows' "Processor Information" performance counter, for Mono on Linux (see README).
// Mono reads a custom counter category created in the same process, so this launcher creates the
// category, sets "% Processor Utility" of "_Total" once a second to this machine's CPU utilisation
// from /proc/stat, and runs the program's own Main (the exe named by the first argument) in an
// application domain of its own, with the exe's folder and configuration file.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

static class ProcessorCounter
{
    public static PerformanceCounter Create()
    {
        const string category = "Processor Information", counter = "% Processor Utility";
        if (!PerformanceCounterCategory.Exists(category))
        {
            var counters = new CounterCreationDataCollection();
            counters.Add(new CounterCreationData(counter, "", PerformanceCounterType.NumberOfItems32));
            PerformanceCounterCategory.Create(category, "", PerformanceCounterCategoryType.MultiInstance, counters);
        }
        return new PerformanceCounter(category, counter, "_Total", false);
    }

    // Idle and total jiffies from the first line of /proc/stat: "cpu user nice system idle iowait irq softirq steal".
    static long[] ReadCpuTimes()
    {
        string[] fields = File.ReadAllLines("/proc/stat")[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        long total = 0;
        for (int i = 1; i <= 8; i++)
        {
            total += long.Parse(fields[i]);
        }
        return new[] { long.Parse(fields[4]) + long.Parse(fields[5]), total };
    }

    [STAThread]
    static void Main(string[] args)
    {
        PerformanceCounter utility = Create();
        long[] last = ReadCpuTimes();
        var timer = new Timer(state =>
        {
            long[] now = ReadCpuTimes();
            long total = now[1] - last[1];
            utility.RawValue = total == 0 ? 0 : 100 * (total - (now[0] - last[0])) / total;
            last = now;
        }, null, 1000, 1000);
        string exe = Path.GetFullPath(args[0]);
        var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" };
        AppDomain.CreateDomain("CPU_Indicator", null, setup).ExecuteAssembly(exe);
        timer.Dispose();
    }
}
