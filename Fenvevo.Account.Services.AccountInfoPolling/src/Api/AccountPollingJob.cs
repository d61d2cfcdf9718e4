/*
 * Runs as a Quartz job that reads a device ID and polling properties from the merged job data map
 * and passes them to PollingManager.StartPolling, unless PollingExecutiveContext reports that
 * device and properties as already executing. The class attributes make Quartz run only one
 * instance of this job at a time and save its data map after each run. Any exception inside is
 * caught and logged, so none reaches the scheduler.
 */
using System;
using System.Collections;
using Fenvevo.Core.Services.Scheduler;
using Quartz;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    /// <summary>
    /// 帳號資訊的詢問Job
    /// </summary>
    [PersistJobDataAfterExecution]
    [DisallowConcurrentExecution]
    class AccountPollingJob : IJob
    {
        public virtual void Execute(IJobExecutionContext context)
        {
            try
            {
                if (context == null)
                {
                    return;
                }

                // The merged map combines job and trigger data under these keys; a value of
                // another type throws InvalidCastException, which the catch below logs.
                string deviceID = (string) context.MergedJobDataMap["device-id"];
                AccountPolling.AccountPollingProperties pollingProperties = (AccountPolling.AccountPollingProperties) context.MergedJobDataMap["properties"];
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                var currentJobList = scheduler.GetCurrentlyExecutingJobs();
                
                if (PollingExecutiveContext.Instance.IsExecute(deviceID, pollingProperties))
                {
                    return;
                }

                PollingManager.Instance.StartPolling(deviceID, pollingProperties);
            }
            catch (System.Exception ex)
            {
                // Message and stack trace go to separate log entries, so both stay searchable.
                AccountUtilites.Logger.Error("AccountInfoPolling.AccountPollingJob.Exception.Message: "+ex.Message);
                AccountUtilites.Logger.Error("AccountInfoPolling.AccountPollingJob.Exception.StackTrace: " + ex.StackTrace);
            }
        }
    }
}
