/*
 * Wraps SNMP get, set and get-next calls, plus a one-shot TCP command, that an accounting operator
 * sends to a single device target. Each logical name (the string constants) is looked up in the
 * MIB dictionary given to the constructor to get an OID. A table index can be appended as
 * ".index", and values go out as octet strings, bit strings or integers. Most calls turn an SNMP
 * timeout into an AccountControllerException, while other failures come back as false, -1, an
 * empty string or null. GetAccountCount briefly turns account administration mode off and restores
 * it in a finally block, and wakeup checks sleep and printing state before work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Account.Controllers.AccountController.SNMP.Operators.Bypass;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using ExceptionHandler = Fenvevo.Core.Exceptions.ExceptionHandler;
using ResultStatus = Fenvevo.Account.Controllers.AccountController.Results.ResultStatus;
using Fenvevo.Core.Adaptors.Tcp;

/// <summary>
/// SNMPオペレータ。
/// </summary>
namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
    /// <summary>
    /// Holds the device target, the MIB name dictionary and the captured SNMP timeout state for one
    /// operator instance; the string constants below are keys into that dictionary, not OIDs
    /// themselves.
    /// </summary>
    public class AccountOperator
    {
        #region -- Mib option enum values --
        //Code width
        protected const string CODE_NUMBER_I = "kmGroupCodewidth_index";
        //Max Account
        protected const string ACCOUNT_BALANCE_MAX_I = "kmGroupAccountblanceMax_index";
        //Print permission
        protected const string ACCOUNT_PRINT_PERMISSION_I = "kmGroupAccountPrintPermission_index";
        //Account Balance Setting
        protected const string ACCOUNT_BALANCE_PATTERN_I = "kmGroupAccountbalancePattern_index";
        //Account MFP Mode
        protected const string ACCOUNT_MODE_MAIN_I = "kmGroupAccountModeMain_index";
        //administrative password
        protected const string SECURITY_LOCK_I = "kmGroupSecurityLock_index";
        //Force Create Accounts
        protected const string ACCOUNT_CREATE_I = "kmGroupEntryCreate_index";
        //Force Delete Accounts
        protected const string ACCOUNT_DELETE_I = "kmGroupEntryPurge_index";
        //Reset all active account
        protected const string RESET_ALL_I = "kmGroupResetAll_index";
        //Account count
        protected const string ENTRY_ACCOUNT_NUM_I = "kmGroupEntryNumer_index";
        //account reset
        protected const string ACCOUNT_RESET = "kmGroupAccountReset";
        //Account name
        protected const string SUB_CAPTION = "kmGroupSubCaption";
        //Group Name
        protected const string CAPTION = "kmGroupCaption";
        protected const string FAX_SEND_TIME = "kmGroupFAXSendTime";
        /// <summary>
        /// Dictionary key read by GetAccountIndex.
        /// </summary>
        protected const string ACCOUNT_NUMBER = "kmGroupAccountNumber";
        //Media name
        protected const string MEDIA_NAME = "kcprtMediaName";
        //Counter Item Parts
        protected const string COUNTER_ITEM = "kmCounterItem";
        //Counter Media Type Parts
        protected const string COUNTER_MEDIA_REF = "kmCounterMediaRef";
        /// Counter Color Mide RefParts 
        protected const string COLOR_MODE_REF = "kmCounterColorModeRef";
        /// Counter Total Parts 
        protected const string ACCOUNT_BALANCE_ITEM = "kmAccountbalanceItem";
        /// Account Restriction Parts 
        protected const string ACCOUNT_RESTRICTION = "kmAccountRestriction";
        /// Balance Limit Parts 
        protected const string ACCOUNT_BALANCE_LIMIT = "kmGroupAccountBalanceLimit";

        //System administration code
        protected const string CHANGE_ADMIN_CODE_I = "kmGroupChangeAdminCode_index";
        //Settings to cancel Errors for Accounting Not Existed
        protected const string ACCOUNT_ERROR_REPORT_I = "kmGroupAccountErrorReport_index";
        //Settings to cancel Errors for Accounting No Restriction
        protected const string ACCOUNT_ERROR_CANCEL_I = "kmGroupAccountErrorCancel_index";
        //Account data in any operational status
        protected const string ACCOUNT_STORAGE_STATUS_I = "kmGroupAccountStorageStatus_index";
        //Media Kind kmGroupMediaKindCSetRef
        protected const string MEDIA_KIND_REF = "kmGroupMediaKindCSetRef";
        //Copier pages Scanner kmGroupCopyScannerCSetRef
        protected const string COPY_SCANNER_REF = "kmGroupCopyScannerCSetRef";
        //Other pages Scanner kmGroupOtherScannerCSetRef
        protected const string OTHER_SCANNER_REF = "kmGroupOtherScannerCSetRef";
        //Double-Sided Printing Counter kmGroupDuplexPrintCSetRef
        protected const string DUPLEX_PRINT_REF = "kmGroupDuplexPrintCSetRef";
        //Single-Sided-Printing Counter kmGroupSimplexPrintCSetRef
        protected const string SIMPLEX_PRINT_REF = "kmGroupSimplexPrintCSetRef";
        //Total Print Counter
        protected const string PRINTRT_REF = "kmGroupPrinterCSetRef";
        //Total Copy Counter
        protected const string COPIER_REF = "kmGroupCopierCSetRef";
        //Total Fax Send Counter
        protected const string FAX_REF = "kmGroupFAXCSetRef";
        //Total Scan Counter
        protected const string SCANNER_REF = "kmGroupScannerCSetRef";
        //Total Fax Send/Recive/Print Counter
        protected const string FAX_RECEIVE_REF = "kmGroupFAXReceiveCSetRef";
        //Account Total
        protected const string ACCOUNT_BALANCE = "kmGroupAccountbalance";
        //kmGroupMediaSizeIndex Setting Media Size
        protected const string MEDIA_SIZE_INDEX = "kmGroupMediaSizeIndex";
        //kmGroupMediaSizeIndex Setting Media Type
        protected const string MEDIA_TYPE_INDEX = "kmGroupMediaTypeIndex";
        //Setting kmGroupQualitySettingsForMediaTypes_Name Media Type
        protected const string MEDIA_TYPE = "kmMediaName";
        /// Counter Item   Array
        protected const string COUNTER_ITEM_ARRAY = "kmCounterItemArray";
        /// Account Balance Status  Array
        protected const string ACCOUNT_BALANCE_STATUS_ARRAY = "kmAccountbalanceStatusArray";
        /// Account Balance Item   Array
        protected const string ACCOUNT_BALANCE_ITEM_ARRAY = "kmAccountbalanceItemArray";
        /// Account Restriction   Array
        protected const string ACCOUNT_RESTRICTION_ARRAY = "kmAccountRestrictionArray";
        /// Account Balance Limit   Array
        protected const string ACCOUNT_BALANCE_LIMIT_ARRAY = "kmGroupAccountbalanceLimitArray";
        //Account Balance
        protected const string ACCOUNT_BALANCE_BASE_I = "kmGroupAccountBalanceBase_index";
        /// Account Mode All   Array
        protected const string ACCOUNT_MODE_ALL_ARRAY = "kmGroupAccountModeAllArray";
        //機能モードが存在するかどうかの値取得．
        protected const string ACCOUNT_MODE_I = "kmGroupAccountMode_index";
        /// Counter Item Ref   Array
        protected const string COUNTER_ITEM_REF_ARRAY = "kmCounterItemRefArray";
        /// FAX 局番制限
        protected const string FAX_PORT_RESTRICTION = "kmGroupFaxPortRestriction";
        /// <summary>
        /// アカウントの有効／無効の取得･設定を行うオブジェクト名の取得．
        /// </summary>
        protected const string GROUP_SECURITY_MODE_I = "kmGroupSecurityMode";

        /// プリンタのスキャン回数
        protected const string SCAN_LIFE_COUNT = "kcscnLifeCount";

        #region 認証モード
        /// The unit that operates the account account of Account Controller. Relative to the top IOD .1.3.6.1.4.1.18334.1.1.7.1
        /// Unit /System/kmMFPCopier   .10
        protected const string ACCOUNT_MODE_COPIER = "kmMFPCopier";
        /// Unit /System/kmMFPPrinter  .20
        protected const string ACCOUNT_MODE_PRINTER = "kmMFPPrinter";
        /// Unit /System/kmMFPScanner  .30
        protected const string ACCOUNT_MODE_SCANNER = "kmMFPScanner";
        /// Unit /System/kmMFPFax      .40
        protected const string ACCOUNT_MODE_FAX = "kmMFPFax";
        /// Unit /System/kmMFPRemoteInterface  .41
        protected const string ACCOUNT_MODE_REMOTE_INTERFACE = "kmMFPRemoteInterface";
        #endregion


        /// 以下はConfigure用MIBです。
        protected const string ACCOUNT_BALANCE_PATTERN_AVAILABLE_I = "kmGroupAccountbalancePatternAvailable_index";
        protected const string ACCOUNT_BALANCE_PATTERN_LIMIT_I = "kmGroupAccountbalancePatternLimit_index";
        protected const string ACCOUNT_BALANCE_PATTERN_NOLIMIT_I = "kmGroupAccountbalancePatternNoLimit_index";
        protected const string JAPAN_METRIC_WC3 = "kcprtInputMediaTypeMatrix_index";
        protected const string FAX_DEVICE_PORT_NUM = "kmFaxDevicePortNum_index";

        /// <summary>
        /// wakeup treats a value of 0 read through this key as the device sleeping.
        /// </summary>
        protected const string CONSOLE_ON_TIME_I = "prtConsoleOnTime";

        //Get Printer Status
        protected const string PRINTER_STATUS_I = "hrPrinterStatus";
        //Tcp command
        protected const string TCP_COMMAND = "TCP_Command";
        public const uint TOTALCOUNT_PRINT = 1;
        public const uint TOTALCOUNT_FULLCOLOR = 2;
        public const uint TOTALCOUNT_MONOCOLOR = 3;
        public const uint COPYCOUNT_TOTAL = 131073;
        public const uint COPYCOUNT_FULLCOLOR = 131074;
        public const uint COPYCOUNT_MONOCOLOR = 131075;
        public const uint COPYCOUNT_BLACKWHITE = 131076;
        public const uint PRINTCOUNT_TOTAL = 65537;
        public const uint PRINTCOUNT_FULLCOLOR = 65538;
        public const uint PRINTCOUNT_BLACKWHITE = 65539;
        public const uint SCANCOUNT_COPY = 196609;
        public const uint SCANCOUNT_FAX = 196610;
        public const uint SCANCOUNT_OTHER = 196611;
        public const uint FAXCOUNT_SEND = 262145;
        public const uint FAXCOUNT_RECEIVEPRINT = 262146;
        public const uint DUPKEX_COUNT = 655361;
        public const uint SIMPLEXCOUNT = 655362;
        public const uint NUPCOUNT_NONE = 720897;
        public const uint NUPCOUNT_TWO_IN_ONE = 720898;
        public const uint NUPCOUNT_FOUR_IN_ONE = 720899;
        public const uint MEDIACOUNT_1 = 786433;
        public const uint MEDIACOUNT_2 = 786434;
        public const uint MEDIACOUNT_3 = 786435;
        public const uint MEDIACOUNT_4 = 786436;
        public const uint MEDIACOUNT_5 = 786437;
        public const uint MEDIACOUNT_OTHER = 786438;
        //Network Scanner Local
        protected const string MFP_SCAN_LOCALIZATION = "kmMFPScannerLocalization";


        //Network FAX Localization
        protected const string FAX_LOCALIZATION_I = "kmMFPFAXLocalization_index";
        //Network Fax Exist Status
        protected const string FAX_DEVICE_EXIST_I = "kmFaxDeviceExist_index";
        #endregion

        /// <summary>
        /// Pause in milliseconds between wake-up polls in wakeup.
        /// </summary>
        protected const int waitForWakeUp = 5000;
        protected const int waitForAccountStatus = 5000;

        /// <summary>
        /// Maximum number of wake-up polls; with the 5000 ms pause this allows about 12 × 5 = 60
        /// seconds before wakeup throws.
        /// </summary>
        private const int WakeUPNUM = 12;
        // Harrier Alfa    Orion MFP            Stratos SF        Voyager 1.5        Hornet3	
        private const string HarrierAlfa = "MF008";
        /// <summary>
        /// Model group codes compared against AccountModel.ModelGroup in wakeup to choose how a
        /// sleeping device is woken.
        /// </summary>
        private const string OrionMFP = "MF009";
        private const string StratosSF = "MF012";
        private const string Voyager1Half = "MF013";
        private const string Hornet3 = "MF014";
        private const string B26_Minor = "CP011";
        private const string Harrier = "MF028";                 /* Harrier */
        private const string VoyagerMFP = "MF029";                 /* Voyager */
        private const string Falcon2 = "MF030";                 /* Falcon2 */
        private const string Hornet2 = "CP015";                 /* Hornet2 */
        protected Adaptor adaptor;
        protected Target target;
        /// <summary>
        /// Connection settings used only by SendSetTCPMessage, so they must be assigned before
        /// wakeup takes the TCP wake path.
        /// </summary>
        private TcpParams tcpParams;
        public AccountOperator(Dictionary<string, string> mibDictionary, AccountController Parent)
        {
            // The dictionary is stored as given and shared with subclasses through the protected
            // field l; every key lookup in this class goes through it.
            l = mibDictionary;
            _parent = Parent;
        }

        /// <summary>
        /// Every SNMP call casts this value to SnmpTarget, so it must hold an SnmpTarget before any
        /// call, and its Timeout and Retry are changed in place by setTimeoutSettings and
        /// SendGetNextOidMessage.
        /// </summary>
        public Target Target
        {
            get { return target; }
            set { target = value; }
        }

        public TcpParams TcpParams
        {
            get
            {
                return tcpParams;
            }
            set
            {
                tcpParams = value;
            }
        }

        /// <summary>
        /// Maps logical MIB names to OID strings; indexing it with a name that is absent throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<string, string> l = null;
        private AccountController _parent = null;
        /// <summary>
        /// -1 marks that setTimeoutSettings has not yet captured the target's original timeout and
        /// retry count.
        /// </summary>
        private int originalTimeOut = -1;
        private int originalRetries = -1;
        protected AccountController Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// Leaves l null, so a subclass using this constructor must assign l before any key lookup,
        /// or the lookup throws NullReferenceException.
        /// </summary>
        protected AccountOperator(AccountController Parent)
        {
            _parent = Parent;
        }

        protected int GetAccountIndex()
        {
            int index = 0;
            // No timeout check is made here; any SNMP error leaves the index at 0.
            string oid = l[ACCOUNT_NUMBER];
            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    index = (int)Values.Num;
            }

            return index;
        }

        /// <summary>
        /// Reads the number of registered accounts. If account administration mode is on, it writes
        /// the administration code to the security lock object, switches the mode off, writes the
        /// code again, and switches the mode back on in the finally block. Returns 0 when the reply
        /// carries an error.
        /// </summary>
        public int GetAccountCount()
        {
            int num = 0;
            string oid = l[ENTRY_ACCOUNT_NUM_I];
            Log.Debug("GetAccountCount() called...");
            bool needToRestoreAccountAdministrationMode = false;
            try
            {
                // A timeout while reading the mode throws from SendGetIntMessage before the flag
                // is set, so nothing is restored in that case.
                if (SendGetIntMessage(GROUP_SECURITY_MODE_I) == (int)AccountAdministrationMode.On)
                {
                    //account administration code
                    SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(_parent.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    SendSetMessage(GROUP_SECURITY_MODE_I, (int)AccountAdministrationMode.Off);
                    // The flag is set only after the Off write returns; if that write times out
                    // and throws, the finally block leaves the mode as it is.
                    needToRestoreAccountAdministrationMode = true;
                    SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(_parent.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                }
                
                // The count is requested once the mode is off.
                SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
                // A non-zero error status keeps num at 0, which callers cannot tell apart from an
                // empty account list.
                if (result.ErrorStatus == 0)
                {
                    SnmpValue Values = result.ToValue(0);
                    if (Values != null)
                        num = (int)Values.Num;
                }
                Log.DebugFormat("GetAccountCount() AccountNum = {0}", num);
            }
            finally
            {
                // Runs even when an earlier SNMP call threw, so a mode that was switched off here
                // is switched back on; a timeout in this restoring write is itself thrown.
                if (needToRestoreAccountAdministrationMode)
                {
                    //account administration mode
                    SendSetMessage(GROUP_SECURITY_MODE_I, (int)AccountAdministrationMode.On);
                }
            }

            return num;
        }


        /// <summary>
        /// Resolves a logical name to its OID. A null or empty name throws ArgumentException, and a
        /// name missing from the dictionary throws KeyNotFoundException from the indexer.
        /// </summary>
        private string GetOid(string key)
        {
            if (key == null || key.Equals(string.Empty))
                throw new ArgumentException("key");
            string oid = l[key];

            return oid;
        }


        //*******************************************************************************************
        // proc | SendSet
        // detail | Set to the MIB the message as a parameter.
        //*******************************************************************************************
        protected bool SendSetMessage(string key, byte[] message)
        {
            // Value creation
            SnmpValue Values = new SnmpValue();
            // Sets the value as an octet string to the scalar OID with no index suffix.
            Values.Type = SnmpWrapper.VariableType.AsnOctets; 	// Octet string

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, Values);
            // Only a timeout throws; any other SNMP error is reported by returning false.
            if(result.OpStatus==SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// Same as the octet-string set, but the index is appended to the OID, so key OID "X" with
        /// index 5 is sent to "X.5".
        /// </summary>
        protected bool SendSetMessage(string key, byte[] message, int index)
        {
            // Value creation
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnOctets; 	// Octet string

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index.ToString(), Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// Sends the bytes as an SNMP BITS value instead of an octet string, to an indexed OID.
        /// </summary>
        protected bool SendSetBitsMessage(string key, byte[] message, int index)
        {
            // 値作成
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnBits; 	// Bit string

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index.ToString(), Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }



        /// <summary>
        /// Octet-string set of a .NET string to the scalar OID; how the string becomes bytes is
        /// left to SnmpValue.SetValue.
        /// </summary>
        protected bool SendSetMessage(string key, string message)
        {
            // Value creation
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnOctets; 	// Octet string

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// Indexed octet-string set of a string; an empty string is first replaced with a single
        /// NUL character.
        /// </summary>
        protected bool SendSetMessage(string key, string message, int index)
        {
            // Value creation
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnOctets; 	// Octet string

            // Sending "\0" in place of an empty string pairs with SendGetMessage(key, index),
            // which maps a returned "\0" back to string.Empty.
            if ("".Equals(message))
                message = "\0";
            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index.ToString(), Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// Sets an integer to the scalar OID of the key; true means the device reported no error.
        /// </summary>
        protected bool SendSetMessage(string key, int message)
        {
            // Value creation
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnInteger;	// Integer

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// オペレーションを渡さずに設定する．GetIntMessage(string,boolean)と組みで使用．
        /// </summary>
        protected bool SendSetIntMessage(string oid, int message)
        {
            // 値作成
            SnmpValue Values = new SnmpValue();
            // Unlike the other setters, this one takes a ready OID, not a dictionary key, so no
            // name lookup or validation is done.
            Values.Type = SnmpWrapper.VariableType.AsnInteger;	// 整数

            Values.SetValue(message);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }


        /// <summary>
        /// Integer set to "OID.index"; wakeup uses the scalar form of this family to write the
        /// storage status.
        /// </summary>
        protected bool SendSetMessage(string key, int message, int index)
        {
            // 値作成
            SnmpValue Values = new SnmpValue();
            Values.Type = SnmpWrapper.VariableType.AsnInteger;	// 整数

            Values.SetValue(message);

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            // Sends Snmp Set
            SnmpData result = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index.ToString(), Values);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            return result.ErrorStatus == 0;
        }

        /// <summary>
        /// Reads an octet value and decodes it as UTF-8. Timeouts are not checked here, so a
        /// timeout or any error returns string.Empty instead of throwing.
        /// </summary>
        protected string SendGetMessage(string key)
        {
            string result_value = string.Empty;
            System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();
            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key);

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            // A missing value or missing octets also leave the empty string.
            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                {
                    byte[] qwe = Values.Octet;
                    if (qwe != null)
                        result_value = Enc.GetString(qwe);
                }
            }

            return result_value;
        }

        /// <summary>
        /// Indexed UTF-8 read; unlike the scalar form, a timeout throws here.
        /// </summary>
        protected string SendGetMessage(string key, int index)
        {
            string result_value = string.Empty;
            System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();

            //Fetch the oid from the dictionary.
            string oid = this.GetOid(key) + "." + index.ToString();

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                {
                    byte[] qwe = Values.Octet;
                    if (qwe != null)
                    {
                        result_value = Enc.GetString(qwe);
                        // A value of exactly one NUL character is returned as empty, the reverse
                        // of the mapping in SendSetMessage(key, string, index).
                        if (result_value.Equals("\0"))
                            result_value = string.Empty; //Return an empty string if the return value is NULL.
                    }
                }
            }

            return result_value;
        }

        /// <summary>
        /// Fetches several keys for the same table index in one GET request, so the device answers
        /// all of them in a single round trip.
        /// </summary>
        protected string[] SendGetMessage(List<string> keys, int index)
        {
            // Each OID gets the same index suffix; keys "A" and "B" with index 3 become "A.3" and
            // "B.3".
            List<string> oids = new List<string>();
            foreach (string key in keys)
                oids.Add(this.GetOid(key) + "." + index.ToString());

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            List<string> ret = new List<string>();

            // On any error status the whole request yields an empty array.
            if (result.ErrorStatus == 0)
            {
                System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();

                for (int num = 0; num < keys.Count; num++)
                {
                    SnmpValue Values = result.ToValue(num);
                    if (Values != null)
                    {
                        // Integer values are returned as decimal text, so 42 becomes "42"; every
                        // other type is decoded from its octets as UTF-8.
                        if (Values.Type == SnmpWrapper.VariableType.AsnInteger)
                        {
                            ret.Add(Values.Num.ToString());
                        }
                        else
                        {
                            // A null value or null octets add nothing, so the returned array can
                            // be shorter than keys, and its entries then no longer line up with
                            // keys by position.
                            byte[] res = Values.Octet;
                            if (res != null)
                            {
                                string value = Enc.GetString(res);
                                if (value.Equals("\0"))//varbinでNULLを返す場合あり。
                                    value = string.Empty;
                                ret.Add(value);
                            }
                        }
                    }
                }
            }
            return ret.ToArray();
        }

        //*******************************************************************************************
        // proc | GetNext
        // detail |Go the next line of the oid passed in the parameter.
        //        The oid of the next line is returned.
        //*******************************************************************************************
        protected string SendGetNextOidMessage(string oid)
        {
            // Returns the OID that follows the given one in a get-next walk, or "" when the device
            // reports an error.
            string result_value = "";

            SnmpData result = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            if (result.ErrorStatus == 0)
            {
                result_value = result.GetOid(0);
            }
            return result_value;
        }

        /// <summary>
        /// Runs the get-next with the target timeout raised to at least minTimeout; a current 3000
        /// with minTimeout 10000 uses 10000, while a current 15000 stays 15000.
        /// </summary>
        protected string SendGetNextOidMessage(string oid, int minTimeout)
        {
            string result_value = "";
            // The original timeout is saved so that the finally block puts it back whether the
            // call returns or throws.
            int cachedTimeout = ((SnmpTarget)target).Timeout;
            //Place the minTimeout in the timeout property of the target.
            ((SnmpTarget)target).Timeout = (((SnmpTarget)target).Timeout < minTimeout) ? minTimeout : ((SnmpTarget)target).Timeout;

            try
            {
                SnmpData result = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
                if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                    throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

                if (result.ErrorStatus == 0)
                {
                    result_value = result.GetOid(0);
                }
                return result_value;
            }
            finally
            {
                ((SnmpTarget)target).Timeout = cachedTimeout;
            }

        }


        /// <param name="oid">使用するOID</param>
        /// <param name="key">有効／無効での取得の場合はTrue パーミッションでの取得ならばFalse</param>
        protected int SendGetIntMessage(string oid, bool key)
        {
            // Takes a ready OID, not a dictionary key; -1 is returned on an SNMP error or a
            // missing value, while a timeout throws.
            int result_value = -1;

            SnmpData result;
            result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    result_value = (int)Values.Num;
            }

            return result_value;
        }


        /// <summary>
        /// Get the Integer message.
        /// </summary>
        /// <param name="key">Oid name</param>
        /// <returns> return Int</returns>
        protected int SendGetIntMessage(string key)
        {
            // Looks the key up directly in l, skipping the empty-name check in GetOid; -1 means
            // error or no value.
            int result_value = -1;

            //Fetch the oid from the dictionary.
            string oid = l[key];

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    result_value = (int)Values.Num;
            }

            return result_value;
        }


        /// <summary>
        /// Get the byte[] message.
        /// </summary>
        /// <param name="key">OID of the Snmp get message.</param>
        /// <returns>byte[]</returns>
        protected byte[] SendGetBytesMessage(string key)
        {
            // Returns the raw octets with no decoding, or null on error; timeouts are not checked,
            // so they also give null.
            byte[] result_value = null;
            System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();

            //Fetch the oid from the dictionary.
            string oid = l[key];

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    result_value = Values.Octet;
            }
            return result_value;
        }

        /// <summary>
        /// Get the byte[] message.
        /// </summary>
        /// <param name="key">OID of the Snmp get message.</param>
        /// <returns>byte[]</returns>
        protected byte[] SendGetBytesMessage(string key, int index)
        {
            // Indexed raw-octet read; like the scalar form, it returns null on any error,
            // including a timeout.
            byte[] result_value = null;
            System.Text.UTF8Encoding Enc = new System.Text.UTF8Encoding();

            //Fetch the oid from the dictionary.
            string oid = l[key] + "." + index.ToString();


            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    result_value = Values.Octet;
            }

            return result_value;
        }

        /// <summary>
        /// Indexed integer read; -1 on an error, an exception on a timeout.
        /// </summary>
        protected int SendGetIntMessage(string key, int index)
        {
            int result_value = -1;

            //Fetch the oid from the dictionary.
            string oid = l[key] + "." + index.ToString();

            SnmpData result = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (result.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new AccountControllerException(ResourceService.GetString("exc_timeout"));

            if (result.ErrorStatus == 0)
            {
                SnmpValue Values = result.ToValue(0);
                if (Values != null)
                    result_value = (int)Values.Num;
            }

            return result_value;
        }


        /// <summary>
        /// Obtains the SNMP adaptor from the AdaptorFactory singleton on every call; no adaptor is
        /// cached in this class.
        /// </summary>
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            AdaptorFactory factory = AdaptorFactory.Instance;
            return factory.GetSnmpAdaptor();
        }

        /// <summary>
        /// Raises the target's timeout and retry count to at least the requested values. On the
        /// first call only, the current settings are saved as the originals that
        /// restoreTimeoutSettings brings back. Nothing happens if the target is not an SnmpTarget.
        /// </summary>
        protected void setTimeoutSettings(int pTimeOut, int pRetries)
        {
            SnmpTarget t = target as SnmpTarget;
            if (t != null)
            {
                // The originals are captured once per instance and never reset, so later calls
                // compare against the first capture, not against the target's current settings.
                if (originalTimeOut == -1)
                {
                    // A saved timeout of 30000 ms or more is stored as 29000, so a target at 35000
                    // is restored to 29000, not 35000.
                    if (t.Timeout >= 30000)
                        originalTimeOut = 29000;
                    else originalTimeOut = t.Timeout;

                    // A retry count of 0 or less is saved as 1.
                    if (t.Retry <= 0)
                        originalRetries = 1;
                    else originalRetries = t.Retry;
                }
                // Example: original 5000 ms and 2 retries with a request of (20000, 1) gives
                // Timeout 20000 and Retry 2.
                t.Timeout = Math.Max(pTimeOut, originalTimeOut);
                t.Retry = Math.Max(pRetries, originalRetries);
            }
        }

        /// <summary>
        /// Puts back the settings saved by the first setTimeoutSettings call; if that was never
        /// called, the -1 marker keeps the target unchanged.
        /// </summary>
        protected void restoreTimeoutSettings()
        {
            SnmpTarget t = target as SnmpTarget;
            if (t != null)
            {
                if (originalTimeOut != -1)
                {
                    t.Timeout = originalTimeOut;
                    t.Retry = originalRetries;
                }
            }
        }

        /// <summary>
        /// Obtains the TCP adaptor from the AdaptorFactory singleton on every call.
        /// </summary>
        protected static ITcpAdaptor GetTcpAdaptor()
        {
            AdaptorFactory factory = AdaptorFactory.Instance;
            return factory.GetTcpAdaptor();
        }

        /// <summary>
        /// Sends one TCP command, named by a dictionary key, over a fresh connection built from
        /// tcpParams. A write timeout or socket error on connect or write throws; otherwise it
        /// returns true, so false is never returned.
        /// </summary>
        protected bool SendSetTCPMessage(string message)
        {
            ITcpAdaptor tcpAdaptor = GetTcpAdaptor();
            try
            {
                // The parameter is a dictionary key, such as TCP_COMMAND, and is replaced by the
                // text stored for it.
                message = l[message];
                int result = tcpAdaptor.Connect(tcpParams);
                if (result == TcpErrorStatus.WRITETIMEOUT)
                    throw new AccountControllerException(ResourceService.GetString("exc_timeout"));
                if (result == TcpErrorStatus.SOCKETERROR)
                    throw new AccountControllerException(ResourceService.GetString("exc_unexpected"));
                TcpData ret = tcpAdaptor.Write(message);
                result = ret.ErrorStatus;
                if (result == TcpErrorStatus.WRITETIMEOUT)
                    throw new AccountControllerException(ResourceService.GetString("exc_timeout"));
                if (result == TcpErrorStatus.SOCKETERROR)
                    throw new AccountControllerException(ResourceService.GetString("exc_unexpected"));
            }
            finally
            {
                // The connection is always closed, and an error while closing is only logged, so
                // it cannot hide an exception thrown above.
                try
                {
                    tcpAdaptor.Disconnect();
                }
                catch (Exception e)
                {
                    Log.Debug("BaseTcpOperator -> SendSetMessage  exception : " + e.Message + "  " + e.StackTrace);
                }
            }
            return true;
        }

        /// <summary>
        /// Makes sure the device is awake and not printing before account work. A console-on time
        /// of 0 counts as sleeping, and the model group decides the wake method: a TCP command, an
        /// SNMP storage-status write, or longer SNMP timeouts.
        /// </summary>
        protected void wakeup(AccountModel accountModel)
        {
            Log.Debug("Check Sleep or not?");
            // Both readings are taken before any wake attempt, so the printer status used at the
            // end comes from the device's state at entry.
            int ConsoleOnTimeObj = SendGetIntMessage(CONSOLE_ON_TIME_I);
            int prtConsoleOnTimeObj = SendGetIntMessage(PRINTER_STATUS_I);
            int AccountStorageStatus = -1;
            if (ConsoleOnTimeObj == 0)
            {
                Log.Debug("The device is Sleeping and Send wake up command");
                // For this first model group the TCP command is sent, then the console-on time is
                // polled every 5 seconds, up to 12 times.
                if (accountModel.ModelGroup == HarrierAlfa || accountModel.ModelGroup == Hornet3 || accountModel.ModelGroup == B26_Minor
                    || accountModel.ModelGroup == Harrier || accountModel.ModelGroup == Falcon2 || accountModel.ModelGroup == Hornet2)
                {
                    SendSetTCPMessage(TCP_COMMAND);                  
                    for (int i = 0; i < WakeUPNUM; i++)
                    {
                        Log.Debug("Wake up Waite num = " + i.ToString());
                        System.Threading.Thread.Sleep(waitForWakeUp);
                        if (accountModel.ModelGroup == OrionMFP)
                        {
                            AccountStorageStatus = SendGetIntMessage(ACCOUNT_STORAGE_STATUS_I);
                            if (AccountStorageStatus == 1)
                            {
                                Log.Debug("Wake up is OK");
                                break;
                            }
                            else
                            {
                                if (i == WakeUPNUM - 1)
                                {
                                    Log.Error("Can't Wake Up");
                                    throw new AccountOperatorException("exc_sleeping");
                                }
                            }
                        }
                        else
                        {
                            // A non-zero console-on time means the device woke; after the twelfth
                            // zero reading exc_notready is thrown.
                            ConsoleOnTimeObj = SendGetIntMessage(CONSOLE_ON_TIME_I);
                            if (ConsoleOnTimeObj != 0)
                            {
                                Log.Debug("Wake up is OK");
                                break;
                            }
                            else
                            {
                                if (i == WakeUPNUM - 1)
                                {
                                    Log.Error("Can't Wake Up");
                                    throw new AccountOperatorException("exc_notready");
                                }
                            }
                           
                        }
                    }

                }
                else if ((accountModel.ModelGroup == StratosSF || accountModel.ModelGroup == Voyager1Half || accountModel.ModelGroup == OrionMFP
                    || accountModel.ModelGroup == VoyagerMFP))
                {
                    // For this second group, writing 2 to the account storage status starts the
                    // wake, and a failed write throws exc_sleeping at once.
                    if (SendSetMessage(ACCOUNT_STORAGE_STATUS_I, 2))
                    {
                        for (int i = 0; i < WakeUPNUM; i++)
                        {
                            System.Threading.Thread.Sleep(waitForWakeUp);
                            // A status of 1 ends polling as awake; after 12 polls, about 60
                            // seconds, exc_sleeping is thrown.
                            AccountStorageStatus = SendGetIntMessage(ACCOUNT_STORAGE_STATUS_I);
                            if (AccountStorageStatus == 1)
                            {
                                Log.Debug("Wake up is OK");
                                break;
                            }
                            else
                            {
                                if (i == WakeUPNUM - 1)
                                {
                                    Log.Error("Can't Wake Up");
                                    throw new AccountOperatorException("exc_sleeping");
                                }
                            }
                        }

                    }
                    else
                    {
                        Log.Error("Can't Wake Up");
                        throw new AccountOperatorException("exc_sleeping");
                    }
                }
                else
                {
                    // Other model groups get no wake command; SNMP timeouts are raised to at least
                    // 20000 ms with at least 1 retry. They are not restored here, so the longer
                    // timeouts stay in effect for the requests that follow until
                    // restoreTimeoutSettings is called.
                    setTimeoutSettings(20000, 1);
                }
            }
            else
            {
                //在processor
                if (prtConsoleOnTimeObj == 4)
                {
                    // Reached only when the device is awake; a printer status of 4 at entry stops
                    // the work with exc_printing.
                    Log.Error("Printing...");
                    throw new AccountOperatorException("exc_printing");
                }
                Log.Debug("Not Sleeping and Printing");
            }       

        }
    }
}
