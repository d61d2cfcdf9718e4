/*
 * Tracks, per device ID, which refresh parts (flags of AccountPollingProperties) are in flight, in
 * one shared instance. IsExecute records a new request, returns true when the running set already
 * contains it, or ORs its new parts into the running set. Finishid takes finished parts off the
 * running set and, once nothing is left, drops the device and raises DeviceHasRefreshed. All three
 * methods lock the same dictionary, so event handlers run while that lock is held.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.LoginController;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    class PollingExecutiveContext
    {
        private PollingExecutiveContext()
        {
            currentExecutiveContext = new Dictionary<string, AccountPolling.AccountPollingProperties>();
        }
        public static PollingExecutiveContext Instance
        {
            get
            {
                // Created on first access; later calls return the same object.
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new PollingExecutiveContext();
                    }
                    return instance;
                }
            }
        }
        private static PollingExecutiveContext instance;
        private static readonly object instanceLock = new object();

        /// <summary>
        /// Maps a device ID to the combined parts its running refresh still has to finish; a device
        /// without an entry has nothing running.
        /// </summary>
        private Dictionary<string, AccountPolling.AccountPollingProperties> currentExecutiveContext;

        internal event DeviceHasRefreshedHandler DeviceHasRefreshed;

        /// <summary>
        /// 判断操作是否该执行
        /// </summary>
        public bool IsExecute(string deviceID, AccountPolling.AccountPollingProperties properties)
        {
            AccountPolling.AccountPollingProperties currentProperties;
            lock (currentExecutiveContext)
            {
                //如果该设备不正在更新数据
                if (!currentExecutiveContext.ContainsKey(deviceID))
                {
                    currentExecutiveContext[deviceID] = properties;
                    return false;
                }
                //若正在更新数据，且更新数据不冲突，则合并操作属性后，执行操作
                //否则，直接返回，等待上一批操作完成
                //合并操作属性
                currentProperties = currentExecutiveContext[deviceID];
                // True when the request is a strict subset of, or equal to, the running parts:
                // with running 0b0110, request 0b0010 ANDs to 0b0010 and returns true, while
                // request 0b0011 ANDs to 0b0010, which differs from the request, so it is merged
                // into 0b0111.
                if ((((currentProperties))
                    & properties)
                    != currentProperties
                    && (((currentProperties))
                    & properties)
                    == properties
                    || currentProperties == properties)
                {
                    return true;
                }
                else
                {
                    currentExecutiveContext[deviceID] = (AccountPolling.AccountPollingProperties)((uint)currentProperties | (uint)properties);
                    return false;
                }
            }
        }

        public void Finishid(AccountPollingResult result, AccountPolling.AccountPollingProperties properties)
        {
            lock (currentExecutiveContext)
            {
                // With no entry recorded, the result is still reported to listeners.
                if (!currentExecutiveContext.ContainsKey(result.DeviceID))
                {
                    if (DeviceHasRefreshed != null)
                    {
                        DeviceHasRefreshed(result);
                    }
                }
                else
                {
                    AccountPolling.AccountPollingProperties currentProperties = currentExecutiveContext[result.DeviceID];
                    // Clears the finished bits: running 7 (0b0111) with finished 3 cleared leaves 4,
                    // which is kept; a later finish of 4 reaches 0, so the entry is removed and the
                    // event is raised.
                    int remaining = ((int)currentProperties) & ~((int)properties);
                    if (remaining == 0)
                    {
                        currentExecutiveContext.Remove(result.DeviceID);

                        if (DeviceHasRefreshed != null)
                        {
                            DeviceHasRefreshed(result);
                        }
                    }
                    else
                    {
                        currentExecutiveContext[result.DeviceID] = (AccountPolling.AccountPollingProperties)remaining;
                    }
                }
            }
        }

        public void FireProgressEvent(AccountPollingResult result)
        {
            lock (currentExecutiveContext)
            {
                if (DeviceHasRefreshed != null)
                {
                    DeviceHasRefreshed(result);
                }
            }
        }
    }
}
