/*
 * Wraps Quartz for the rest of the program. CronSchedule turns a chosen minute, hour and day into
 * a Quartz cron expression. SchedulerManager, shared as one instance through
 * SchedulerManagerFactory, creates and starts the scheduler on first use and makes a new one after
 * a shutdown. Both scheduling methods build a job from a job type and a data dictionary, name the
 * job and its trigger alike in group "default", and hand them to that scheduler, either to run now
 * or on the cron schedule.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Quartz;
using Quartz.Impl;

namespace Fenvevo.Core.Services.Scheduler
{
    /// <summary>
    /// A cron schedule chosen by minute, hour and either day of week (1 = Sunday) or day of month ("L" = last).
    /// </summary>
    public class CronSchedule
    {
        /// <summary>
        /// With nothing else set, the expression is "0 0 * * * ?", which fires at minute 0 of every
        /// hour.
        /// </summary>
        private string minute = "0";
        private string hour = "*";
        private string dayOfWeek;
        private string dayOfMonth;

        public void SetSelectedMinute(string value) { minute = value; }
        public void SetSelectedHour(string value) { hour = value; }
        public void SetSelectedDayOfWeek(string value) { dayOfWeek = value; }
        public void SetSelectedDayOfMonth(string value) { dayOfMonth = value; }

        /// <summary>
        /// The Quartz cron expression: seconds minutes hours day-of-month month day-of-week.
        /// </summary>
        public string CronExpression
        {
            get
            {
                // Quartz needs "?" in exactly one of the two day fields, so a day of week wins.
                // Minute "30", hour "2" and day of week "2" give "0 30 2 ? * 2", Mondays at 02:30;
                // day of month "L" gives "0 30 2 L * ?"; with neither set the result is "0 30 2 *
                // * ?", daily.
                if (dayOfWeek != null)
                    return string.Format("0 {0} {1} ? * {2}", minute, hour, dayOfWeek);
                return string.Format("0 {0} {1} {2} * ?", minute, hour, dayOfMonth ?? "*");
            }
        }
    }

    public interface ISchedulerManager
    {
        IScheduler GetDefaultScheduler();
        void ScheduleImmediateJob(string name, Type jobType, IDictionary data);
        void ScheduleCronJob(string name, Type jobType, IDictionary data, CronSchedule schedule);
        void Shutdown();
    }

    public static class SchedulerManagerFactory
    {
        private static readonly ISchedulerManager manager = new SchedulerManager();

        public static ISchedulerManager GetSchedulerManager()
        {
            return manager;
        }
    }

    /// <summary>
    /// Schedules jobs in group "default" of the Quartz scheduler, started on first use. Its threads
    /// are background threads, so that a job still waiting for a device does not keep the program
    /// from ending.
    /// </summary>
    internal class SchedulerManager : ISchedulerManager
    {
        public const string GROUP = "default";
        private IScheduler scheduler;

        public IScheduler GetDefaultScheduler()
        {
            // The lock makes creation and Shutdown run one at a time, so two callers cannot both
            // build a scheduler.
            lock (this)
            {
                // A Quartz scheduler cannot be restarted once shut down, so a new one is created
                // in its place.
                if (scheduler == null || scheduler.IsShutdown)
                {
                    NameValueCollection properties = new NameValueCollection();
                    // At most ten jobs run at the same time; the rest wait for a free thread.
                    properties["quartz.threadPool.threadCount"] = "10";
                    properties["quartz.threadPool.makeThreadsDaemons"] = "true";
                    properties["quartz.scheduler.makeSchedulerThreadDaemon"] = "true";
                    scheduler = new StdSchedulerFactory(properties).GetScheduler();
                    scheduler.Start();
                }
                return scheduler;
            }
        }

        private static IJobDetail CreateJob(string name, Type jobType, IDictionary data)
        {
            // Job and trigger both use the given name in group "default", so scheduling a name
            // that is still scheduled makes Quartz throw instead of replacing it.
            IJobDetail job = JobBuilder.Create(jobType).WithIdentity(name, GROUP).Build();
            foreach (DictionaryEntry entry in data)
                job.JobDataMap.Put((string)entry.Key, entry.Value);
            return job;
        }

        public void ScheduleImmediateJob(string name, Type jobType, IDictionary data)
        {
            ITrigger trigger = TriggerBuilder.Create().WithIdentity(name, GROUP).StartNow().Build();
            GetDefaultScheduler().ScheduleJob(CreateJob(name, jobType, data), trigger);
        }

        public void ScheduleCronJob(string name, Type jobType, IDictionary data, CronSchedule schedule)
        {
            ITrigger trigger = TriggerBuilder.Create().WithIdentity(name, GROUP)
                .WithCronSchedule(schedule.CronExpression).Build();
            GetDefaultScheduler().ScheduleJob(CreateJob(name, jobType, data), trigger);
        }

        public void Shutdown()
        {
            lock (this)
            {
                // Passing false does not wait for running jobs; the next GetDefaultScheduler call
                // builds a fresh scheduler.
                if (scheduler != null && !scheduler.IsShutdown)
                    scheduler.Shutdown(false);
            }
        }
    }
}
