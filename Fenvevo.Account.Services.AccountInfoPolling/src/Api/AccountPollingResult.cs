/*
 * Carries the outcome of polling one device: a success flag with a reason, a timeout flag,
 * progress against a total, and the account ID. The string constants name a polling result, a
 * refresh result and a cancel event. Clone gives a separate object whose later changes don't
 * affect the source.
 */
using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    public class AccountPollingResult : System.ICloneable
    {
        public const String ACCOUNT_POLLING_RESULT = "ACCOUNT_POLLING_RESULT";
        public const String REFRESH_ACCOUNT_RESULT = "REFRESH_ACCOUNT_RESULT";
        public const String ACCOUNT_POLLING_CANCLE_EVENT = "ACCOUNT_POLLING_CANCLE_EVENT";

        private String deviceID;
        /// <summary>
        /// 設備編號
        /// </summary>
        public String DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        private Boolean result;
        public Boolean Result
        {
            set { result = value; }
            get { return result; }
        }

        private String reason;
        public String Reason
        {
            set { reason = value; }
            get { return reason; }
        }

        private Boolean isTimeout = false;
        /// <summary>
        /// 指出詢問是否逾時
        /// </summary>
        public Boolean IsTimeout
        {
            set { isTimeout = value; }
            get { return isTimeout; }
        }

        private int progress;
        /// <summary>
        /// 指出目前詢問的詢問進度
        /// </summary>
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        private int totalProgress;
        public int TotalProgress
        {
            get { return totalProgress; }
            set { totalProgress = value; }
        }

        private String accountID;
        /// <summary>
        /// 若筆資料有成功取得帳單資訊，則給予帳號編號
        /// </summary>
        public String AccountID
        {
            set { accountID = value; }
            get { return accountID; }
        }

        /// <summary>
        /// Copies all seven properties. They are strings, booleans or ints, so the copy shares no
        /// changeable state with the source. A property added to the class must also be copied
        /// here, or the clone leaves it at its default.
        /// </summary>
        public object Clone()
        {
            return new AccountPollingResult()
            {
                DeviceID = this.DeviceID,
                AccountID = this.AccountID,
                IsTimeout = this.IsTimeout,
                Progress = this.Progress,
                TotalProgress = this.TotalProgress,
                Reason = this.Reason,
                Result = this.Result
            };
        }
    }
}
