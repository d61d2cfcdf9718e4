/*
 * Reads and writes one device's account-related settings by calling the inherited get/set message
 * helpers, and branches on the model's DeviceGeneration (SF, WC1, WC2, WC3) and its MFP flag.
 * GetDeviceAccountSettings collects many single readings into one AccountsDeviceValue.
 * EditDeviceAccountSettings writes back only the fields that are not Unknown, null or empty. When
 * group security mode reads 1, both methods unlock with the administration code, switch the mode
 * to 0 and unlock again, and their finally blocks switch it back to 1. Media size and type
 * settings are stored on the device as numeric indexes, and the code converts them to and from
 * names using positions in the model's Media_Size and Media_Type lists.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.SmartProxy;

namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
    /// <summary>
    /// Operator for a single device; every reading and write depends on the AccountModel passed in,
    /// and the administration code comes from the parent controller.
    /// </summary>
    public class DeviceSettingOp : AccountOperator
    {
        /// <summary>
        /// Upper bound of the 1-based slot numbers read by GetMediaSizeIndex and GetMediaTypeIndex,
        /// so each of them issues at most five reads.
        /// </summary>
        private const int MediaTypeNum = 5;

        #region Instance variable

        /// <summary>
        /// Supplies DeviceGeneration, IsMFP and the Media_Size/Media_Type name lists that every
        /// branch and name mapping below relies on.
        /// </summary>
        private AccountModel accountModel;
        /// <summary>
        /// Used only for adaptorParams.AdaptorLoginParams.AccountAdministrationCode, which is sent
        /// as ASCII bytes to SECURITY_LOCK_I before protected writes.
        /// </summary>
        private AccountController accountCont;
        private Dictionary<string, string> mibDictionary;
        private string deviceID;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the DeviceSettingOp class.
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="mibDictionary"></param>
        /// <param name="deviceID"></param>
        public DeviceSettingOp(AccountController Parent, Dictionary<string, string> mibDictionary, AccountModel accountModel, string deviceID)
            : base(mibDictionary, Parent)
        {
            // Parent is passed to the base constructor and also kept here so the administration
            // code can be read later.
            this.accountCont = Parent;
            this.accountModel = accountModel;
            this.mibDictionary = mibDictionary;
            this.deviceID = deviceID;
        }
        #endregion

        #region Get method
        /// <summary>
        /// Obtain account setting by device.
        /// </summary>
        /// <returns>AccountsDeviceValue</returns>
        public AccountsDeviceValue GetDeviceAccountSettings()
        {
            // Set only when this method switched group security mode from 1 to 0. The finally
            // block therefore turns the mode back on only in that case and leaves a device that
            // started at 0 unchanged.
            bool isSecurityChange = false;
            AccountsDeviceValue ret = new AccountsDeviceValue();

            try
            {
                // The flag is set right after the mode is written to 0. If the second unlock or
                // any later reading throws, finally still writes 1 back.
                if (SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurityChange = true;
                    SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                }
                
                // Each getter below sends its own request, and several of them throw
                // AccountOperatorException on a bad reading. That stops the remaining readings,
                // but finally still runs. IsMfpModel, GetAccountMode and GetAccountModeMain may
                // each probe the device again on WC3.
                ret.MfpModel = IsMfpModel();
                ret.FaxPortNum = GetFaxPortNum();
                ret.Japan_Metric = getJapan_Metric();
                ret.AccountsNum = GetAccountCount();
                ret.CountLimit_Base = CountLimit_Base();
                ret.CountLimit_Max = CountLimit_Max();
                ret.AccountMode = GetAccountMode();
                ret.AccountModeMain = GetAccountModeMain();
                ret.BalancePattern = GetBalancePattern();
                ret.MediaSizeList = GetMediaNameList();
                ret.MediaTypeList = GetMediaTypeList();
                ret.ErrorReport = GetErrorReport();
                ret.ErrorCancel = GetErrorCancel();
                ret.PrintPermittion = GetPrintPermittion();

                // These return the device's per-slot indexes already converted to names from the
                // model lists, not raw numbers.
                ret.MediaSize = GetMediaSizeIndex();
                ret.MediaType = GetMediaTypeIndex();

                ret.ScanInstalled = getScanInstalled();               
               
            }
            finally
            {
                // Runs on success and on exceptions, so a temporary switch to mode 0 is undone
                // either way.
                if (isSecurityChange)
                {
                    SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }

            return ret;
        }

        /// <summary>
        /// Change administrator code.
        /// </summary>
        /// <param name="oldAdminCode"></param>
        /// <param name="newAdimnCode"></param>
        public void ChangeAdministratorCode(string oldAdminCode, string newAdimnCode)
        {
                //Check because only SF model.
            if(accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
            {
                // Each of the two failure throws and the normal exit below call
                // restoreTimeoutSettings before leaving. The values 60000 and 1 go straight to
                // setTimeoutSettings.
                wakeup(accountModel);
                setTimeoutSettings(60000, 1);

                // The old code must be accepted as an unlock first. A false result means the
                // device refused it, and the new code is never sent.
                if (SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(oldAdminCode)) == false)
                {
                    restoreTimeoutSettings();
                    throw new AccountOperatorException("exc_invalid_oldAccount");
                }

                // Reached only after the unlock with the old code succeeded. A refused change is
                // reported as exc_config_AdminCode.
                if (SendSetMessage(CHANGE_ADMIN_CODE_I, Encoding.ASCII.GetBytes(newAdimnCode)) == false)
                {
                    restoreTimeoutSettings();
                    throw new AccountOperatorException("exc_config_AdminCode");
                }

                restoreTimeoutSettings();
            }
            else
            {   //Won't support except use SF model
                // Any generation other than SF gets this exception without any message being sent
                // to the device.
                throw new AccountOperatorException("exc_NotSupportFunction");
            }
        }

        /// <summary>
        /// Change the device account settings.
        /// </summary>
        /// <param name="value">AccountsDeviceValue</param>
        public void EditDeviceAccountSettings(AccountsDeviceValue value)
        {
            // Same purpose as in GetDeviceAccountSettings: only a mode switched off here is
            // restored to 1 in finally.
            bool isSecurityChange = false;

            try
            {
                Log.Debug("EditDeviceAccountSettings() called...");

                // For SF Model
                if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                {
                    Log.Debug("EditDeviceAccountSettings() SF");
                    // The SF path wakes the device and sends an unconditional unlock before
                    // reading the security mode. The non-SF path below does neither.
                    wakeup(accountModel);

                    // Step1 : Unlock setting
                    SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));

                    // Step2 : Change Security mode
                    if (SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                    {
                        // New setting: security mode off
                        // Critical processing: SNMP unlock(temporarily)
                        SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                        // Temporary switch to mode 0, bracketed by two unlocks. The flag is raised
                        // immediately so that finally can undo it.
                        SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                        isSecurityChange = true;
                        SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    }

                    // Step3 : Change Account mode
                    if (accountModel.IsMFP)
                    {
                        // On SF, AccountModeMain is written only for MFP models, while AccountMode
                        // is written for MFP and non-MFP models whenever it is not Unknown.
                        if (value.AccountModeMain != accountModesMain.Unknown)
                        {
                            SetAccountModeMain(value.AccountModeMain);
                        }
                    }
                    if (value.AccountMode != accountModes.Unknown)
                    {
                        SetAccountMode(value.AccountMode);
                    }
                }
                // For not SF Model
                else
                {
                    // Outside SF only one account mode is written: AccountModeMain for MFP models,
                    // AccountMode otherwise.
                    Log.Debug("EditDeviceAccountSettings() Not SF");

                    // Step2 : Change Security mode
                    if (SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                    {
                        // New setting: security mode off
                        // Critical processing: SNMP unlock(temporarily)
                        SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                        SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                        isSecurityChange = true;
                        SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    }

                    // Step3 : Change Account mode
                    if (accountModel.IsMFP)
                    {
                        if (value.AccountModeMain != accountModesMain.Unknown)
                        {
                            SetAccountModeMain(value.AccountModeMain);
                        }
                    }
                    else if (!accountModel.IsMFP)
                    {

                        if (value.AccountMode != accountModes.Unknown)
                        {
                            SetAccountMode(value.AccountMode);
                        }
                    }
                }

                // Balance pattern, media size and media type are written only for MFP models, on
                // every generation. Unknown, null or empty inputs skip the write.
                if (value.BalancePattern != balancePatterns.Unknown && accountModel.IsMFP)
                {
                    SetBalancePattern(value.BalancePattern);
                }

                // SetMediaSize and SetMediaType report failure by returning false rather than
                // throwing, and their result is not checked here.
                if (value.MediaSize != null && value.MediaSize.Count != 0 && accountModel.IsMFP)
                {
                    SetMediaSize(value.MediaSize);
                }
                if (value.MediaType != null && value.MediaType.Count != 0 && accountModel.IsMFP)
                {
                    SetMediaType(value.MediaType);
                }

                // WC model cannot be set to ErrorReport.
                if ((value.ErrorReport != errorReports.Unknown) && (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF))
                {
                    // Runs only on SF. Non-MFP models get the requested value unchanged. MFP
                    // models get only the matched pairs: Illegal_ON_Exceed_OFF is written as
                    // Illegal_ON_Exceed_ON, and Illegal_OFF_Exceed_ON is written as
                    // Illegal_OFF_Exceed_OFF. Values outside the four cases write nothing.
                    switch (value.ErrorReport)
                    {
                        case errorReports.Illegal_OFF_Exceed_OFF:
                            SetErrorReport(value.ErrorReport);
                            break;

                        case errorReports.Illegal_ON_Exceed_OFF:
                            if (!accountModel.IsMFP)
                            {
                                SetErrorReport(value.ErrorReport);

                            }
                            else
                            {
                                SetErrorReport(errorReports.Illegal_ON_Exceed_ON);
                            }
                            break;

                        case errorReports.Illegal_OFF_Exceed_ON:
                            if (!accountModel.IsMFP)
                            {
                                SetErrorReport(value.ErrorReport);
                            }
                            else
                            {
                                SetErrorReport(errorReports.Illegal_OFF_Exceed_OFF);
                            }
                            break;

                        case errorReports.Illegal_ON_Exceed_ON:
                            SetErrorReport(value.ErrorReport);
                            break;
                    }
                }

                // if mfp model , changes value for SendMessage.
                if (value.ErrorCancel != errorCancels.Unknown)
                {

                    // Runs on every generation. For MFP models, each Illegal_OFF choice that has
                    // an Illegal_ON counterpart is written as that counterpart. For example,
                    // Illegal_OFF_Exceeded_Immediately becomes Illegal_ON_Exceeded_Immediately.
                    // Unlisted values write nothing.
                    switch (value.ErrorCancel)
                    {

                        case errorCancels.Illegal_OFF_Exceeded_OFF:
                            if (!accountModel.IsMFP)
                            {
                                SetErrorCancel(value.ErrorCancel);
                            }
                            else
                            {
                                SetErrorCancel(errorCancels.Illegal_OFF_Exceeded_OFF);
                            }
                            break;

                        case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
                            // Check sanfrancisco
                            if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                            {
                                // Every branch of this case writes the requested value unchanged,
                                // whatever the generation or MFP flag.
                                SetErrorCancel(value.ErrorCancel);
                            }
                            else
                            {
                                if (accountModel.IsMFP)
                                {
                                    SetErrorCancel(value.ErrorCancel);
                                }
                                else
                                {
                                    SetErrorCancel(value.ErrorCancel);
                                }
                            }
                            break;

                        case errorCancels.Illegal_OFF_Exceeded_Subsequently:
                            if (!accountModel.IsMFP)
                            {
                                SetErrorCancel(value.ErrorCancel);
                            }
                            else
                            {
                                // Example: an MFP request for Illegal_OFF_Exceeded_Subsequently
                                // sends Illegal_ON_Exceeded_Subsequently, while a non-MFP request
                                // sends it as given.
                                SetErrorCancel(errorCancels.Illegal_ON_Exceeded_Subsequently);
                            }
                            break;
                        case errorCancels.Illegal_ON_Exceeded_Subsequently:
                            SetErrorCancel(value.ErrorCancel);
                            break;

                        case errorCancels.Illegal_OFF_Exceeded_Immediately:
                            if (!accountModel.IsMFP)
                            {
                                SetErrorCancel(value.ErrorCancel);

                            }
                            else
                            {
                                SetErrorCancel(errorCancels.Illegal_ON_Exceeded_Immediately);
                            }
                            break;
                        case errorCancels.Illegal_ON_Exceeded_Immediately:
                            SetErrorCancel(value.ErrorCancel);
                            break;
                    }
                }

                // Print permission is written on all generations and model kinds whenever it is
                // not Unknown.
                if (value.PrintPermittion != printPermittions.Unknown)
                {
                    SetPrintPermittion(value.PrintPermittion);
                }

                Log.Debug("EditDeviceAccountSettings() Finish");
            }
            finally
            {
                // Restores mode 1 only if this call turned it off. This still happens when a
                // setter above threw.
                if (isSecurityChange)
                {
                    SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
        }

        /// <summary>
        /// Treats -1 as a failed read and throws exc_obtain_climit_base. Every other value,
        /// including 0, is returned as read.
        /// </summary>
        public int CountLimit_Base()
        {
            Log.Debug("CountLimit_Base() called...");

            int result = 0;

            result = SendGetIntMessage(ACCOUNT_BALANCE_BASE_I);
            if (result == -1)
            {
                Log.Error("SNMPAccountController.CountLimit_Base: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_climit_base");
            }

            Log.DebugFormat("CountLimit_Base() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Only SF devices are queried: a reading of 0 or below gives false. Every other generation
        /// reports true without sending anything.
        /// </summary>
        public bool getScanInstalled()
        {
            if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
            {
                int resutl = SendGetIntMessage(MFP_SCAN_LOCALIZATION);

                if (resutl <= 0)
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Same contract as CountLimit_Base but for ACCOUNT_BALANCE_MAX_I: -1 throws
        /// exc_obtain_maxlimit, anything else is returned.
        /// </summary>
        public int CountLimit_Max()
        {
            Log.Debug("CountLimit_Max() called...");

            int result = 0;

            result = SendGetIntMessage(ACCOUNT_BALANCE_MAX_I);
            if (result == -1)
            {
                Log.Error("SNMPAccountController.CountLimit_Max: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_maxlimit");
            }

            Log.DebugFormat("CountLimit_Max() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Treats -1 as a failed read and throws. Any other integer is cast to securityModes
        /// without a range check.
        /// </summary>
        public securityModes GetSecuritymode()
        {
            Log.Debug("GetSecuritymode() called...");

            int result = 0;

            result = SendGetIntMessage(GROUP_SECURITY_MODE_I);
            if (result == -1)
            {
                Log.Error("SNMPAccountController.GetSecuritymode: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_security_mode");
            }

            Log.DebugFormat("GetSecuritymode() result = {0}", result);

            return (securityModes)result;
        }

        /// <summary>
        /// Throws exc_unexpected when the write is refused, so a normal return is always true.
        /// </summary>
        public bool SetSecuritymode(securityModes securityMode)
        {
            Log.DebugFormat("SetSecuritymode() called...securityMode = {0}", securityMode);

            bool result = false;

            result = SendSetMessage(GROUP_SECURITY_MODE_I, (int)securityMode);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetSecuritymode: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetSecuritymode() result = {0}", result);

            return true;
        }

        /// <summary>
        /// WC3 reads ACCOUNT_MODE_I only when the scan probe in IsMfpModel says the device is not
        /// an MFP, and SF always reads it. WC1, WC2 and WC3 MFP devices get Unknown without a
        /// request. The raw reading is cast without checking for -1.
        /// </summary>
        public accountModes GetAccountMode()
        {
            Log.Debug("GetAccountMode() called...");

            accountModes result = accountModes.Unknown;

            // For WC3 Model
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3))
            {
                if (IsMfpModel() == false)
                {
                    result = (accountModes)SendGetIntMessage(ACCOUNT_MODE_I);
                }
            }
            // For SF Model
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                result = (accountModes)SendGetIntMessage(ACCOUNT_MODE_I);
            }
            
            Log.DebugFormat("GetAccountMode() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Reads ACCOUNT_MODE_MAIN_I only when IsMfpModel is true. Otherwise the result is Unknown
        /// and no request is sent.
        /// </summary>
        public accountModesMain GetAccountModeMain()
        {
            Log.Debug("GetAccountModeMain() called...");

            accountModesMain result = accountModesMain.Unknown;

            if (IsMfpModel())
            {
                result = (accountModesMain)SendGetIntMessage(ACCOUNT_MODE_MAIN_I);
            }

            return result;
        }

        /// <summary>
        /// Throws exc_config_account_mode when the write is refused. It returns true whenever it
        /// returns.
        /// </summary>
        public bool SetAccountMode(accountModes mode)
        {
            Log.DebugFormat("SetAccountMode() calld...mode = {0}", mode);

            bool result = false;

            result = SendSetMessage(ACCOUNT_MODE_I, (int)mode);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetAccountMode: SendSetMessage");
                throw new AccountOperatorException("exc_config_account_mode");
            }

            Log.DebugFormat("SetAccountMode() result = {0}", result);

            return true;
        }

        /// <summary>
        /// On a model that IsMfpModel reports as non-MFP, result stays false, so this throws
        /// exc_config_account_mode without sending anything.
        /// </summary>
        public bool SetAccountModeMain(accountModesMain mainmode)
        {
            Log.DebugFormat("SetAccountModeMain() calld...mode = {0}", mainmode);

            bool result = false;

            result = false;
            if (IsMfpModel())
            {
                result = SendSetMessage(ACCOUNT_MODE_MAIN_I, (int)mainmode);
            }
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetAccountModeMain: SendSetMessage");
                throw new AccountOperatorException("exc_config_account_mode");
            }

            Log.DebugFormat("SetAccountModeMain() result = {0}", result);

            return true;
        }

        /// <summary>
        /// A reading that casts to Unknown throws only on MFP models. Non-MFP models return Unknown
        /// as a normal result.
        /// </summary>
        public balancePatterns GetBalancePattern()
        {
            Log.Debug("GetBalancePattern() called...");

            balancePatterns result = balancePatterns.Unknown;

            result = (balancePatterns)SendGetIntMessage(ACCOUNT_BALANCE_PATTERN_I);
            // In case of MFP compatulse, return value -1.
            if (result == balancePatterns.Unknown && accountModel.IsMFP)
            {
                // for Exception
                Log.Error("SNMPAccountController.GetBalancePattern: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetBalancePattern() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Throws exc_unexpected when the write is refused. It returns true whenever it returns.
        /// </summary>
        public bool SetBalancePattern(balancePatterns value)
        {
            Log.DebugFormat("SetBalancePattern() called...value = {0}", value);

            bool result = false;

            result = SendSetMessage(ACCOUNT_BALANCE_PATTERN_I, (int)value);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetBalancePattern: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetBalancePattern() result = {0}", result);

            return true;
        }

        /// <summary>
        /// Unlike GetBalancePattern, a reading that casts to Unknown throws on every model.
        /// </summary>
        public errorReports GetErrorReport()
        {
            Log.Debug("GetErrorReport() called...");

            errorReports result = errorReports.Unknown;

            result = (errorReports)SendGetIntMessage(ACCOUNT_ERROR_REPORT_I);
            if (result == errorReports.Unknown)
            {
                Log.Error("SNMPAccountController.GetErrorReport: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetErrorReport() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Throws exc_unexpected when the write is refused. It returns true whenever it returns.
        /// </summary>
        public bool SetErrorReport(errorReports value)
        {
            Log.DebugFormat("SetErrorReport() called...value = {0}", value);

            bool result = false;

            result = SendSetMessage(ACCOUNT_ERROR_REPORT_I, (int)value);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetErrorReport: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetErrorReport() result = {0}", result);

            return true;
        }

        /// <summary>
        /// A reading that casts to Unknown throws exc_unexpected on every model.
        /// </summary>
        public errorCancels GetErrorCancel()
        {
            Log.Debug("GetErrorCancel() called...");

            errorCancels result = errorCancels.Unknown;

            result = (errorCancels)SendGetIntMessage(ACCOUNT_ERROR_CANCEL_I);
            if (result == errorCancels.Unknown)
            {
                Log.Error("SNMPAccountController.GetErrorCancel: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetErrorCancel() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Throws exc_unexpected when the write is refused. It returns true whenever it returns.
        /// </summary>
        public bool SetErrorCancel(errorCancels value)
        {
            Log.DebugFormat("SetErrorCancel() called...value = {0}", value);

            bool result = false;

            result = SendSetMessage(ACCOUNT_ERROR_CANCEL_I, (int)value);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetErrorCancel: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetErrorReport() result = {0}", result);

            return true;
        }

        /// <summary>
        /// A reading that casts to Unknown throws exc_obtain_error_handling.
        /// </summary>
        public printPermittions GetPrintPermittion()
        {
            Log.Debug("GetPrintPermittion() called...");

            printPermittions result = printPermittions.Unknown;

            result = (printPermittions)SendGetIntMessage(ACCOUNT_PRINT_PERMISSION_I);
            if (result == printPermittions.Unknown)
            {
                Log.Error("SNMPAccountController.GetPrintPermittion: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_error_handling");
            }

            Log.DebugFormat("GetPrintPermittion() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Throws exc_config_error_handling when the write is refused. It returns true whenever it
        /// returns.
        /// </summary>
        public bool SetPrintPermittion(printPermittions value)
        {
            Log.DebugFormat("SetPrintPermittion() called...value = {0}", value);

            bool result = false;

            result = SendSetMessage(ACCOUNT_PRINT_PERMISSION_I, (int)value);
            if (result == false)
            {
                Log.Error("SNMPAccountController.SetPrintPermittion: SendSetMessage");
                throw new AccountOperatorException("exc_config_error_handling");
            }

            Log.DebugFormat("SetPrintPermittion() result = {0}", result);

            return true;
        }

        /// <summary>
        /// Sends no request; the size names come straight from accountModel.Media_Size.
        /// </summary>
        public List<string> GetMediaNameList()
        {
            Log.Debug("GetMediaNameList() called...");

            return accountModel.Media_Size;
        }

        /// <summary>
        /// Reads MEDIA_NAME at slots 1, 2, 3 and so on until an empty string comes back.
        /// Media_Type[0] is placed in front of the first name read, so ten names give an
        /// eleven-entry list. A model with no Media_Type entries gets an empty list without any
        /// request.
        /// </summary>
        public List<string> GetMediaTypeList()
        {
            Log.Debug("GetMediaType() called...");
            List<string> mediaList = new List<string>();

            if (accountModel.Media_Type.Count > 0)
            {
                int i = 1;
                string mediaName = string.Empty;
                while (true)
                {
                    mediaName = SendGetMessage(MEDIA_NAME, i);
                    if (mediaName.Equals(string.Empty) == false)
                    {
                        Log.DebugFormat("GetMediaType() result {0} = {1}", i, mediaName);
                        if (mediaList.Count == 0) mediaList.Add(accountModel.Media_Type[0]);
                        mediaList.Add(mediaName);
                        i++;
                    }
                    else
                    {
                        Log.Debug("GetMediaType() result = Empty");
                        break;
                    }
                }
                // Replaces the first Count - 8 entries with the model's own names. With eleven
                // entries, entries 0 to 2 become Media_Type[0] to Media_Type[2]. With nine or
                // fewer entries, at most entry 0 is rewritten with the same value. Media_Type must
                // hold at least Count - 8 names.
                for (int assignCounter = 0, max = mediaList.Count - 8; assignCounter < max; assignCounter++)
                {
                    mediaList[assignCounter] = accountModel.Media_Type[assignCounter]; 
                }
            }

            return mediaList;
        }

        /// <summary>
        /// Reads up to five slots, and the first -1 ends the list early. An index at or beyond
        /// Media_Size.Count falls back to Media_Size[0]. For example, with four names, a reading of
        /// 6 yields Media_Size[0], while a reading of 2 yields Media_Size[2].
        /// </summary>
        public List<string> GetMediaSizeIndex()
        {
            Log.Debug("GetMediaSizeIndex() called...");

            List<string> mediaSizes = new List<string>();

            for (int i = 1; i <= MediaTypeNum; ++i)
            {
                int nReVal = SendGetIntMessage(MEDIA_SIZE_INDEX, i);
                Log.DebugFormat("GetMediaSizeIndex() result = {0}, index = {1}", nReVal, i);

                if (nReVal == -1)
                {
                    break;
                }
                else if (accountModel.Media_Size.Count <= nReVal)
                {
                    mediaSizes.Add(accountModel.Media_Size[0]);
                }
                else
                {
                    mediaSizes.Add(accountModel.Media_Size[nReVal]);
                }
            }

            return mediaSizes;
        }

        /// <summary>
        /// Entry i goes to slot i + 1. The value written is the entry's zero-based position in
        /// Media_Size: with Media_Size ["X","A4","Letter"], input ["Letter"] writes 2 to slot 1.
        /// Entries that are "Unknown" or not in the model list are skipped and do not stop the
        /// loop.
        /// </summary>
        public bool SetMediaSize(List<string> value)
        {
            Log.DebugFormat("SetMediaSize() ");
            bool is_success = false;
            int index;
            int order;

            if (value != null)
            {
                for (int i = 0; i < value.Count; i++)
                {
                    index = i + 1;
                    order = 0;

                    if (value[i] != "Unknown" && accountModel.Media_Size.Contains(value[i]) == true)
                    {
                        foreach (string media in accountModel.Media_Size)
                        {
                            if (value[i] == media)
                            {
                                // MIB index val start 1.
                                is_success = SendSetMessage(MEDIA_SIZE_INDEX, order, index);
                            }
                            order++;
                        }
                        // A refused write stops the remaining entries. is_success is carried over
                        // from earlier entries, so the result reflects the last write made and is
                        // false when nothing matched.
                        if (is_success == false)
                        {
                            break;
                        }
                    }
                }
            }
            Log.DebugFormat("SetMediaSize() result = {0}", is_success);
            return is_success;
        }

        /// <summary>
        /// Same as GetMediaSizeIndex except that a reading of 0 also falls back to Media_Type[0]. A
        /// reading of -1 ends the list early.
        /// </summary>
        public List<string> GetMediaTypeIndex()
        {
            Log.DebugFormat("GetMediaTypeIndex() called...");

            List<string> mediaTypes = new List<string>(MediaTypeNum);

            for (int i = 1; i <= MediaTypeNum; ++i)
            {
                int nReVal = SendGetIntMessage(MEDIA_TYPE_INDEX, i);
                Log.DebugFormat("GetMediaTypeIndex() result = {0}, index = {1}", nReVal, i);

                if (nReVal == -1)
                {
                    break;
                }
                else if (nReVal == 0 || accountModel.Media_Type.Count <= nReVal)
                {
                    mediaTypes.Add(accountModel.Media_Type[0]);
                }
                else
                {
                    mediaTypes.Add(accountModel.Media_Type[nReVal]);
                }
            }

            return mediaTypes;
        }

        /// <summary>
        /// Same positional mapping as SetMediaSize, applied to Media_Type and MEDIA_TYPE_INDEX.
        /// getJapan_Metric is evaluated once up front and may itself send a request on WC3 MFP
        /// models.
        /// </summary>
        public bool SetMediaType(List<string> value)
        {
            Log.Debug("SetMediaType() called...");
            bool is_success = false;
            int index;
            int order;
            bool isJapan = getJapan_Metric();

            if (value != null)
            {
                for (int i = 0; i < value.Count; i++)
                {
                    index = i + 1;
                    order = 0;

                    if (value[i] != "Unknown" && accountModel.Media_Type.Contains(value[i]) == true)
                    {
                        // When getJapan_Metric is true, a "ROUGH" entry writes nothing and does
                        // not stop the loop. Its slot keeps whatever the device already holds.
                        if (isJapan && value[i] == "ROUGH")
                        {
                            // nothing to do.
                        }
                        else
                        {
                            foreach (string media in accountModel.Media_Type)
                            {
                                // Check a value exist in the model.
                                if (value[i] == media)
                                {
                                    is_success = false;
                                    // MIB index val start 1.
                                    is_success = SendSetMessage(MEDIA_TYPE_INDEX, order, index);
                                }
                                order++;
                            }
                            if (is_success == false)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            Log.DebugFormat("SetMediaType() result = {0}", is_success);
            return is_success;
        }



        /// <summary>
        /// Only WC3 asks the device: a SCAN_LIFE_COUNT reading of -1 means not an MFP, and any
        /// other value means MFP. SF, WC1 and WC2 return accountModel.IsMFP directly, without
        /// logging the result.
        /// </summary>
        public bool IsMfpModel()
        {
            bool result = false;

            Log.Debug("IsMfpModel() called...");

            // For WC3 Model
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3))
            {
                Log.Debug("IsMfpModel() WC model...");

                if (SendGetIntMessage(SCAN_LIFE_COUNT) == -1)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            // For SF Model
            // For WC1 & WC2 model
            else
            {
                return accountModel.IsMFP;
            }

            Log.DebugFormat("IsMfpModel() result = {0}", result);

            return result;
        }

        /// <summary>
        /// Only WC3 MFP models are checked, and every other model returns false. The result starts
        /// as true, becomes false as soon as one returned byte equals 8, and is false for a null
        /// reply. An empty reply keeps true.
        /// </summary>
        public bool getJapan_Metric()
        {
            Log.Debug("getJapan_Metric() called...");

            bool isJapan = false;

            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3) && accountModel.IsMFP)
            {
                isJapan = true;
                byte[] value = SendGetBytesMessage(JAPAN_METRIC_WC3);
                if (value == null)
                    return false;
                foreach (byte v in value)
                {
                    if (v.ToString() == "8")
                    {
                        isJapan = false;
                        break;
                    }
                }
            }

            return isJapan;
        }

        /// <summary>
        /// Get fax port num.
        /// </summary>
        /// <returns>Fax port number</returns>
        public int GetFaxPortNum()
        {
            // SF turns a positive FAX_LOCALIZATION_I reading into 1 and returns 0 or negative
            // readings as they are. WC1 maps a reading of 2 to 1 and anything else to 0. WC2 and
            // WC3 return the port count, with -1 turned into 0. Any other generation returns -1.
            Log.Debug("GetFaxPortNum() called...");

            int nReVal = -1;

            // SF model
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                nReVal = SendGetIntMessage(FAX_LOCALIZATION_I);
                if (nReVal > 0)
                {
                    nReVal = 1;
                }
            }
            // WC1 Model
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC1))
            {
                nReVal = SendGetIntMessage(FAX_DEVICE_EXIST_I);

                if (nReVal == 2)
                {
                    nReVal = 1;
                }
                else
                {
                    nReVal = 0;
                }
            }
            // WC2 & WC3 Model
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC2) ||
                     accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3))
            {
                nReVal = SendGetIntMessage(FAX_DEVICE_PORT_NUM);
                if (nReVal == -1)
                {
                    nReVal = 0;
                }
            }

            return nReVal;
        }
        #endregion

    }
}
