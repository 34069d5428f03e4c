// Stand-in for Matcha.BackgroundService (not served here): the app's periodic tasks and the
// runner that runs each one every Interval until its StartJob returns false.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Matcha.BackgroundService
{
    public interface IPeriodicTask
    {
        TimeSpan Interval { get; set; }

        Task<bool> StartJob();
    }

    public static class BackgroundAggregatorService
    {
        static readonly List<Func<IPeriodicTask>> tasks = new List<Func<IPeriodicTask>>();

        public static void Add(Func<IPeriodicTask> task) => tasks.Add(task);

        public static void StartBackgroundService()
        {
            foreach (var create in tasks)
                Task.Run(() => Run(create()));
            tasks.Clear();
        }

        static async Task Run(IPeriodicTask task)
        {
            while (await task.StartJob())
                await Task.Delay(task.Interval);
        }
    }
}
