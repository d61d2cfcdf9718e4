using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using Fenvevo.Core.Services.Messaging;

using lp = Fenvevo.Account.Controllers.AccountController;
using lm = Fenvevo.Account.Controllers.AccountController.ModelHandling;
using lv = Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
	/// <summary>
	/// device function operator
	/// </summary>
	public class AccountCodesOp : AccountOperator
	{
		#region Const

		/// <summary>
		/// IsSecurityUnlocked reports true only when the SECURITY_LOCK_I read returns exactly this
		/// one-character string; any other reply, including a longer string, yields false.
		/// </summary>
		private const string UnlockMask = "F";	// SecurityLock value mask
		private const string lockValue = "FFFFFFFFFFFFFFF";

		/// <summary>
		/// Trailing byte that GenerateSecurityMessage appends when local authentication is
		/// requested, which makes the message one byte longer in that case.
		/// </summary>
		private const byte LOCAL_AUTHENTICATION = 1;		// LocalAuthentication

		/// <summary>
		/// Milliseconds slept before every single retry in this class, so each failed read or write
		/// blocks the calling thread for at least 10 seconds before its second attempt.
		/// </summary>
		protected const int waitForAWhileConst = 10000; // sleep after error
		/// <summary>
		/// Timeout in milliseconds given to setTimeoutSettings for the non-SF reset-all request in
		/// ResetAllAccountCounters.
		/// </summary>
		protected const int minTimeOut = 30000; // timeout for auth w/o lus

		#endregion

		#region Fields

		private const int MediaTypeNum = 5;		// number of media kind

		private const int WakeUPNUM = 120;//数字は仮定

		private const string HarrierAlfa = "MF008"; //MFP Model ID
		private const string OrionMFP = "MF009"; //MFP Model ID
		private const string StratosSF = "MF012"; //MFP Model ID
		private const string Voyager1Half = "MF013"; //MFP Model ID

        /// <summary>
        /// Model capabilities consulted throughout: DeviceGeneration selects the protocol branch,
        /// Caption turns name handling on, MaxAccount caps additions, IsMFP gates the copier, fax
        /// and scanner references, and MaxFaxPortNum and Media_Size gate the fax restriction and
        /// media reference reads.
        /// </summary>
        private Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel accountModel;

		#endregion
        /// <summary>
        /// Source of device-wide settings: the registered account count for capacity checks, the
        /// balance pattern (Total, Spilit or Unknown), the fax port count, the media size list and
        /// whether a scanner is installed.
        /// </summary>
        private DeviceSettingOp devOp;
		/// <summary>
		/// Parent controller; only its adaptorParams.AdaptorLoginParams are read here. They supply
		/// the administration code sent on SF, and the login, password and local-authentication
		/// flag packed by GenerateSecurityMessage on other generations.
		/// </summary>
		private AccountController accountCont;
        /// <summary>
        /// Compared with the device_id of cancel events, so that a cancel aimed at another device
        /// is ignored. It is also copied into every AccountsControllerResult this instance fires.
        /// </summary>
        private string DeviceID;

		/// <summary>
		/// Stores the collaborators; the base constructor receives the MIB dictionary and the
		/// parent, and the parent is also kept as accountCont for credential lookups.
		/// </summary>
		public AccountCodesOp( DeviceSettingOp devOp, AccountController Parent, Dictionary<string, string> mibDictionary, Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel accountModel, String deviceID )
			: base( mibDictionary, Parent )
		{
			this.devOp = devOp;
			this.accountModel = accountModel;
			this.accountCont = Parent;
            this.DeviceID = deviceID;
		}

		/// <summary>
		/// method is used for account control page appearance
		/// </summary>
        /// <returns>list of account code</returns>
		public List<String> GetAccountCodeList()
		{
			// Lists account codes in device slot order. An unreadable count or slot aborts with an
			// exception rather than returning a partial list.
			Log.Debug( "GetAccountCodeList() called..." );

			List<String> result = new List<String>();

			// A count of -1 is treated as a failed read and aborts with exc_unexpected instead of
			// producing an empty list.
			int accountCount = GetAccountCount();
			if ( -1 == accountCount )
			{
				Log.Error( "SNMPAccountController.GetAccountCodeList: accountCont.result" );
				throw new Exceptions.AccountOperatorException( "exc_unexpected" );
			}

			// Walks device slots 1 through accountCount + 1 in order, so the list keeps device
			// slot order; with a count of 3 it reads slots 1, 2, 3 and 4.
			for ( int accountIndex = 1; accountIndex <= accountCount + 1; ++accountIndex )
				{
                    Log.DebugFormat("accountIndex = {0}", accountIndex);
                    // GetSectionCode already retries once and throws on a null or empty code, so
                    // one failing slot aborts the whole listing instead of being skipped.
                    string accountCode = GetSectionCode(accountIndex);
                    if (accountCode == null)
                    {
                        Log.Error("SNMPAccountController.GetAccountCodeList: accountCode.result");
                        throw new Exceptions.AccountOperatorException("exc_obtain_account_code");
                    }
                    Log.DebugFormat("result.Add(accountCode) = {0}", accountCode);
					// Codes are added exactly as the device reports them; duplicates are not
					// filtered out.
					if (accountCode != null && !accountCode.Equals(String.Empty))
					{
						result.Add(accountCode);
					}
				}
			return result;
		}

		/// <summary>
		/// Reads the account code stored at a device slot from ACCOUNT_NUMBER, with slots numbered
		/// from 1 by every caller here. A null or empty answer gets one retry after
		/// waitForAWhileConst, and an empty retry throws exc_obtain_account_code, so callers never
		/// get null or an empty string back from this method.
		/// </summary>
		public string GetSectionCode(int index)
		{
			Log.DebugFormat("GetSectionCode() called...index = {0}", index);

			string result = this.SendGetMessage(ACCOUNT_NUMBER, index);

			// Null and empty are both treated as a missing answer, so an unused slot and a failed
			// request look the same here.
			if (result == null || result == "")
			{
                // Blocks the calling thread for 10 seconds before the single retry.
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

			    result = this.SendGetMessage(ACCOUNT_NUMBER, index);

                if (result == null || result == "")
			    {
				    Log.Error("SNMPAccountController.GetSectionCode: result");
				    throw new Exceptions.AccountOperatorException("exc_obtain_account_code");
			    }
			}
			else
			{
                Log.DebugFormat("GetSectionCode() result = {0}", result);
			}

			return result;
		}

		/// <summary>
		/// search index in group ID
		/// </summary>
		/// <param name="code">code</param>
		/// <returns>index</returns>
		public int SearchIndex(String code)
		{
            // Linear scan that maps an account code to its 1-based device slot by reading each
            // slot's code in turn, one get per slot. Example: with slot 1 = "A" and slot 2 = "B",
            // searching "B" costs two reads and returns 2. The method never returns -1: a missing
            // code throws exc_nosuch_account, and an unreadable slot throws
            // exc_obtain_account_code.
            Log.DebugFormat("SearchIndex() called... = {0}", code);

			int result = -1;
			int accountCount = GetAccountCount();
            Log.DebugFormat("SearchIndex() accountCount = {0}", accountCount);
			if ( accountCount == -1)
			{
				Log.Error("SNMPAccountController.SearchIndex: accountCont.result");
				throw new Exceptions.AccountOperatorException("exc_obtain_account_num");
			}

			for (int accountIndex = 1; accountIndex <= accountCount + 1; accountIndex++)
			{
                Log.DebugFormat("SearchIndex() call GetSectionCode(accountIndex) = {0}", accountIndex);
                // Each slot costs one get, plus a 10-second retry when the answer is empty, so a
                // search near the end of a full device can take many round trips.
                string sectionCode = GetSectionCode(accountIndex);
                Log.DebugFormat("SearchIndex() result {0}", result);
			    if ( sectionCode == null || sectionCode == "")
			    {
				    Log.Error("SNMPAccountController.SearchIndex: resultbf.result");
				    throw new Exceptions.AccountOperatorException("exc_obtain_account_code");
			    }	
                // string.Equals compares ordinally and case-sensitively, and the first match ends
                // the loop, so a code that appears twice resolves to its lower slot.
                if (sectionCode.Equals(code))
                {
                    Log.DebugFormat("SearchIndex() ccountIndex = {0}", accountIndex);
                    result = accountIndex;
                    break;
                }
            }
			
            Log.DebugFormat("SearchIndex() result = {0}", result);

            if (result == -1)
            {
                Log.Error("SNMPAccountController.SearchIndex: resultbf.result");
                throw new Exceptions.AccountOperatorException("exc_nosuch_account");
            }
		    return result;
		}

		/// <summary>
		/// method adds account
		/// </summary>
		/// <param name="account">Account's value Object</param>
		public void AddAccount( lv.AccountsValue account )
		{
            // Creates one account and then configures it. On SF it wakes the device and unlocks
            // security. It clears the group security mode for the duration when the mode is 1, and
            // refuses to add once devOp reports MaxAccount accounts. It then writes
            // ACCOUNT_CREATE_I with the code and sets the caption, sub-caption, balance items and
            // balance limits for the device generation. The caller's AccountsValue receives the
            // resolved AccountIndex and any defaulted names. Every failure throws
            // AccountOperatorException with a message key.
            Log.DebugFormat("AddAccount() called...AccountCode = {0}", account.AccountID);

			// Records whether this call switched GROUP_SECURITY_MODE_I from 1 to 0, so the finally
			// block restores only a mode this call changed and leaves a device that was already at
			// 0 untouched.
			bool flag = false;
			try
			{
				if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
				{ 
					// SF devices are woken and unlocked before any other request of this method is
					// sent.
					wakeup(accountModel);
					UnlockSecurity();
				}

				// When the mode reads 1 the sequence is unlock, set the mode to 0, mark the flag,
				// unlock again; the same four steps open every method here that changes or
				// bulk-reads accounts.
				if( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

				// アカウント登録台数判定
				int num = devOp.GetAccountCount();
				// A count of -1 is treated as an unreadable counter base rather than as zero
				// accounts.
				if ( -1 == num )
				{
					Log.Error( "SNMPAccountController.AddAccount: accountNum" );
					throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
				}

				// Capacity check before creating: with MaxAccount 100, a reported count of 99
				// passes and 100 throws exc_over_account_num, so nothing is created on a full
				// device.
				if ( !( num < accountModel.MaxAccount ) )
				{
					Log.Error( "SNMPAccountController.AddAccount: Check Max account" );
					throw new Exceptions.AccountOperatorException( "exc_over_account_num" );
				}

				// create if account not need caption (but BalanceControl does) 
				if(SendSetMessage(ACCOUNT_CREATE_I, account.AccountID))
				{
					// setup caption if available
					if ( accountModel.Caption )
					{
						// Captions are addressed by device slot, so the newly created code is
						// located with a full slot scan; SearchIndex throws exc_nosuch_account
						// itself when the code is absent.
						account.AccountIndex = SearchIndex( account.AccountID );
						if ( account.AccountIndex == -1 )
						{
							Log.Error( "SNMPAccountController.AddAccount: index" );
							throw new Exceptions.AccountOperatorException( "exc_nosuch_account" );
						}

						// AccountName should be Code (according to spec)
						if ( account.AccountName == "" || account.AccountName == null )
							account.AccountName = account.AccountID;

						// A blank name has already become the account code. A blank sub-name
						// becomes the name only after the caption write is accepted, so both
						// device fields end up non-empty.
						if ( SetCaption( account.AccountName, account.AccountIndex ) )
						{
							if ( account.AccountSubName == null || account.AccountSubName == "" )
								account.AccountSubName = account.AccountName;

							// set SubCaption
							if ( !SetSubCaption( account.AccountSubName, account.AccountIndex ) )
							{
								Log.Error( "SNMPAccountController.AddAccount: SetSubCaption" );
								throw new Exceptions.AccountOperatorException( "exc_config_account_furigana" );
							}
						}
						else
						{
							Log.Error( "SNMPAccountController.AddAccount: ACCOUNT_CREATE_I" );
							throw new Exceptions.AccountOperatorException( "exc_config_account_name" );
						}
					}

					// Without captions the slot has not been resolved yet; the balance writers
					// below address the account by slot on WC3, and on WC2 they read the device
					// array at that slot.
					if (account.AccountIndex == -1)
					{
						account.AccountIndex = SearchIndex(account.AccountID);
					}
					// we assume that all values are sent
					// otherwise BalanceControl will be shifted
					if ( account.BalItemValue != null )
					{
						// WC3 writes items in one array set keyed by the counter-ID table. WC2
						// instead obtains the CSet reference slots through getCsetRef on a scratch
						// AccountsValue, and setAccountBalanceItem_WC2 copies them into this
						// account before writing.
						if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3) )
						{
							if ( !SetAccountBalanceItem( account.BalItemValue, account.AccountIndex ) )
							{
								Log.Error( "SNMPAccountController.AddAccount: SetAccountBalanceItem" );
								throw new Exceptions.AccountOperatorException( "exc_config_Limit" );
							}
						}
						else if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC2) )
						{
							// The scratch value only carries reference slots; its own code is
							// never written to the device.
							lv.AccountsValue bufAccountsValue = new lv.AccountsValue("1");
							bufAccountsValue = this.getCsetRef(bufAccountsValue);
							account = this.setAccountBalanceItem_WC2(account, bufAccountsValue);
						}
					}

					// Limits are written after items, the same order EditAccount uses.
					if ( account.BalLimitValue != null )
					{
						if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3) )
						{
							if ( !SetAccountBalanceLimit( account.BalLimitValue, account.AccountIndex ) )
							{
								Log.Error( "SNMPAccountController.AddAccount: SetAccountBalanceLimit" );
								throw new Exceptions.AccountOperatorException( "exc_config_Usage" );
							}
						}
						else if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC2) )
						{
							// A second getCsetRef round trip is made for the limits, independent
							// of the one made for the items.
							lv.AccountsValue bufAccountsValue = new lv.AccountsValue("1");
							bufAccountsValue = this.getCsetRef(bufAccountsValue);
							account = this.setAccountBalanceLimit_WC2(account, bufAccountsValue);
						}
					}
					// SF writes items and limits together through per-item OIDs in
					// setAccountBalance_SF, which reads both BalItemValue and BalLimitValue and
					// returns at once for the code "Other".
					if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.SF))
					{
						account = this.setAccountBalance_SF( account );
					}
				}
				else
				{
					// ACCOUNT_CREATE_I was refused: nothing else is attempted and exc_add_account
					// is thrown.
					Log.Error( "SNMPAccountController.AddAccount: AddAccount" );
					throw new Exceptions.AccountOperatorException( "exc_add_account" );
				}
			}
			finally
			{
				// Runs on success and on every exception path, so a thrown configuration error
				// still puts the group security mode back to 1.
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
			Log.Debug( "AddAccount() finish" );
		}

		/// <summary>
		/// Bulk version of AddAccount in two phases. First it creates every code that fits under
		/// MaxAccount and fires one ACCOUNT_CONTROLLER_RESULT event per created code. Then, if
		/// captions or balance items are in use, it scans device slots to learn each new account's
		/// index and writes captions, sub-captions and balance settings. Codes beyond capacity are
		/// dropped from the end of the array, and exc_over_account_num is thrown only after the
		/// rest are fully configured. A cancel for this DeviceID ends the method at the next
		/// checkpoint, and the finally block still runs.
		/// </summary>
		public void AddAccounts( lv.AccountsValue[] accounts)
		{
			if (accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.SF)
			{
				// The SF wake and unlock happen before the cancel handler is registered, so a
				// cancel sent during them is not seen.
				wakeup(accountModel);
				UnlockSecurity();
			}
			int i = 0;
			string sectionCode = null;

			Log.DebugFormat("AddAccounts() called...num = {0}", accounts.Length);

            // ============= ここから Cancelイベント 用追加 =============
            bool isCancled = false;

			// The same eventManager reference is used to add and remove the handler, so
			// RemoveHandler in the finally block detaches exactly this delegate.
			IEventManager eventManager = EventManagerFactory.GetEventManager();

            // The anonymous handler sets a captured local that the loops poll between accounts, so
            // a cancel stops work only at those checkpoints and never in the middle of a request.
            GlobalEventHandler cancleHand = new GlobalEventHandler(
                delegate(object sender, GlobalEventArgs gea)
                {
                    // device_id is read as an object and compared with Equals, so the event must
                    // carry a value equal to this instance's DeviceID string for the cancel to
                    // apply.
                    object deviceID = gea["device_id"];
                    if (deviceID.Equals(this.DeviceID))
                        isCancled = true;
                }
            );

            // Registered just before the try and removed in its finally, so the handler is
            // detached on normal exit, on an early return after a cancel, and on exceptions.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);
            // ============= ここまで =============

			bool flag = false;
			try
			{
				if( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

                // model_num_over defers the capacity error until the accounts that do fit have
                // been created and configured.
                bool model_num_over = false;
				// 機体の計数器の数を越えているかを判定
                int machine_max_num = devOp.GetAccountCount();
                int excess_num = 0;
                // Worked example: MaxAccount 100 with 95 accounts on the device and 10 requested
                // gives excess_num 5, so only accounts[0] to accounts[4] are created, and the
                // exception follows at the end.
                if (accounts.Length + machine_max_num > accountModel.MaxAccount)
                {
                    Log.Error("SNMPAccountController.AddAccounts: accounts.Length");
                    excess_num = accounts.Length + machine_max_num - accountModel.MaxAccount;
                    model_num_over = true;
                }

				// setup accounts (we assume accounts are sorted by name)
				for ( int j = 0; j < accounts.Length-excess_num; ++j )
				{
                    Log.DebugFormat("AddAccounts() called...sectionCode = {0}", accounts[j].AccountID);

                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return;

                    // A refused create is retried once after 10 seconds only on WC2; other
                    // generations fail on the first refusal. Either way the exception leaves
                    // earlier codes created and already announced.
                    if(! SendSetMessage(ACCOUNT_CREATE_I, accounts[j].AccountID))
                    {
                        if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                        {
                            System.Threading.Thread.Sleep( waitForAWhileConst );

                            if(!SendSetMessage(ACCOUNT_CREATE_I, accounts[j].AccountID))
                            {
				                Log.Error("SNMPAccountController.AddAccounts: SetCaption");
				                throw new Exceptions.AccountOperatorException("exc_add_account");
                            }
                        }
                        else
                        {
                        Log.Error( "SNMPAccountController.AddAccounts: SetCaption" );
				        throw new Exceptions.AccountOperatorException( "exc_add_account" );
                        }
                    }

                    // ============= ここから Cancelイベント 用追加 =============
                    lv.AccountsControllerResult rslt = new lv.AccountsControllerResult();
                    // Each result reports one account with Result true; a failed create throws
                    // before reaching this point.
                    rslt.DeviceID = this.DeviceID;
                    rslt.Result = true;
                    rslt.Account = accounts[j];
                    rslt.Count = 1;

                    // キャンセル後は結果を通知しない
                    if (!isCancled)
                    {
                        // Listeners find the result under the key ACCOUNT_CONTROLLER_RESULT in the
                        // event properties, the same layout every bulk method here uses.
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        gea.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", rslt);

                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea);
                    }

                    // ============= ここまで =============
				}

                // Scratch value used only on WC2 to carry the CSet reference slots shared by the
                // new accounts; one getCsetRef call serves the whole batch.
                lv.AccountsValue bufAccountsValue = new lv.AccountsValue("1");

                if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                {
                    bufAccountsValue = this.getCsetRef(bufAccountsValue);
			    }

                // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                if (isCancled)
                    return;

				// caption should be set after adding accounts
				if ( accountModel.Caption || accounts[0].BalItemValue != null)
				{
					int accountCount = this.GetAccountCount();
					
                    // Entered when captions are enabled or when the first element has balance
                    // items; only accounts[0] decides this. The scan covers device slots 1 to
                    // MaxAccount and stops once i, the number of requested accounts matched so
                    // far, reaches accounts.Length, so if some codes were not created it runs all
                    // the way to MaxAccount.
                    for ( int j = 1; j <= accountModel.MaxAccount; j++ )
					{
						if ( i >= accounts.Length )
						{
							break;
						}

						// Each slot costs at least one get, plus a 10-second retry when the answer
						// is empty.
						sectionCode = this.GetSectionCode( j );
					    if ( sectionCode == null )
					    {
						    Log.Error("SNMPAccountController.AddAccounts: SetCaption");
						    continue;
					    }

						// Every requested account is compared with this slot's code. Duplicated
						// codes in the request would all receive the same index, and each match
						// increments i.
						for ( int k = 0; k < accounts.Length; k++ )
						{
							if ( accounts[k].AccountID.Equals(sectionCode) )
							{
								accounts[k].AccountIndex = j;
								if ( accountModel.Caption )
								{
									// AccountName should be Code (according to spec)
									if ( accounts[k].AccountName == ""||accounts[k].AccountName == null )
										accounts[k].AccountName = accounts[k].AccountID;

									// Same defaulting as AddAccount: a blank name becomes the
									// code, and once the caption is accepted a blank sub-name
									// becomes the name.
									if ( SetCaption( accounts[k].AccountName, accounts[k].AccountIndex ))
									{
										if ( accounts[k].AccountSubName == ""||accounts[k].AccountSubName == null )
											accounts[k].AccountSubName = accounts[k].AccountName;
										if(accounts[k].AccountSubName != null)
										{
										// set SubCaption
											if ( !SetSubCaption( accounts[k].AccountSubName, accounts[k].AccountIndex ) )
											{
												Log.Error( "SNMPAccountController.AddAccounts: SetSubCaption" );
												throw new Exceptions.AccountOperatorException( "exc_config_account_furigana" );
											}
										}
									}
									else
									{
										Log.Error( "SNMPAccountController.AddAccounts: ACCOUNT_CREATE_I" );
										throw new Exceptions.AccountOperatorException( "exc_config_account_name" );
									}	
								}
                                // we assume that all values are sent
                                // otherwise BalanceControl will be shifted
                                if (accounts[k].BalItemValue != null)
                                {
                                    // WC3 and WC2 handle items and limits separately in this
                                    // branch, while SF, in the branch below, writes both in one
                                    // pass and requires both objects.
                                    if (!accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.SF))
                                    {
                                        if (accounts[k].BalItemValue != null)
                                        {
                                            // All eleven item fields at -1 means no balance items
                                            // were supplied, so the empty branch skips writing
                                            // them and an account sent without items causes no
                                            // item traffic.
                                            if (accounts[k].BalItemValue.BalItem_CopyFullColor == -1
                                                && accounts[k].BalItemValue.BalItem_CopyMonoColor == -1
                                                && accounts[k].BalItemValue.BalItem_CopyTotal == -1
                                                && accounts[k].BalItemValue.BalItem_FaxSend == -1
                                                && accounts[k].BalItemValue.BalItem_PrinterColor == -1
                                                && accounts[k].BalItemValue.BalItem_PrinterTotal == -1
                                                && accounts[k].BalItemValue.BalItem_ScanOther == -1
                                                && accounts[k].BalItemValue.BalItem_ScanTotal == -1
                                                && accounts[k].BalItemValue.BalItem_TotalFullColorPrint == -1
                                                && accounts[k].BalItemValue.BalItem_TotalMonoColorPrint == -1
                                                && accounts[k].BalItemValue.BalItem_TotalPrint == -1)
                                            {
                                            }
                                            else
                                            {
                                                if (accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3))
                                                {
                                                    if (!SetAccountBalanceItem(accounts[k].BalItemValue, accounts[k].AccountIndex))
                                                    {
                                                        Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceItem");
                                                        throw new Exceptions.AccountOperatorException("exc_config_Limit");
                                                    }
                                                }
                                                else if (accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC2))
                                                {
                                                    // On WC2 the setter reads the account's current item
                                                    // array at its slot, so the index assigned above
                                                    // must be correct before this call.
                                                    accounts[k] = this.setAccountBalanceItem_WC2(accounts[k], bufAccountsValue);
                                                }
                                            }
                                        }
                                        // Limits are examined only when BalItemValue was non-null,
                                        // because this check sits inside the item branch.
                                        if (accounts[k].BalLimitValue != null)
                                        {
                                            // All eleven limit fields Unknown counts as no limits
                                            // supplied; a single known value sends the full limit
                                            // set.
                                            if (accounts[k].BalLimitValue.BalLim_CopyFullColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_CopyMonoColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_CopyTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_FaxSend == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_PrinterFullColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_PrinterTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_ScanOther == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_ScanTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalFullColorPrint == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalMonoColorPrint == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalPrint == lv.balanceLimits.Unknown)
                                            {
                                            }
                                            else
                                            {

                                                if (accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3))
                                                {
                                                    if (!SetAccountBalanceLimit(accounts[k].BalLimitValue, accounts[k].AccountIndex))
                                                    {
                                                        Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceLimit");
                                                        throw new Exceptions.AccountOperatorException("exc_config_Usage");
                                                    }
                                                }
                                                else if (accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC2))
                                                {
                                                    accounts[k] = this.setAccountBalanceLimit_WC2(accounts[k], bufAccountsValue);
                                                }
                                            }
                                        }
                                    }
                                    else if (accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.SF)
                                    {
                                        // SF needs both objects because setAccountBalance_SF pairs
                                        // each limit with its item. The write is skipped only when
                                        // all twenty-two fields are empty.
                                        if (accounts[k].BalItemValue != null
                                            && accounts[k].BalLimitValue != null)
                                        {
                                            if (accounts[k].BalItemValue.BalItem_CopyFullColor == -1
                                                && accounts[k].BalItemValue.BalItem_CopyMonoColor == -1
                                                && accounts[k].BalItemValue.BalItem_CopyTotal == -1
                                                && accounts[k].BalItemValue.BalItem_FaxSend == -1
                                                && accounts[k].BalItemValue.BalItem_PrinterColor == -1
                                                && accounts[k].BalItemValue.BalItem_PrinterTotal == -1
                                                && accounts[k].BalItemValue.BalItem_ScanOther == -1
                                                && accounts[k].BalItemValue.BalItem_ScanTotal == -1
                                                && accounts[k].BalItemValue.BalItem_TotalFullColorPrint == -1
                                                && accounts[k].BalItemValue.BalItem_TotalMonoColorPrint == -1
                                                && accounts[k].BalItemValue.BalItem_TotalPrint == -1
                                                && accounts[k].BalLimitValue.BalLim_CopyFullColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_CopyMonoColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_CopyTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_FaxSend == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_PrinterFullColor == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_PrinterTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_ScanOther == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_ScanTotal == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalFullColorPrint == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalMonoColorPrint == lv.balanceLimits.Unknown
                                                && accounts[k].BalLimitValue.BalLim_TotalPrint == lv.balanceLimits.Unknown)
                                            {
                                            }
                                            else
                                            {
                                                accounts[k] = this.setAccountBalance_SF(accounts[k]);
                                            }
                                        }
                                    }
                                }
								// i counts matches, including accounts whose balance writes were
								// skipped as empty, and drives the early exit of the slot scan.
								i++;
							}
						}
					}
				}

				// Reached only after every fitting account is configured, so the caller sees the
				// per-account result events for the created accounts and also receives the
				// over-capacity error.
				if(model_num_over)
				{
					Log.Error("SNMPAccountController.AddAccounts: accounts.Length");
					throw new Exceptions.AccountOperatorException("exc_over_account_num");
				}
			}
			finally
			{
				// ============= ここから Cancelイベント 用追加 =============
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);
                // ============= ここまで =============
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
             Log.Debug("AddAccounts() finish");
		}

		/// <summary>
		/// method edit account
		/// </summary>
		/// <param name="account">Account's value Object</param>
		public void EditAccount( lv.AccountsValue account )
		{
            // Rewrites the editable settings of an existing account: caption and sub-caption, the
            // fax port restriction on WC3, and balance items and limits for each generation. The
            // code itself is not changed. The slot is resolved by SearchIndex only when the caller
            // passes -1, so a supplied index is trusted as the slot to edit. The account "Other"
            // never gets caption writes.
            Log.DebugFormat("SetCaption() called...sectionCode = {0}", account.AccountID);
			bool flag = false;
			try
			{
			    if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			    {
				    wakeup(accountModel);
				    UnlockSecurity();
			    }

				if( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

				// アカウント編集時の同期(アカウント番号は編集不可)
				if ( account.AccountIndex == -1 )
				{
					account.AccountIndex = SearchIndex( account.AccountID );
				}

				// Names are written exactly as supplied, without the defaulting AddAccount
				// applies, so an empty name or sub-name is sent as empty.
				if (account.AccountID != "Other" && accountModel.Caption )
				{
					if ( this.SetCaption( account.AccountName, account.AccountIndex ) )
					{
                        Log.DebugFormat("SetSubCaption() called...sectionCode = {0}", account.AccountID);
						if (!this.SetSubCaption( account.AccountSubName, account.AccountIndex ))
						{
							Log.Error( "SNMPAccountController.EditAccount: SetSubCaption" );
							throw new Exceptions.AccountOperatorException( "exc_config_AccountInfo" );
						}
					}
					else
					{
						Log.Error( "SNMPAccountController.EditAccount: SetCaption" );
						throw new Exceptions.AccountOperatorException( "exc_config_AccountInfo" );
					}
				}
			    if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3) )
			    {
				    // Unknouwn means the caller set no restriction; on models whose MaxFaxPortNum
				    // is 0 this write is skipped entirely.
				    if ( account.FaxPortRestriction != lv.faxPortRestrictions.Unknouwn && this.accountModel.MaxFaxPortNum > 0 )
				    {
					    Log.DebugFormat("SetFaxPortRestriction() called...sectionCode = {0}", account.AccountID);
					    if ( !SetFaxPortRestriction( account.FaxPortRestriction, account.AccountIndex ) )
					    {
						    Log.Error( "SNMPAccountController.EditAccount: SetFaxPortRestriction" );
						    throw new Exceptions.AccountOperatorException( "exc_config_AccountInfo" );
					    }
				    }
                    Log.DebugFormat("SetAccountBalanceItem() called...sectionCode = {0}", account.AccountID);
				    // On WC3 items always go before limits and both are sent in full. A refused
				    // item write throws exc_config_Usage from inside SetAccountBalanceItem, and a
				    // refused limit write throws exc_config_Limit from SetAccountBalanceLimit.
				    if ( SetAccountBalanceItem( account.BalItemValue, account.AccountIndex ) )
				    {
                        Log.DebugFormat("SetAccountBalanceLimit() called...sectionCode = {0}", account.AccountID);
					    if ( !SetAccountBalanceLimit( account.BalLimitValue, account.AccountIndex ) )
					    {
						    Log.Error("SNMPAccountController.SetAccountBalanceLimit: SetAccountBalanceLimit");
						    throw new Exceptions.AccountOperatorException( "exc_config_AccountInfo" );
					    }
				    }
				    else
				    {
					    Log.Error( "SNMPAccountController.EditAccount: SetAccountBalanceItem" );
					    throw new Exceptions.AccountOperatorException( "exc_config_AccountInfo" );
				    }
			    }
			    else if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC2) )
			    {
				    Log.DebugFormat("SetAccountBalanceLimit()WC2 called...sectionCode = {0}", account.AccountID);
				    // WC2 writes items and limits with one shared set of reference slots, fetched
				    // by getCsetRef on a scratch value.
				    lv.AccountsValue bufAccountsValue = new lv.AccountsValue("1");
				    bufAccountsValue = this.getCsetRef(bufAccountsValue);
				    account = setAccountBalanceItem_WC2( account, bufAccountsValue );
				    account = setAccountBalanceLimit_WC2( account, bufAccountsValue );
			    }
			    else if ( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.SF) )
			    {
				    Log.DebugFormat("SetAccountBalanceLimit()SF called...sectionCode = {0}", account.AccountID);
				    account = setAccountBalance_SF( account );
				}
			}
			finally
			{
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
		}

		/// <summary>
		/// method edits accounts
		/// </summary>
		/// <param name="accounts">Accounts</param>
		public void EditAccounts( lv.AccountsValue[] accounts )
		{
            // Applies EditAccount to each element in array order, with a cancel check before each
            // account and one result event per edited account. EditAccount repeats its own
            // security-mode handling inside; because this method has already set the mode to 0,
            // the inner calls find it at 0 and leave the restore to this method. On SF each inner
            // call still wakes and unlocks again.
            if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
			    wakeup(accountModel);
			    UnlockSecurity();
            }

            // ============= ここから Cancelイベント用追加 =============

            bool isCancled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            GlobalEventHandler cancleHand = new GlobalEventHandler(
                delegate(object sender, GlobalEventArgs gea)
                {
                    object deviceID = gea["device_id"];
                    if (deviceID.Equals(this.DeviceID))
                        isCancled = true;
                }
            );

            // Added before the try and removed in its finally, so an early return on cancel also
            // detaches the handler.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);

            //=================== Cancelイベント 　ここまで ====================

            bool flag = false;
            try
            {
                int num = accounts.Length;
                Log.DebugFormat("EditAccounts() called...num = {0}", num);
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    flag = true;
                    UnlockSecurity();
                }
                for (int i = 0; i < num; i++)
                {
                    // ============= ここから Cancelイベント 用追加 =============
                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return;

                    Log.DebugFormat("EditAccounts() called...sectionCode = {0}", accounts[i].AccountID);
                    // An exception from any account stops the loop; earlier accounts stay edited,
                    // and their results have already been announced.
                    this.EditAccount(accounts[i]);

                    lv.AccountsControllerResult rslt = new lv.AccountsControllerResult();
                    rslt.DeviceID = this.DeviceID;
                    rslt.Result = true;
                    rslt.Account = accounts[i];
                    rslt.Count = 1;

                    // キャンセル後は結果を通知しない
                    if (!isCancled)
                    {
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        gea.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", rslt);

                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea);
                    }

                    // ============= ここまで 追加 =============
                }
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);

                if (flag)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("EditAccounts() finish");
        }

		/// <summary>
		/// method removes account
		/// </summary>
		/// <param name="account">Account's value Object</param>
		public void RemoveAccount( lv.AccountsValue account )
		{
			// Deletes one account by writing its code to ACCOUNT_DELETE_I, so no slot lookup is
			// needed. A refusal throws exc_unexpected. When called from the bulk removers the
			// group security mode is normally already 0, so flag stays false and the restore is
			// left to the caller.
			bool flag = false;
			try
			{
				if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
				{
					wakeup(accountModel);
					UnlockSecurity();
				}

				if( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}
			
				Log.DebugFormat("RemoveAccount() called...sectionCode = {0}", account.AccountID);

				if ( !SendSetMessage( ACCOUNT_DELETE_I, account.AccountID ) )
				{
					Log.Error( "SNMPAccountController.RemoveAccount: SendSetMessage" );
					throw new Exceptions.AccountOperatorException( "exc_unexpected" );
				}
			}
			finally
			{
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}	
            Log.Debug("RemoveAccount() finish");
		}

		/// <summary>
		/// removes all accounts.
		/// </summary>
		public void RemoveAllAccounts()
		{
            // Deletes accounts by reading the full code list first and then removing the entries
            // one at a time through RemoveAccount, with a result event after each.
            Log.Debug("RemoveAllAccounts() called...");

			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{ 
				wakeup(accountModel);
				UnlockSecurity();
			}
	
            bool flag = false;

            // ============= ここから Cancelイベント用追加 =============
            bool isCancled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            GlobalEventHandler cancleHand = new GlobalEventHandler(
                delegate(object sender, GlobalEventArgs gea)
                {
                    object deviceID = gea["device_id"];
                    if (deviceID.Equals(this.DeviceID))
                        isCancled = true;
                }
            );

            // Same device filter and lifetime as in AddAccounts: registered before the try and
            // removed in its finally.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);
            //================== 追加　ここまで ==================-
	
            try
			{
				List<String> accountCodeList = new List<String>();
				// The code list is captured before any deletion, so the removals do not change
				// which codes this loop visits.
				accountCodeList = GetAccountCodeList();
				lv.AccountsValue[] accounts = new lv.AccountsValue[accountCodeList.Count];
				
				// The code list is read while the group security mode is still unchanged; the
				// removals below run with it cleared.
				if ( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}
			
                // The loop stops before index Count - 1, so the last code in the list is not
                // removed: with codes A, B and C only A and B are deleted.
                for (int iter = 0; iter < accountCodeList.Count - 1; iter++)
                {

                    // ============= ここから Cancelイベント用追加 =============
                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return;

                    // Each AccountsValue is built from the code alone, which is all RemoveAccount
                    // reads.
                    accounts[iter] = new lv.AccountsValue(accountCodeList[iter]);
                    RemoveAccount(accounts[iter]);

                    lv.AccountsControllerResult rslt = new lv.AccountsControllerResult();
                    rslt.DeviceID = this.DeviceID;
                    rslt.Result = true;
                    rslt.Account = accounts[iter];
                    rslt.Count = 1;

                    // キャンセル後は結果を通知しない
                    if (!isCancled)
                    {
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        gea.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", rslt);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea);
                    }

                    // ============= ここまで 追加 =============
                }
			}
			finally
			{
                // ============= ここから Cancelイベント 用追加 =============
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);
                // ============= ここまで 追加 =============

				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
            Log.Debug("RemoveAllAccounts() finish");
		}

		/// <summary>
		/// remove accounts
		/// </summary>
		/// <param name="accounts">Accounts</param>
		public void RemoveAccounts( lv.AccountsValue[] accounts )
		{

            // Removes each given account in array order through RemoveAccount, with a cancel check
            // before each one and a result event after each. Only the AccountID of each element is
            // used for the deletion itself.
            if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            { 
			    wakeup(accountModel);
			    UnlockSecurity();
            }

            // ============= ここから Cancelイベント用追加 =============
            bool isCancled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            GlobalEventHandler cancleHand = new GlobalEventHandler(
                delegate(object sender, GlobalEventArgs gea)
                {
                    object deviceID = gea["device_id"];
                    if (deviceID.Equals(this.DeviceID))
                        isCancled = true;
                }
            );

            // Registered before the try and removed in its finally, so a cancel return or a failed
            // removal still detaches the handler.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);
            // ============= ここまで 追加 =============

			bool flag = false;
			try
			{
				if ( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}
				int num = accounts.Length;
                Log.DebugFormat("RemoveAccounts() called...num = {0}", num);
				for ( int i = 0; i < num; ++i )
				{
                    // ============= ここから Cancelイベント用追加 =============
                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return;

                    Log.DebugFormat("RemoveAccounts() called...sectionCode = {0}", accounts[i].AccountID);
                    // A failed removal throws out of the loop; accounts already removed stay
                    // removed and have been announced.
                    this.RemoveAccount(accounts[i]);

                    lv.AccountsControllerResult rslt = new lv.AccountsControllerResult();
                    rslt.DeviceID = this.DeviceID;
                    rslt.Result = true;
                    rslt.Account = accounts[i];
                    rslt.Count = 1;

                    // キャンセル後は結果を通知しない
                    if (!isCancled)
                    {
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        gea.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", rslt);

                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea);
                    }

                    // ============= ここまで 追加 =============
                }
                Log.Debug("RemoveAccounts() finish");
            }
			finally
			{
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);

				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
		}

		/// <summary>
		/// method resets all account counters
		/// </summary>
		public bool ResetAllAccountCounters()
		{
			// Clears the counters of every account with one RESET_ALL_I write carrying
			// credentials: the ASCII administration code on SF, or the login and password block
			// from GenerateSecurityMessage on other generations. The timeout is lengthened for
			// this request. The method returns true when the write is accepted; a refused write
			// throws exc_unexpected rather than returning false.
			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{
				wakeup(accountModel);
				UnlockSecurity();
			}

			bool result = false;
			bool flag = false;
			try
			{
				if ( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

				// Because of the GroupSecurityCTL bhavior, the admin authority code is set by over SF model's protocol.
                Log.DebugFormat("ResetAllAccount() called...username = {0}, localAuthentication = {1}",
				    accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting,
				    accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication);

				if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
				{
                    Log.DebugFormat("ResetAllAccount() GetDeviceGeneration = {0} SFmodel setTimeoutSettings(120000, 1)", 
                        accountModel.DeviceGeneration);

					// SF gets 120000 ms for this request, four times the 30000 ms minTimeOut used
					// on other generations.
					setTimeoutSettings(120000, 1);
					// Encoding.ASCII replaces any non-ASCII character of the administration code
					// with '?' before it is sent.
					result = SendSetMessage(RESET_ALL_I, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
					if ( !result )
					{
						Log.Error("SNMPAccountController.ResetAllAccountCounters: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}
				else
				{
					Log.DebugFormat("ResetAllAccount() GetDeviceGeneration = {0} non SFmodel setTimeoutSettings(10000, 3);", 
                        accountModel.DeviceGeneration );
					// Non-SF generations authenticate the reset with the same credential block
					// UnlockSecurity sends, under the 30-second minTimeOut.
					setTimeoutSettings( minTimeOut, 1 );
					byte[] message = GenerateSecurityMessage(
						accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting,
						accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting,
						accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication );
					result = SendSetMessage( RESET_ALL_I, message );
					if ( !result )
					{
						Log.Error("SNMPAccountController.ResetAllAccountCounters: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}
				// Restores the timeout changed above, after either branch has had its write
				// accepted.
				restoreTimeoutSettings();
                Log.DebugFormat("ResetAllAccount() result = {0}", result);
			}
			finally
			{
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
			return result;
		}

		/// <summary>
		/// Method resets account counter of indexed account 
		/// </summary>
		/// <param name="account">Account's value Object</param>
		public bool ResetAccountCounter( lv.AccountsValue account )
		{
			// Resets one account's counters by writing credentials to ACCOUNT_RESET at the
			// account's slot, resolving the slot with SearchIndex when AccountIndex is -1. The
			// credentials follow the same SF and non-SF split as ResetAllAccountCounters, but no
			// timeout change is made. Returns true or throws exc_unexpected.
			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{ 
				wakeup(accountModel);
				UnlockSecurity();
			}

			bool result = false;
			bool flag = false;
			try
			{
				if ( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

				if (account.AccountIndex == -1)
				{
					account.AccountIndex = SearchIndex(account.AccountID);
				}
                Log.DebugFormat("ResetAccount() called...index = {0}", account.AccountIndex);
			
				if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
				{
                    Log.DebugFormat("ResetAccount() GetDeviceGeneration = {0}", accountModel.DeviceGeneration);
                    // The resolved slot is passed along with the credential bytes, so the slot,
                    // not the code, selects which account is reset.
                    result = SendSetMessage(ACCOUNT_RESET, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode), account.AccountIndex);
					if ( !result )
					{
						Log.Error("SNMPAccountController.ResetAccountCounter: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}
				else
				{
                    Log.DebugFormat("ResetAccount() GetDeviceGeneration = {0}", accountModel.DeviceGeneration);
					byte[] message = GenerateSecurityMessage(
						accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting,
						accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting,
						accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication );
					result = SendSetMessage( ACCOUNT_RESET, message, account.AccountIndex );
					if ( !result )
					{
						Log.Error("SNMPAccountController.ResetAccountCounter: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}
                Log.DebugFormat("ResetAccount() result = {0}", result);
			}
			finally
			{
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
			return result;
		}

		/// <summary>
		/// returns caption value
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>returns index</returns>
		public string GetCaption( int index )
		{
			// Reads the display name at a device slot. SF returns raw bytes decoded with
			// Encoding.Default, so the text depends on the runtime's default encoding; other
			// generations return a string directly.
			Log.DebugFormat("GetCaption() called...index = {0}", index);
			string result = null;

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
			{
				byte[] captionBytes = this.SendGetBytesMessage( CAPTION, index );
				if ( captionBytes != null )
					result = Encoding.Default.GetString( captionBytes );
			}
			else
			{
				result = this.SendGetMessage( CAPTION, index );
			}

			// An empty name is an error only when the model supports captions. Then one retry
			// follows after 10 seconds, and that retry uses the string form of the get even on SF.
			if((result == null || result == "") && accountModel.Caption)
			{
                Log.Debug("GetCounters() GetCaption Re-try");
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);
    			result = this.SendGetMessage( CAPTION, index );
                if (result == null || result == "")
                {
                    Log.Error("SNMPAccountController.GetCaption: SendGetMessage");
                    throw new Exceptions.AccountOperatorException("exc_obtain_account_name");
                }
			}

            Log.DebugFormat("GetCaption() result = {0}", result);
			return result;
		}

		/// <summary>
		/// sets caption
		/// </summary>
		/// <param name="caption">caption</param>
		/// <param name="index">index</param>
		public bool SetCaption( string caption, int index )
		{
            // Writes the display name at a device slot and returns whether the first attempt was
            // accepted. SF wakes and unlocks first and sends the name as Encoding.Default bytes;
            // other generations send the string. With captions enabled, a first refusal leads on
            // WC2 to one string-form retry after 10 seconds that throws exc_config_AccountInfo if
            // it is also refused; other generations throw at once. Without captions a refusal
            // simply comes back as false.
            Log.DebugFormat("SetCaption() called...caption = {0}, index = {1}", caption, index);

			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{ 
				wakeup(accountModel);
				UnlockSecurity();
			}

			bool result = false;

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
			{
				result = this.SendSetMessage( CAPTION, System.Text.Encoding.Default.GetBytes( caption ), index);
			}
			else
			{
				result = this.SendSetMessage( CAPTION, caption, index);
			}

			if ( !result && accountModel.Caption )
			{
                if (accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.WC2)
                {
                    System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                    if (!this.SendSetMessage(CAPTION, caption, index))
                    {
                        Log.Error("SNMPAccountController.SetCaption: SendSetMessage");
                        throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
                    }
                }
                else
                {
                    Log.Error("SNMPAccountController.SetCaption: SendSetMessage");
                    throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
                }
			}
            
            Log.DebugFormat("SetCaption() result = {0}", result);
            return result;
		}

		/// <summary>
		/// get SubCaption
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>SubCaption</returns>
		public string GetSubCaption( int index )
		{
            // Same read and retry scheme as GetCaption, applied to the sub-caption, with one extra
            // rule after the retry check.
            Log.DebugFormat("GetSubCaption() called...index = {0}", index);
		    string result = null;

            if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
            {
                byte[] subCaptionBytes = SendGetBytesMessage(SUB_CAPTION, index);
                if (subCaptionBytes != null)
                    result = Encoding.Default.GetString( subCaptionBytes );
            }
            else
            {
                result = this.SendGetMessage( SUB_CAPTION, index );
            }

		    if((result == null || result == "")&& accountModel.Caption)
		    {
                Log.Debug("GetCounters() GetSubCaption Re-try");
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);
        		result = this.SendGetMessage( SUB_CAPTION, index );
                if (result == null || result == "")
                {
                    Log.Error("SNMPAccountController.GetSubCaption: SendGetMessage");
                    throw new Exceptions.AccountOperatorException("exc_obtain_account_furigana");
                }
			}

			// The literal "Other" is returned as an empty string; since "Other" is not empty, it
			// never triggers the retry above.
			if (result=="Other")
			{
				result = "";
			}

            Log.DebugFormat("GetSubCaption() result = {0}", result);
			return result;
		}

		/// <summary>
		/// sets the SubCaption
		/// </summary>
		/// <param name="caption">SubCaption</param>
		/// <param name="index">index</param>
		public bool SetSubCaption( string caption, int index )
		{
            // Mirror of SetCaption for SUB_CAPTION: the same SF byte encoding, the same WC2-only
            // retry, and the same return of the first attempt's outcome.
            Log.DebugFormat("SetSubCaption() called...caption = {0}, index = {1}", caption, index);

			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{ 
				wakeup(accountModel);
				UnlockSecurity();
			}

			bool result = false;

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
			{
				result = this.SendSetMessage( SUB_CAPTION, System.Text.Encoding.Default.GetBytes( caption ), index);
			}
			else
			{
				result = this.SendSetMessage( SUB_CAPTION, caption, index);
			}

			if ( !result && accountModel.Caption )
			{
                if (accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.WC2)
                {
                    System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                    if (!this.SendSetMessage(SUB_CAPTION, caption, index))
                    {
                        Log.Error("SNMPAccountController.SetSubCaption: SendSetMessage");
                        throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
                    }
                }
                else
                {
                    Log.Error("SNMPAccountController.SetSubCaption: SendSetMessage");
                    throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
                }
			}
            
            Log.DebugFormat("SetSubCaption() result = {0}", result);
            return result;
		}

		/// <summary>
		/// gets the fax port restriction
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>fax post restction</returns>
		public lv.faxPortRestrictions GetFaxPortRestriction( int index )
		{
            // Casts the raw integer at FAX_PORT_RESTRICTION straight to the enum; C# casts do no
            // range check, so a value outside the enum's members passes through unchanged.
            Log.DebugFormat("GetFaxPortRestriction() called...index = {0}", index);
			lv.faxPortRestrictions result;
			result = (lv.faxPortRestrictions)this.SendGetIntMessage( FAX_PORT_RESTRICTION, index );

            Log.DebugFormat("GetFaxPortRestriction() result = {0}", result);
			return result;
		}

		/// <summary>
		/// sets the fax port restriction
		/// </summary>
		/// <param name="value">value</param>
		/// <param name="index">index</param>
		public bool SetFaxPortRestriction( lv.faxPortRestrictions value, int index )
		{
            // Sends the enum's underlying integer. A refusal throws exc_config_Usage, so a
            // returned value is always true.
            Log.DebugFormat("SetFaxPortRestriction() called...caption = {0}, index = {1}", value, index);

			if(accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
			{ 
				wakeup(accountModel);
				UnlockSecurity();
			}

			bool result = false;
			result = this.SendSetMessage( FAX_PORT_RESTRICTION, (int)value, index );
			if ( !result )
			{
				Log.Error("SNMPAccountController.SetFaxPortRestriction: SendSetMessage");
				throw new Exceptions.AccountOperatorException("exc_config_Usage");
			}

            Log.DebugFormat("SetFaxPortRestriction() result = {0}", result);
			return result;
		}

		/// <summary>
		/// gets the account balance limit
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>account balance limit</returns>
		public lv.AccountsBalanceLimitValue GetAccountBalanceLimit( int index, byte[] IDdata )
		{
			// Only WC3 is handled; for other generations the newly constructed limit object is
			// returned untouched. IDdata is the counter-ID table from GetCounterItemID, already in
			// native word order, and word i of the limit array belongs to the counter ID in word i
			// of that table.
			lv.AccountsBalanceLimitValue result = new lv.AccountsBalanceLimitValue(index);
            Log.DebugFormat("GetAccountBalanceLimit() called... index= {0}", index);
			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
			{
                Log.Debug("GetAccountBalanceLimit() called... WC3");
				if ( IDdata == null )
				{
					Log.Error("SNMPAccountController.GetAccountBalanceLimit: GetCounterItemID");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}

                Log.DebugFormat("SendGetBytesMessage() oid = {0}", ACCOUNT_BALANCE_LIMIT);
				byte[] balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_LIMIT_ARRAY, index );

                // One retry after 10 seconds; a second null answer throws exc_obtain_Usage.
                if (balanceData == null)
                {
                    System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                    balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, index);

                    if (balanceData == null)
                    {
                        Log.Error("SNMPAccountController.GetAccountBalanceLimit: balanceData");
                        throw new Exceptions.AccountOperatorException("exc_obtain_Usage");
                    }
                }

			    if ( IDdata != null && balanceData != null )
			    {
				    Log.Debug("GetAccountBalanceLimit() IDdata != null && balanceData != null");
				    // The ID table sets how many 4-byte words are used, e.g. a 40-byte table gives
				    // 10; the limit array is expected to be at least that long.
				    int IDnum = IDdata.Length / 4;
                    Log.DebugFormat("GetAccountBalanceLimit() IDnum = {0}", IDnum);
				    for ( int i = 0; i < IDnum; i++ )
				    {
					    // Each word is flipped before BitConverter reads it, because BitConverter
					    // uses the machine's byte order; on a little-endian host this turns the
					    // device's big-endian words into native integers.
					    Array.Reverse( balanceData, i * 4, 4);
				    }

				    lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				    // The balance pattern decides which fields may be filled: copy limits only
				    // under Spilit, combined print limits only under Total, printer limits under
				    // Spilit or Unknown, while scan-other and fax limits are always taken.
				    pattern = devOp.GetBalancePattern();

				    for ( int i = 0; i < IDnum; i++ )
				    {
					    UInt32 uint32 = (UInt32)0;
					    uint32 = BitConverter.ToUInt32( IDdata, i * 4 );
                        Log.DebugFormat("GetAccountBalanceLimit() id = {0}, i={1}", uint32, i + 1);
					    // Worked example: if IDdata word 3 holds 262145, limit word 3 is cast to
					    // balanceLimits and stored as BalLim_FaxSend. IDs without a case are
					    // ignored.
					    switch(uint32)
					    {
						    case 131073:	// copy total
							    if ( pattern == lv.balancePatterns.Spilit )
							    {
								    result.BalLim_CopyTotal = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;
						    case 131074:	// copy full color
							    if ( pattern == lv.balancePatterns.Spilit )
							    {
								    result.BalLim_CopyFullColor = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;
						
						    case 131075:	// copy mono color
						    if ( pattern == lv.balancePatterns.Spilit )
						    {
							    result.BalLim_CopyMonoColor = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
						    }
						    break;

					    case 196611:	// scan other
							    result.BalLim_ScanOther = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    break;

					    case 262145:	// fax send
							    result.BalLim_FaxSend = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    break;

					    case 1:	// print total
							    if ( pattern == lv.balancePatterns.Total )
							    {
								    result.BalLim_TotalPrint = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;

					    case 2:	// print full color
							    if ( pattern == lv.balancePatterns.Total )
							    {
								    result.BalLim_TotalFullColorPrint = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;

					    case 3:	// print mono color
							    if ( pattern == lv.balancePatterns.Total )
							    {
								    result.BalLim_TotalMonoColorPrint = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;

					    case 65537:	// printer total
							    if ( pattern == lv.balancePatterns.Spilit || pattern == lv.balancePatterns.Unknown )
							    {
								    result.BalLim_PrinterTotal = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;

					    case 65538:	// printer full color
							    if ( pattern == lv.balancePatterns.Spilit || pattern == lv.balancePatterns.Unknown )
							    {
								    result.BalLim_PrinterFullColor = (lv.balanceLimits)BitConverter.ToInt32( balanceData, i * 4 );
							    }
							    break;
						
						    default:
							    break;
					    }
				    }
			    }
			}
			return result;
		}

		/// <summary>
		/// get Data form WC2's COPIERPRINTRESTRICTION_ARRAY & COPIERPRINTBALANCEINFO_ARRAY 
		/// </summary>
		/// <param name="value">value</param>
		/// <returns></returns>
		public lv.AccountsValue getAccountBalanceLimit_WC2( lv.AccountsValue value )
		{
            // Reads WC2 limits from two parallel word arrays at the account's slot,
            // ACCOUNT_BALANCE_LIMIT_ARRAY and ACCOUNT_RESTRICTION_ARRAY, and turns each pair of
            // words found at a CSet reference slot into one balanceLimits value through
            // convertBalance_to_UI. The reference slots must already be on value: each field is
            // read at slot * 4 and skipped when the slot is -1. The fax restriction word also sets
            // FaxPortRestriction.
            Log.DebugFormat("getAccountBalanceLimit_WC2() called... AccountID= {0}", value.AccountID);

            Log.DebugFormat("SendGetBytesMessage() oid = {0}", ACCOUNT_BALANCE_LIMIT_ARRAY);
            byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
			byte[] balanceRest = this.SendGetBytesMessage(ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);
			
			// BalLimitValue is replaced with a new object before any read, so fields this method
			// does not fill keep the constructor's values rather than the caller's.
			value.BalLimitValue = new lv.AccountsBalanceLimitValue( value.AccountIndex );
			// Up to three attempts with two 10-second pauses; if either array is still missing
			// after them, exc_obtain_Usage is thrown, so both arrays are non-null past this block.
			if ( balanceData == null || balanceRest == null )
			{
				System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
				balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
				balanceRest = this.SendGetBytesMessage( ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);
				if ( balanceData == null || balanceRest == null )
				{
					System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
					balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
                    balanceRest = this.SendGetBytesMessage( ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);
				    if ( balanceData == null || balanceRest == null )
				    {
				        Log.Error("SNMPAccountController.getAccountBalanceLimit_WC2: balanceData");
				        throw new Exceptions.AccountOperatorException("exc_obtain_Usage");
				    }
                }
			}

			if ( balanceData != null || balanceRest != null )
			{
				Log.Debug("GetAccountBalanceLimit() IDdata != null && balanceData != null");
				// The word count comes from the limit array and is applied to both arrays.
				int IDnum = balanceData.Length / 4;
				Log.DebugFormat("GetAccountBalanceLimit() IDnum = {0}", IDnum);
				
				for ( int i = 0; i < IDnum; i++ )
				{
					Array.Reverse( balanceData, i * 4, 4 );
                    Array.Reverse( balanceRest, i * 4, 4);
				}
				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();

				// Under Total only the printer slot is read, into BalLim_TotalPrint; under Spilit
				// the printer and copier slots fill BalLim_PrinterTotal and BalLim_CopyTotal; with
				// Unknown neither is read.
				if (pattern == lv.balancePatterns.Total)
				{
					if (value.PrinterCSetRef != -1)
					{
						// Worked example: PrinterCSetRef 2 reads bytes 8 to 11 of each array, and
						// a limit word 1 paired with a restriction word 0 gives CounterLimit.
						value.BalLimitValue.BalLim_TotalPrint = convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4), BitConverter.ToInt32(balanceRest, value.PrinterCSetRef * 4));
					}
				}
				else if (pattern == lv.balancePatterns.Spilit)
				{
					if (value.PrinterCSetRef != -1)
					{
						value.BalLimitValue.BalLim_PrinterTotal = convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4), BitConverter.ToInt32(balanceRest, value.PrinterCSetRef * 4));
					}


					if (value.CopierCSetRef != -1)
					{

						value.BalLimitValue.BalLim_CopyTotal = convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.CopierCSetRef * 4), BitConverter.ToInt32(balanceRest, value.CopierCSetRef * 4));
					}
				}

				if (value.OtherScannerCSetRef != -1)
				{
					value.BalLimitValue.BalLim_ScanOther = convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.OtherScannerCSetRef * 4), BitConverter.ToInt32(balanceRest, value.OtherScannerCSetRef * 4));
				}

				if (value.FaxCSetRef != -1)
				{
					value.BalLimitValue.BalLim_FaxSend = convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.FaxCSetRef * 4), BitConverter.ToInt32(balanceRest, value.FaxCSetRef * 4));
					
					// 使用制限取得対応
					switch (BitConverter.ToInt32(balanceRest, value.FaxCSetRef * 4))
					{
						// The fax restriction word also encodes the port restriction: 2 means port
						// 1 inhibited, 3 means port 2 inhibited, and any other value, including
						// the 1 that gives RejectUsage, means No_Restriction.
						case 2:
						value.FaxPortRestriction		= lv.faxPortRestrictions.Inhibition_Port1;
						break;
						case 3:
						value.FaxPortRestriction		= lv.faxPortRestrictions.Inhibition_Port2;
						break;
						default:
						value.FaxPortRestriction		= lv.faxPortRestrictions.No_Restriction;
						break;
					}
				}
			}
			else
			{
				Log.Error("SNMPAccountController.GetAccountBalanceLimit: balanceData");
				throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
			}
			return value;
		}

		/// <summary>
		/// get Data form SF's ACCOUNT_BALANCE_ITEM.1.X, ACCOUNT_RESTRICTION.1.
		/// 現在取得が保障されている項目は、上限設定、上限値、制限値のみ （印刷部数、スキャン枚数に関しては不可）
		/// 今後取得可能となった場合は修正の必要がある可能性あり
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>value</returns>
		private lv.AccountsValue getAccountBalance_SF( lv.AccountsValue value )
		{
            // Reads SF items and limits one OID at a time. For the printer and copier references
            // it walks sub-indices of ACCOUNT_BALANCE_ITEM and ACCOUNT_RESTRICTION upward from 1
            // until the balance get returns -1. Restriction 0 maps to OFF, 1 to RejectUsage,
            // anything else to Unknown. A balance of 0 stores item -1, while a non-zero balance
            // stores the number and promotes OFF to CounterLimit. Example: restriction 0 with
            // balance 500 gives item 500 and CounterLimit; restriction 1 with balance 0 gives item
            // -1 and RejectUsage.
            Log.DebugFormat("getAccountBalance_SF() called... AccountID= {0}", value.AccountID);

			// Set when the printer reference reports balance -2 on an MFP; from then on the copier
			// sub-items are stored in the combined Total* fields instead of the Copy* fields.
			bool flagForOther = false;

			value.BalItemValue = new lv.AccountsBalanceItemValue( value.AccountIndex );
			value.BalLimitValue = new lv.AccountsBalanceLimitValue( value.AccountIndex );

			// The "Other" account comes back with both objects newly created and no device reads
			// made.
			if ( value.AccountID.Equals( "Other" ) )
				return value;

			// References are fetched only while the copier slot is still -1, so slots already
			// filled, for example by GetCounters through getCsetRef, are not read again.
			if ( value.CopierCSetRef == -1 )
			{
				value = this.getCsetRef( value );
			}

			int counter = 0;
			string oid = null;
			string restrictionOid = null;
			int balance = -1;
			int restriction = -1;

			if ( value.PrinterCSetRef != -1 )
			{	
				while (true)
				{
					counter++;
					// OIDs are composed as text: the l entry for the table, then the reference
					// slot, then the sub-index; e.g. PrinterCSetRef 4 with counter 2 appends
					// ".4.2".
					oid = l[ACCOUNT_BALANCE_ITEM] + "." + value.PrinterCSetRef + "." + counter;
					restrictionOid = l[ACCOUNT_RESTRICTION] + "." + value.PrinterCSetRef + "." + counter;
					balance = this.SendGetIntMessage(oid, false);
					restriction = this.SendGetIntMessage(restrictionOid, false);
					// A balance of -1 ends the walk. Printer sub-indices past 2 are still read,
					// but the switch ignores them.
					if ( balance != -1 )
					{
						// total flag is valid if MFP
						if ( balance == -2 && accountModel.IsMFP)
						{
							// The walk stops at the -2 marker, so printer sub-items after it are
							// not read.
							flagForOther = true;
							break;
						}
						switch(counter)
						{
							case 1:
								switch(restriction)
								{
									case 0:
										value.BalLimitValue.BalLim_PrinterTotal = lv.balanceLimits.OFF;
										break;
									case 1:
										value.BalLimitValue.BalLim_PrinterTotal = lv.balanceLimits.RejectUsage;
										break;
									default:
										value.BalLimitValue.BalLim_PrinterTotal = lv.balanceLimits.Unknown;
										break;
								}

								if ( balance == 0 )
								{
									value.BalItemValue.BalItem_PrinterTotal = -1;
								}
								else
								{
									value.BalItemValue.BalItem_PrinterTotal = balance;
									if ( value.BalLimitValue.BalLim_PrinterTotal == lv.balanceLimits.OFF)
									{
										value.BalLimitValue.BalLim_PrinterTotal = lv.balanceLimits.CounterLimit;
									}
								}

								break;
							case 2:
								switch(restriction)
								{
									case 0:
										value.BalLimitValue.BalLim_PrinterFullColor = lv.balanceLimits.OFF;
										break;
									case 1:
										value.BalLimitValue.BalLim_PrinterFullColor = lv.balanceLimits.RejectUsage;
										break;
									default:
										value.BalLimitValue.BalLim_PrinterFullColor = lv.balanceLimits.Unknown;
										break;
								}

								if ( balance == 0 )
								{
									value.BalItemValue.BalItem_PrinterColor = -1;
								}
								else
								{
									value.BalItemValue.BalItem_PrinterColor = balance;
									if ( value.BalLimitValue.BalLim_PrinterFullColor == lv.balanceLimits.OFF)
									{
										value.BalLimitValue.BalLim_PrinterFullColor = lv.balanceLimits.CounterLimit;
									}
								}
								break;
							default:
								break;
						}
					}
					else
					{
						break;
					}
				}
			}

			// The copier walk reuses counter and oid, reset here. Its sub-items 1, 2 and 3 map to
			// total, mono and full colour, routed by flagForOther.
			if ( value.CopierCSetRef != -1 )
			{
				counter = 0;
				oid = null;
				balance = -1;

				while (true)
				{
					counter++;
					oid = l[ACCOUNT_BALANCE_ITEM] + "." + value.CopierCSetRef + "." + counter;
					restrictionOid = l[ACCOUNT_RESTRICTION] + "." + value.CopierCSetRef + "." + counter;
					balance = this.SendGetIntMessage(oid, false);
					restriction = this.SendGetIntMessage(restrictionOid, false);

					if ( balance != -1 )
					{
						switch(counter)
						{
							case 1:
								switch(restriction)
								{
									case 0:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalPrint = lv.balanceLimits.OFF;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyTotal = lv.balanceLimits.OFF;
										}
										break;
									case 1:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalPrint = lv.balanceLimits.RejectUsage;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyTotal = lv.balanceLimits.RejectUsage;
										}
										break;
									default:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalPrint = lv.balanceLimits.Unknown;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyTotal = lv.balanceLimits.Unknown;
										}
										break;
								}

								if ( balance == 0 )
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalPrint = -1;
									}
									else
									{
										value.BalItemValue.BalItem_CopyTotal = -1;
									}
								}
								else
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalPrint = balance;
										if ( value.BalLimitValue.BalLim_TotalPrint == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_TotalPrint = lv.balanceLimits.CounterLimit;
										}
									}
									else
									{
										value.BalItemValue.BalItem_CopyTotal = balance;
										if ( value.BalLimitValue.BalLim_CopyTotal == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_CopyTotal = lv.balanceLimits.CounterLimit;
										}
									}
								}
								break;
							case 2:
								switch(restriction)
								{
									case 0:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalMonoColorPrint = lv.balanceLimits.OFF;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyMonoColor = lv.balanceLimits.OFF;
										}
										break;
									case 1:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalMonoColorPrint = lv.balanceLimits.RejectUsage;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyMonoColor = lv.balanceLimits.RejectUsage;
										}
										break;
									default:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalMonoColorPrint = lv.balanceLimits.Unknown;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyMonoColor = lv.balanceLimits.Unknown;
										}
										break;
								}

								if ( balance == 0 )
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalMonoColorPrint = -1;
									}
									else
									{
										value.BalItemValue.BalItem_CopyMonoColor = -1;
									}
								}
								else
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalMonoColorPrint = balance;
										if ( value.BalLimitValue.BalLim_TotalMonoColorPrint == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_TotalMonoColorPrint = lv.balanceLimits.CounterLimit;
										}
									}
									else
									{
										value.BalItemValue.BalItem_CopyMonoColor = balance;
										if ( value.BalLimitValue.BalLim_CopyMonoColor == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_CopyMonoColor = lv.balanceLimits.CounterLimit;
										}
									}
								}
								break;
							case 3:
								switch(restriction)
								{
									case 0:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalFullColorPrint = lv.balanceLimits.OFF;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyFullColor = lv.balanceLimits.OFF;
										}
										break;
									case 1:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalFullColorPrint = lv.balanceLimits.RejectUsage;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyFullColor = lv.balanceLimits.RejectUsage;
										}
										break;
									default:
										if ( flagForOther )
										{
											value.BalLimitValue.BalLim_TotalFullColorPrint = lv.balanceLimits.Unknown;
										}
										else
										{
											value.BalLimitValue.BalLim_CopyFullColor = lv.balanceLimits.Unknown;
										}
										break;
								}

								if ( balance == 0 )
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalFullColorPrint = -1;
									}
									else
									{
										value.BalItemValue.BalItem_CopyFullColor = -1;
									}
								}
								else
								{
									if ( flagForOther )
									{
										value.BalItemValue.BalItem_TotalFullColorPrint = balance;
										if ( value.BalLimitValue.BalLim_TotalFullColorPrint == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_TotalFullColorPrint = lv.balanceLimits.CounterLimit;
										}
									}
									else
									{
										value.BalItemValue.BalItem_CopyFullColor = balance;
										if ( value.BalLimitValue.BalLim_CopyFullColor == lv.balanceLimits.OFF)
										{
											value.BalLimitValue.BalLim_CopyFullColor = lv.balanceLimits.CounterLimit;
										}
									}
								}
								break;
							default:
								break;
						}
					}
					else
					{
						break;
					}
				}
			}

			// Scanner and fax read only sub-item .1, with no walk, so a failed balance get (-1)
			// falls into the non-zero branch and is stored as item -1.
			if ( value.ScannerCSetRef != -1 )
			{
				oid = l[ACCOUNT_BALANCE_ITEM] + "." + value.ScannerCSetRef + ".1";
				restrictionOid = l[ACCOUNT_RESTRICTION] + "." + value.ScannerCSetRef + ".1";
				balance = this.SendGetIntMessage(oid, false);
				restriction = this.SendGetIntMessage(restrictionOid, false);
				switch(restriction)
				{
					case 0:
						value.BalLimitValue.BalLim_ScanTotal = lv.balanceLimits.OFF;
						break;
					case 1:
						value.BalLimitValue.BalLim_ScanTotal = lv.balanceLimits.RejectUsage;
						break;
					default:
						value.BalLimitValue.BalLim_ScanTotal = lv.balanceLimits.Unknown;
						break;
				}

				if ( balance == 0 )
				{
					value.BalItemValue.BalItem_ScanTotal = -1;
				}
				else
				{
					value.BalItemValue.BalItem_ScanTotal = balance;
					if ( value.BalLimitValue.BalLim_ScanTotal == lv.balanceLimits.OFF)
					{
						value.BalLimitValue.BalLim_ScanTotal = lv.balanceLimits.CounterLimit;
					}
				}
			}

			if ( value.FaxCSetRef != -1 )
			{
				oid = l[ACCOUNT_BALANCE_ITEM] + "." + value.FaxCSetRef + ".1";
				restrictionOid = l[ACCOUNT_RESTRICTION] + "." + value.FaxCSetRef + ".1";
				balance = this.SendGetIntMessage(oid, false);
				restriction = this.SendGetIntMessage(restrictionOid, false);
				switch(restriction)
				{
					case 0:
						value.BalLimitValue.BalLim_FaxSend = lv.balanceLimits.OFF;
						break;
					case 1:
						value.BalLimitValue.BalLim_FaxSend = lv.balanceLimits.RejectUsage;
						break;
					default:
						value.BalLimitValue.BalLim_FaxSend = lv.balanceLimits.Unknown;
						break;
				}

				if ( balance == 0 )
				{
					value.BalItemValue.BalItem_FaxSend = -1;
				}
				else
				{
					value.BalItemValue.BalItem_FaxSend = balance;
					if ( value.BalLimitValue.BalLim_FaxSend == lv.balanceLimits.OFF)
					{
						value.BalLimitValue.BalLim_FaxSend = lv.balanceLimits.CounterLimit;
					}
				}
			}

			return value;
		}


		/// <summary>
		/// convert from balance and restriction to UI's value
		/// </summary>
		/// <param name="i_balance"></param>
		/// <param name="i_restriction"></param>
		/// <returns></returns>
		private lv.balanceLimits convertBalance_to_UI(int i_balance, int i_restriction)
		{
			// Combines a WC2 limit word and restriction word into one UI value, with the
			// restriction taking precedence: (any, 1) gives RejectUsage, (1, 0) gives
			// CounterLimit, and every other pair, e.g. (0, 0) or (-1, 2), gives OFF. Unknown is
			// never returned, because every branch overwrites the initial value.
			lv.balanceLimits result = lv.balanceLimits.Unknown;

			if (i_restriction == 1)
			{
				result = lv.balanceLimits.RejectUsage;
			}
			else if (i_balance == 1)
			{
				result = lv.balanceLimits.CounterLimit;
			}
			else
			{
				result = lv.balanceLimits.OFF;
			}
			return result;
		}

		/// <summary>
		/// sets the account balance limit
		/// </summary>
		/// <param name="items">items</param>
		/// <param name="index">index</param>
		public bool SetAccountBalanceLimit( lv.AccountsBalanceLimitValue items, int index )
		{
            // WC3 writer mirroring GetAccountBalanceLimit. It fetches the counter-ID table for
            // this slot, builds a message with one 4-byte word per ID, writes each known limit's
            // integer value into its ID's word, flips the words to device order and sends the
            // array. Non-WC3 generations return false with no traffic. Example: an ID table of [1,
            // 65537] yields the words [TotalPrint, PrinterTotal].
            Log.DebugFormat("SetAccountBalanceLimit() called... index = {0}", index);

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
			{
                Log.Debug("SetAccountBalanceLimit() called... WC3");

				byte[] ID = GetCounterItemID(index);
				if ( ID != null )
				{
					int IDnum = ID.Length / 4;
                    Log.DebugFormat("SetAccountBalanceLimit() called... num = {0}", IDnum);

					// The message is exactly as long as the ID table, so ID word i and message
					// word i always line up.
					byte DataLength = (byte)(ID.Length);
                    Log.DebugFormat("SetAccountBalanceLimit() called... length = {0}", DataLength);

					byte[] message = new byte[DataLength];

					for ( int i = 0; i < IDnum; i++ )
					{
						// Every word starts at -1, so an ID without a matching case below is sent
						// as -1.
						BitConverter.GetBytes( -1 ).CopyTo( message, i * 4 );
					}

					for ( int i = 0; i < IDnum; i++ )
					{
						UInt32 uint32 = (UInt32)0;
						uint32 = BitConverter.ToUInt32( ID, i * 4 );
                        Log.DebugFormat("SetAccountBalanceLimit() id = {0}, i={1}", uint32, i + 1);
						// Unlike the reader, no balance-pattern filter applies here: every ID in
						// the table receives the caller's value for it, whatever that value is.
						switch(uint32)
						{
							case 131073:	// copy total
								BitConverter.GetBytes( (int)items.BalLim_CopyTotal ).CopyTo( message, i * 4 );
								break;
							case 131074:	// copy full color
								BitConverter.GetBytes( (int)items.BalLim_CopyFullColor ).CopyTo( message, i * 4 );
								break;
							case 131075:	// copy mono color
								BitConverter.GetBytes( (int)items.BalLim_CopyMonoColor ).CopyTo( message, i * 4 );
								break;
							case 196611:	// scan other
								BitConverter.GetBytes( (int)items.BalLim_ScanOther ).CopyTo( message, i * 4 );
								break;
							case 262145:	// fax send
								BitConverter.GetBytes( (int)items.BalLim_FaxSend ).CopyTo( message, i * 4 );
								break;
							case 1:	// print total
								BitConverter.GetBytes( (int)items.BalLim_TotalPrint ).CopyTo( message, i * 4 );
								break;
							case 2:	// print full color
								BitConverter.GetBytes( (int)items.BalLim_TotalFullColorPrint ).CopyTo( message, i * 4 );
								break;
							case 3:	// print mono color
								BitConverter.GetBytes( (int)items.BalLim_TotalMonoColorPrint ).CopyTo( message, i * 4 );
								break;
							case 65537:	// printer total
								BitConverter.GetBytes( (int)items.BalLim_PrinterTotal ).CopyTo( message, i * 4 );
								break;
							case 65538:	// printer full color
								BitConverter.GetBytes( (int)items.BalLim_PrinterFullColor ).CopyTo( message, i * 4 );
								break;
							default:
								break;
						}
					}
                    Log.DebugFormat("SetAccountBalanceLimit() oid = {0}, index = {1}", ACCOUNT_BALANCE_ITEM, index);
					for ( int i = 0; i < IDnum; i++ )
					{
						// The words are flipped back just before sending, undoing the same flip
						// that is applied when data is read.
						Array.Reverse( message, i * 4, 4);
					}
					// A refused set throws exc_config_Limit, so a return from this branch is
					// always true.
					bool result = SendSetMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, message, index);
					if ( !result )
					{
						Log.Error("SNMPAccountController.SetAccountBalanceLimit: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_config_Limit");
					}
					return result;
				}
				else
				{
					Log.Error("SNMPAccountController.GetAccountBalanceLimit: GetCounterItemID");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}
			}
			return false;
		}

		/// <summary>
		/// Sets Data from WC2's COPIERPRINTRESTRICTION_ARRAY & COPIERPRINTBALANCEINFO_ARRAY 
		/// </summary>
		/// <param name="value">value</param>
		/// <param name="bufAccountsValue">bufAccountsValue</param>
		/// <returns>value</returns>
		private lv.AccountsValue setAccountBalanceLimit_WC2( lv.AccountsValue value, lv.AccountsValue bufAccountsValue )
		{
			// WC2 limit writer and inverse of getAccountBalanceLimit_WC2. It builds two word
			// arrays the size of the account's current limit array, both prefilled with -1.
			// message, sent to ACCOUNT_RESTRICTION_ARRAY, gets 1 for RejectUsage and 0 for OFF;
			// Rest, sent to ACCOUNT_BALANCE_LIMIT_ARRAY, gets 1 for CounterLimit. Read back
			// through convertBalance_to_UI, those words give the same three values. Unknown writes
			// nothing, leaving -1 at that slot.
			Log.Debug("setAccountBalanceLimit_WC2() called...");


			// Reference slots are taken from bufAccountsValue only when this account has none yet;
			// an account whose slots were already set, for example by setAccountBalanceItem_WC2,
			// keeps them.
			if (value.CopierCSetRef == -1)
			{
				value.PrinterCSetRef		 = bufAccountsValue.PrinterCSetRef;
				value.CopierCSetRef		 = bufAccountsValue.CopierCSetRef;
				value.FaxCSetRef			 = bufAccountsValue.FaxCSetRef;
				value.ScannerCSetRef		 = bufAccountsValue.ScannerCSetRef;
				value.CopyScannerCSetRef	 = bufAccountsValue.CopyScannerCSetRef;
				value.OtherScannerCSetRef = bufAccountsValue.OtherScannerCSetRef;
				value.DuplexPrintCSetRef	 = bufAccountsValue.DuplexPrintCSetRef;
				value.SimplexPrintCSetRef = bufAccountsValue.SimplexPrintCSetRef;
				value.FaxReceiveCSetRef	 = bufAccountsValue.FaxReceiveCSetRef;
				value.MediaKindCSetRef	 = bufAccountsValue.MediaKindCSetRef;
			}
	
			byte[] message;														// 計数器上限
			byte[] Rest;														// 制限値
			// The current array is read only for its length; its contents are discarded, and every
			// slot not set below goes out as -1.
			byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
			if ( balanceData != null )
			{
                Log.DebugFormat("setAccountBalanceLimit_WC2() called... num = {0}", balanceData.Length / 4);
				byte DataLength = (byte)(balanceData.Length);
                Log.DebugFormat("setAccountBalanceLimit_WC2() called... length = {0}", DataLength);
				message = new byte[DataLength];							// 上限値：カウンタ種別設定
				Rest   = new byte[DataLength];							// 制限値：カウンタ種別別OFF設定
				for ( int i = 0; i < balanceData.Length / 4; i++ )
				{
					BitConverter.GetBytes( -1 ).CopyTo( message, i * 4 );
					BitConverter.GetBytes( -1 ).CopyTo( Rest, i * 4 );
				}

				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();

				// Slots follow the balance pattern as on read: Total writes only the printer slot
				// from BalLim_TotalPrint, Spilit writes the copier and printer slots from their
				// own fields, and Unknown writes neither.
				if ( pattern == lv.balancePatterns.Total )			// 用紙単位
				{
					switch(value.BalLimitValue.BalLim_TotalPrint)
					{
						case lv.balanceLimits.RejectUsage:
							// Worked example: BalLim_TotalPrint RejectUsage with PrinterCSetRef 3
							// puts the integer 1 into bytes 12 to 15 of message, while Rest keeps
							// -1 there.
							BitConverter.GetBytes( 1 ).CopyTo( message, value.PrinterCSetRef * 4 );
							break;
						case lv.balanceLimits.CounterLimit:
							BitConverter.GetBytes( 1 ).CopyTo( Rest, value.PrinterCSetRef * 4 );
							break;
						case lv.balanceLimits.OFF:
							BitConverter.GetBytes( 0 ).CopyTo( message, value.PrinterCSetRef * 4 );
							break;
					}
				}
				else if ( pattern == lv.balancePatterns.Spilit )
				{
					switch(value.BalLimitValue.BalLim_CopyTotal)
					{
						case lv.balanceLimits.RejectUsage:
							BitConverter.GetBytes( 1 ).CopyTo( message, value.CopierCSetRef * 4 );
							break;
						case lv.balanceLimits.CounterLimit:
							BitConverter.GetBytes( 1 ).CopyTo( Rest, value.CopierCSetRef * 4 );
							break;
						case lv.balanceLimits.OFF:
							BitConverter.GetBytes( 0 ).CopyTo( message, value.CopierCSetRef * 4 );
							break;
					}

					switch(value.BalLimitValue.BalLim_PrinterTotal)
					{
						case lv.balanceLimits.RejectUsage:
							BitConverter.GetBytes( 1 ).CopyTo( message, value.PrinterCSetRef * 4 );
							break;
						case lv.balanceLimits.CounterLimit:
							BitConverter.GetBytes( 1 ).CopyTo( Rest, value.PrinterCSetRef * 4 );
							break;
						case lv.balanceLimits.OFF:
							BitConverter.GetBytes( 0 ).CopyTo( message, value.PrinterCSetRef * 4 );
							break;
					}
				}
				switch(value.BalLimitValue.BalLim_ScanOther)
				{
					case lv.balanceLimits.RejectUsage:
						BitConverter.GetBytes( 1 ).CopyTo( message, value.OtherScannerCSetRef * 4 );
						break;
					case lv.balanceLimits.CounterLimit:
						BitConverter.GetBytes( 1 ).CopyTo( Rest, value.OtherScannerCSetRef * 4 );
						break;
					case lv.balanceLimits.OFF:
						BitConverter.GetBytes( 0 ).CopyTo( message, value.OtherScannerCSetRef * 4 );
						break;
				}
			
				switch(value.BalLimitValue.BalLim_FaxSend)														// FAX上限値/制限値
				{
					case lv.balanceLimits.RejectUsage:
						BitConverter.GetBytes( 1 ).CopyTo( message, value.FaxCSetRef * 4 );
						break;
					case lv.balanceLimits.CounterLimit:
						BitConverter.GetBytes( 1 ).CopyTo( Rest, value.FaxCSetRef * 4 );
						// 2回線対応
						if (devOp.GetFaxPortNum() >= 2)
						{
							// With two or more fax ports, the fax slot of message also carries the
							// port restriction as 0, 2 or 3, which getAccountBalanceLimit_WC2
							// reads back as FaxPortRestriction; with fewer ports that slot keeps
							// -1 for CounterLimit.
							switch( value.FaxPortRestriction )
							{
								case lv.faxPortRestrictions.No_Restriction:
									BitConverter.GetBytes( 0 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
								case lv.faxPortRestrictions.Inhibition_Port1:
									BitConverter.GetBytes( 2 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
								case lv.faxPortRestrictions.Inhibition_Port2:
									BitConverter.GetBytes( 3 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
							}
						}
						break;
					case lv.balanceLimits.OFF:
						// OFF on the fax slot writes 0 into Rest rather than into message, unlike
						// the other counters, and the port restriction again goes into message
						// when there are at least two ports.
						BitConverter.GetBytes( 0 ).CopyTo( Rest, value.FaxCSetRef * 4 );
						// 2回線対応
						if (devOp.GetFaxPortNum() >= 2)
						{
							switch( value.FaxPortRestriction )
							{
								case lv.faxPortRestrictions.No_Restriction:
									BitConverter.GetBytes( 0 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
								case lv.faxPortRestrictions.Inhibition_Port1:
									BitConverter.GetBytes( 2 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
								case lv.faxPortRestrictions.Inhibition_Port2:
									BitConverter.GetBytes( 3 ).CopyTo( message, value.FaxCSetRef * 4 );
									break;
							}
						}
						break;
				}

				for ( int i = 0; i < balanceData.Length / 4; i++ )
				{
					Array.Reverse( message, i * 4, 4 );
					Array.Reverse( Rest, i * 4, 4 );
				}

                // Slot accountNum + 1 is the one read by the GetSectionCode calls between the
                // writes below. Their results are discarded, but each can still throw if that slot
                // answers empty twice.
                int accountNum = this.GetAccountCount();
                this.GetSectionCode(accountNum + 1);             //ダミーの通信

				// The restriction array is written before the limit array. Each write gets one
				// retry, after a discarded GetSectionCode read and a 10-second pause, and a second
				// refusal throws exc_config_AccountInfo.
				bool result = SendSetBitsMessage(ACCOUNT_RESTRICTION_ARRAY, message, value.AccountIndex);
				if (!result)
				{
					this.GetSectionCode(accountNum + 1);         //ダミーの通信

					System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
                    if (!SendSetBitsMessage(ACCOUNT_RESTRICTION_ARRAY, message, value.AccountIndex))
                    {
				        Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SendSetMessage");
				        throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
				    }
                }

                this.GetSectionCode(accountNum + 1);         //ダミーの通信

				result = SendSetBitsMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, Rest, value.AccountIndex);
				if ( !result )
				{
                    this.GetSectionCode(accountNum + 1);     //ダミーの通信

					System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
                    if (!SendSetBitsMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, Rest, value.AccountIndex))
                    {
				        Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SendSetMessage");
				        throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
                    }
				}
			}
			else
			{
				Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SetAccountBalanceItem");
				throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
			}
			return value;
		}

		/// <summary>
		/// Set Data written in SF' MIB
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>value</returns>
		private lv.AccountsValue setAccountBalance_SF( lv.AccountsValue value )
		{
			// SF writer and inverse of getAccountBalance_SF. Each limit is turned into a
			// restriction flag and an item value and written through setBalanceAction_SF to
			// sub-index 1, 2 or 3 of a reference slot. RejectUsage sends flag 1 with the item,
			// CounterLimit sends flag 0 with the item, OFF sends 0 and 0, and Unknown sends
			// nothing. The "Other" account is returned untouched.
			Log.Debug("setAccountBalance_SF() was called... SF");
			if ( value.AccountID.Equals( "Other" ) )
				return value;

			// As in getAccountBalance_SF, references are fetched only while the copier slot is
			// still -1.
			if ( value.CopierCSetRef == -1 )
			{
				value = this.getCsetRef( value );
			}

			lv.balancePatterns pattern = lv.balancePatterns.Unknown;
			pattern = devOp.GetBalancePattern();

			int balance = -1;
			int restriction = -1;

			// 計数上限設定
			if ( pattern == lv.balancePatterns.Total && accountModel.IsMFP)
			{
				// Under Total on an MFP, the combined print limits go to sub-indices 1, 2 and 3 of
				// the copier slot, the same places getAccountBalance_SF reads when it meets the -2
				// marker.
				Log.Debug("setAccountBalance_SF() BalLim_TotalPrint");
				switch(value.BalLimitValue.BalLim_TotalPrint)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_TotalPrint;
						// Worked example: RejectUsage with BalItem_TotalPrint 300 and
						// CopierCSetRef 5 sets the restriction OID ending .5.1 to 1 and the
						// balance item OID ending .5.1 to 300.
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_TotalPrint;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_TotalMonoColorPrint");
				switch(value.BalLimitValue.BalLim_TotalMonoColorPrint)
				{

					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_TotalMonoColorPrint;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_TotalMonoColorPrint;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_TotalFullColorPrint");
				switch(value.BalLimitValue.BalLim_TotalFullColorPrint)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_TotalFullColorPrint;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_TotalFullColorPrint;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);

						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);
						break;	
				}

				balance		= -1;
				restriction	= -1;
			}
			else if ( pattern == lv.balancePatterns.Spilit || !accountModel.IsMFP) 
			{
				// Spilit, and every non-MFP model whatever its pattern, write printer sub-indices
				// 1 and 2 and copier sub-indices 1 to 3 separately; an MFP with the Unknown
				// pattern writes none of these.
				Log.Debug("setAccountBalance_SF() BalLim_PrinterTotal");
				switch(value.BalLimitValue.BalLim_PrinterTotal)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_PrinterTotal;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 1);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_PrinterTotal;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 1);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 1);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_PrinterFullColor");
				switch(value.BalLimitValue.BalLim_PrinterFullColor)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_PrinterColor;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 2);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_PrinterColor;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 2);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.PrinterCSetRef, 2);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_CopyTotal");
				switch(value.BalLimitValue.BalLim_CopyTotal)
				{					
					
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_CopyTotal;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_CopyTotal;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 1);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_CopyMonoColor");
				switch(value.BalLimitValue.BalLim_CopyMonoColor)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_CopyMonoColor;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_CopyMonoColor;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 2);
						break;
				}

				balance		= -1;
				restriction	= -1;
				Log.Debug("setAccountBalance_SF() BalLim_CopyFullColor");
				switch(value.BalLimitValue.BalLim_CopyFullColor)
				{
					case lv.balanceLimits.RejectUsage:
						balance = 1;
						restriction = value.BalItemValue.BalItem_CopyFullColor;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);
						break;
					case lv.balanceLimits.CounterLimit:
						balance = 0;
						restriction = value.BalItemValue.BalItem_CopyFullColor;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);
						break;
					case lv.balanceLimits.OFF:
						balance = 0;
						restriction = 0;
						setBalanceAction_SF(balance, restriction, value.CopierCSetRef, 3);
						break;
				}

				balance		= -1;
				restriction	= -1;
			}

			Log.Debug("setAccountBalance_SF() BalLim_ScanTotal");
			// Scan total and fax send are written under every pattern, each at sub-index 1 of its
			// own reference slot.
			switch(value.BalLimitValue.BalLim_ScanTotal)
			{
				case lv.balanceLimits.RejectUsage:
					balance = 1;
					restriction = value.BalItemValue.BalItem_ScanTotal;
					setBalanceAction_SF(balance, restriction, value.ScannerCSetRef, 1);
					break;
				case lv.balanceLimits.CounterLimit:
					balance = 0;
					restriction = value.BalItemValue.BalItem_ScanTotal;
					setBalanceAction_SF(balance, restriction, value.ScannerCSetRef, 1);
					break;
				case lv.balanceLimits.OFF:
					balance = 0;
					restriction = 0;
					setBalanceAction_SF(balance, restriction, value.ScannerCSetRef, 1);
					break;

			}

			balance		= -1;
			restriction	= -1;
			Log.Debug("setAccountBalance_SF() BalLim_FaxSend");
			switch(value.BalLimitValue.BalLim_FaxSend)
			{
				case lv.balanceLimits.RejectUsage:
					balance = 1;
					restriction = value.BalItemValue.BalItem_FaxSend;
					setBalanceAction_SF(balance, restriction, value.FaxCSetRef, 1);

					break;
				case lv.balanceLimits.CounterLimit:
					balance = 0;
					restriction = value.BalItemValue.BalItem_FaxSend;
					setBalanceAction_SF(balance, restriction, value.FaxCSetRef, 1);
					break;
				case lv.balanceLimits.OFF:
					balance = 0;
					restriction = 0;
					setBalanceAction_SF(balance, restriction, value.FaxCSetRef, 1);
					break;
			}

			balance		= -1;
			restriction	= -1;

			return value;
		}

		/// <summary>
		/// pattern of number of time loop setting values to MIB
		/// </summary>
		/// <param name="balance"></param>
		/// <param name="limit"></param>
		/// <param name="refIndex"></param>
		/// <param name="loop"></param>
		private void setBalanceAction_SF(int balance, int limit, int refIndex, int loop)
		{
			// Writes one SF restriction flag and one balance item, where -1 means skip for either.
			// When the flag is 0 and no item is given, the item becomes 999999 before the writes,
			// so a CounterLimit without an amount still writes an item, while OFF passes 0 and is
			// written as 0. Example: (0, -1, 4, 2) writes 0 to the restriction OID ending .4.2 and
			// 999999 to the balance item OID ending .4.2. A refused write throws
			// exc_config_AccountInfo.
			string oid;
			// 制限値設定
			// 1は制限有効を示す
			if ( !(balance == -1) )
			{
				if (balance == 0 && limit == -1)
				{
					limit = 999999;
				}
				oid = l[ACCOUNT_RESTRICTION] + "." + refIndex + "." + loop;
				
				if ( !SendSetIntMessage(oid, balance))
				{
					Log.Error("SNMPAccountController.setBalanceAction_SF: Set Restriction");
					throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
				}
			}
			//上限値設定
			if ( !(limit == -1) )
			{
				oid = l[ACCOUNT_BALANCE_ITEM] + "." + refIndex + "." + loop;
                
				if ( !SendSetIntMessage(oid, limit))
				{
					Log.Error("SNMPAccountController.setBalanceAction_SF: Set Limit Value");
					throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
				}
			}
			return;
		}
		/// <summary>
		/// get account balance item
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>account balance item</returns>
		public lv.AccountsBalanceItemValue GetAccountBalanceItem( int index, Byte[] IDdata )
		{
			// WC3 item reader with the same layout as GetAccountBalanceLimit: one retry for the
			// item array, then each 4-byte word is matched to the counter ID in the same word of
			// IDdata and stored as an integer, filtered by balance pattern. Non-WC3 generations
			// get the untouched new object. A missing ID table, or an item array still missing
			// after the retry, throws exc_obtain_counter_base.
			lv.AccountsBalanceItemValue result = new lv.AccountsBalanceItemValue( index );
            Log.DebugFormat("GetAccountBalanceItem() called... index= {0}", index);

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
			{
                Log.Debug("GetAccountBalanceItem() called... WC3");

				// id order is not always fixed
                Log.DebugFormat("GetAccountBalanceItem() oid = {0}", ACCOUNT_BALANCE_ITEM);
				Byte[] balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_ITEM_ARRAY, index );
				
                if (balanceData == null)
                {
                    System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                    balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, index);
                }

				if ( IDdata != null && balanceData != null )
				{
					Log.Debug("GetAccountBalanceItem() IDdata != null && balanceData != null");
					int IDnum = IDdata.Length / 4;
					Log.DebugFormat("GetAccountBalanceItem() IDnum = {0}", IDnum);
					for ( int i = 0; i < IDnum; i++ )
					{
						Array.Reverse( balanceData, i * 4, 4);
					}
					lv.balancePatterns pattern = lv.balancePatterns.Unknown;
					pattern = devOp.GetBalancePattern();
					for ( int i = 0; i < IDnum; i++ )
					{
						UInt32 uint32 = (UInt32)0;
						uint32 = BitConverter.ToUInt32( IDdata, i * 4 );
						Log.DebugFormat("GetAccountBalanceItem() id = {0}, i={1}", uint32, i + 1);
						switch(uint32)
						{
							case 131073:	// copy total
							if ( pattern == lv.balancePatterns.Spilit )
							{
								result.BalItem_CopyTotal = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;
						case 131074:	// copy full color
							if ( pattern == lv.balancePatterns.Spilit )
							{
								result.BalItem_CopyFullColor = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;
						case 131075:	// copy mono color
							if ( pattern == lv.balancePatterns.Spilit )
							{
								result.BalItem_CopyMonoColor = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						case 196611:	// scan other
							result.BalItem_ScanOther = BitConverter.ToInt32( balanceData, i * 4 );
							break;

						case 262145:	// fax send
							result.BalItem_FaxSend = BitConverter.ToInt32( balanceData, i * 4 );
							break;

						case 1:	// print total
							if ( pattern == lv.balancePatterns.Total )
							{
								result.BalItem_TotalPrint = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						case 2:	// print full color
							if ( pattern == lv.balancePatterns.Total )
							{
								result.BalItem_TotalFullColorPrint = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						case 3:	// print mono color
							if ( pattern == lv.balancePatterns.Total )
							{
								result.BalItem_TotalMonoColorPrint = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						case 65537:	// printer total
							// 防衛処置
							if ( pattern == lv.balancePatterns.Spilit || pattern == lv.balancePatterns.Unknown )
							{
								result.BalItem_PrinterTotal = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						case 65538:	// printer full color
							if ( pattern == lv.balancePatterns.Spilit || pattern == lv.balancePatterns.Unknown )
							{
								result.BalItem_PrinterColor = BitConverter.ToInt32( balanceData, i * 4 );
							}
							break;

						default:
							break;
					}
					}
				}
				else
				{
					Log.Error("SNMPAccountController.GetAccountBalanceItem: IDdata or balanceData");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}
			}
			return result;
		}

		/// <summary>
		/// Reads WC2 items from the account's ACCOUNT_BALANCE_ITEM_ARRAY, with one retry after 10
		/// seconds, and picks words at the CSet reference slots already on value. Total fills
		/// BalItem_TotalPrint from the printer slot, Spilit fills BalItem_PrinterTotal and
		/// BalItem_CopyTotal, and scan-other and fax are read under any pattern. BalItemValue is
		/// replaced by a new object first, and a missing array throws exc_obtain_counter_base.
		/// </summary>
		public lv.AccountsValue getAccountBalanceItem_WC2( lv.AccountsValue value )
		{
			Log.Debug("getAccountBalanceItem_WC2() called... WC2");

            Log.DebugFormat("GetAccountBalanceItem() oid = {0}", ACCOUNT_BALANCE_ITEM_ARRAY);

			byte[] balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex );
			
			value.BalItemValue = new lv.AccountsBalanceItemValue( value.AccountIndex );
            if (balanceData == null)
			{
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex);
			}

			if ( balanceData != null )
			{
				Log.Debug("GetAccountBalanceItem() balanceData != null");
				int BalanceData_Num = balanceData.Length / 4;
                Log.DebugFormat("GetAccountBalanceItem() BalanceData_Num = {0}", BalanceData_Num);
				for ( int i = 0; i < BalanceData_Num; i++ )
				{
					Array.Reverse( balanceData, i * 4, 4);
				}	

				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();
				
				if (pattern == lv.balancePatterns.Total)
				{
					if(value.PrinterCSetRef != -1)
					{
						value.BalItemValue.BalItem_TotalPrint = BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4);
					}
				}
				else if (pattern == lv.balancePatterns.Spilit)
				{

					if(value.PrinterCSetRef != -1)
					{
						value.BalItemValue.BalItem_PrinterTotal = BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4);
					}
					if(value.CopierCSetRef != -1)
					{
						value.BalItemValue.BalItem_CopyTotal = BitConverter.ToInt32(balanceData, value.CopierCSetRef * 4);
					}
				}

				if(value.OtherScannerCSetRef != -1)
				{
					value.BalItemValue.BalItem_ScanOther = BitConverter.ToInt32(balanceData, value.OtherScannerCSetRef * 4);
				}
			
				if(value.FaxCSetRef != -1)
				{
					value.BalItemValue.BalItem_FaxSend = BitConverter.ToInt32(balanceData, value.FaxCSetRef * 4);
				}
			}
			else
			{
				Log.Error("SNMPAccountController.GetAccountBalanceItem: balanceData");
				throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
			}
			return value;
		}
	
		/// <summary>
		/// Sets the account balance item values.
		/// </summary>
		/// <param name="items">items</param>
		/// <param name="index">index</param>
		public bool SetAccountBalanceItem( lv.AccountsBalanceItemValue items, int index )
		{
			// WC3 item writer built like SetAccountBalanceLimit: one word per counter ID prefilled
			// with -1, each known ID receiving the caller's number, the words flipped, then one
			// array set. Non-WC3 models return false without traffic, and a refused set throws
			// exc_config_Usage.
			Log.Debug("SetAccountBalanceItem() called...");

			if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
			{
				Log.Debug("SetAccountBalanceItem() called... WC3");

				byte[] ID = GetCounterItemID(index);
				if ( ID != null )
				{


					int IDnum = ID.Length / 4;
                    Log.DebugFormat("SetAccountBalanceItem() called... num = {0}", IDnum);

					byte DataLength = (byte)(ID.Length);
                    Log.DebugFormat("SetAccountBalanceItem() called... length = {0}", DataLength);

					byte[] message = new byte[DataLength];

					for ( int i = 0; i < IDnum; i++ )
					{
						BitConverter.GetBytes( -1 ).CopyTo( message, i * 4 );
					}

					for ( int i = 0; i < IDnum; i++ )
					{
						UInt32 uint32 = (UInt32)0;
						uint32 = BitConverter.ToUInt32( ID, i * 4 );						
                        Log.DebugFormat("SetAccountBalanceItem() id = {0}, i={1}", uint32, i + 1);
						switch(uint32)
						{
							case 131073:	// copy total
								BitConverter.GetBytes( items.BalItem_CopyTotal ).CopyTo( message, i * 4 );
								break;
							case 131074:	// copy full color
								BitConverter.GetBytes( items.BalItem_CopyFullColor ).CopyTo( message, i * 4 );
								break;
							case 131075:	// copy mono color
								BitConverter.GetBytes( items.BalItem_CopyMonoColor ).CopyTo( message, i * 4 );
								break;
							case 196611:	// scan other
								// The scan-other word takes BalItem_ScanTotal when that is set and
								// falls back to BalItem_ScanOther: ScanTotal 200 with ScanOther 50
								// sends 200, while ScanTotal -1 with ScanOther 50 sends 50.
								if ( items.BalItem_ScanTotal != -1)
								{
									BitConverter.GetBytes( items.BalItem_ScanTotal ).CopyTo( message, i * 4 );
								}
								else
								{
									BitConverter.GetBytes( items.BalItem_ScanOther ).CopyTo( message, i * 4 );
								}
								break;
							case 262145:	// fax send
								BitConverter.GetBytes( items.BalItem_FaxSend ).CopyTo( message, i * 4 );
								break;
							case 1:	// print total
								BitConverter.GetBytes( items.BalItem_TotalPrint ).CopyTo( message, i * 4 );
								break;
							case 2:	// print full color
								BitConverter.GetBytes( items.BalItem_TotalFullColorPrint ).CopyTo( message, i * 4 );
								break;
							case 3:	// print mono color
								BitConverter.GetBytes( items.BalItem_TotalMonoColorPrint ).CopyTo( message, i * 4 );
								break;
							case 65537:	// printer total
								BitConverter.GetBytes( items.BalItem_PrinterTotal ).CopyTo( message, i * 4 );
								break;
							case 65538:	// printer full color
								BitConverter.GetBytes( items.BalItem_PrinterColor ).CopyTo( message, i * 4 );
								break;
							default:
								break;
						}
					}
					for ( int i = 0; i < IDnum; i++ )
					{
						Array.Reverse( message, i * 4, 4);
					}
					bool result = SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, message, index);
					if ( !result )
					{
						Log.Error("SNMPAccountController.SetAccountBalanceItem: SendSetMessage");
						throw new Exceptions.AccountOperatorException("exc_config_Usage");
					}
					return result;
				}
				else
				{
					Log.Error("SNMPAccountController.SetAccountBalanceItem: IDdata");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}
			}
			return false;
		}

		
		/// <summary>
		/// Sets Data written in WC2' MIB (new === old +　計数器参照順変更)
		/// </summary>
		/// <param name="value">value</param>
		/// <param name="bufAccountsValue">bufAccountsValue</param>
		/// <returns>value</returns>
		public lv.AccountsValue setAccountBalanceItem_WC2( lv.AccountsValue value, lv.AccountsValue bufAccountsValue )
		{
			// WC2 item writer. It reads the account's current item array only for its length and
			// copies all ten reference slots from bufAccountsValue onto value unconditionally. It
			// fills every word with -1, places the caller's items at the printer, copier,
			// other-scanner and fax slots according to the balance pattern, flips the words and
			// sends them with one retry. value is returned carrying the copied slots, which
			// setAccountBalanceLimit_WC2 then keeps.
			Log.Debug("SetAccountBalanceItem() called... WC2");

			byte[] message;														// 計数器上限

			byte[] balanceData = this.SendGetBytesMessage( ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex);
			if ( balanceData != null )
			{
				int BalanceData_Num = balanceData.Length / 4;
                Log.DebugFormat("SetAccountBalanceItem() called... num = {0}", BalanceData_Num);

				byte DataLength = (byte)(balanceData.Length);
                Log.DebugFormat("SetAccountBalanceItem() called... length = {0}", DataLength);

				message = new byte[DataLength];		    // 上限値：カウンタ種別設定 :超えるとRightsに
			
				value.PrinterCSetRef		 = bufAccountsValue.PrinterCSetRef;
				value.CopierCSetRef		 = bufAccountsValue.CopierCSetRef;
				value.FaxCSetRef			 = bufAccountsValue.FaxCSetRef;
				value.ScannerCSetRef		 = bufAccountsValue.ScannerCSetRef;
				value.CopyScannerCSetRef	 = bufAccountsValue.CopyScannerCSetRef;
				value.OtherScannerCSetRef = bufAccountsValue.OtherScannerCSetRef;
				value.DuplexPrintCSetRef	 = bufAccountsValue.DuplexPrintCSetRef;
				value.SimplexPrintCSetRef = bufAccountsValue.SimplexPrintCSetRef;
				value.FaxReceiveCSetRef	 = bufAccountsValue.FaxReceiveCSetRef;
				value.MediaKindCSetRef	 = bufAccountsValue.MediaKindCSetRef;
				for ( int i = 0; i < BalanceData_Num; i++ )
				{
					BitConverter.GetBytes( -1 ).CopyTo( message, i * 4 );		// カウンタに対する残高はすべて-1
				}

				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();

				if ( pattern == lv.balancePatterns.Total )
				{
					// Worked example: under Total with PrinterCSetRef 2 and BalItem_TotalPrint
					// 1000, bytes 8 to 11 carry 1000 and every other word is -1 before the flip.
					BitConverter.GetBytes( value.BalItemValue.BalItem_TotalPrint ).CopyTo( message, value.PrinterCSetRef * 4 );
				}
				else if ( pattern == lv.balancePatterns.Spilit )
				{
					BitConverter.GetBytes( value.BalItemValue.BalItem_CopyTotal ).CopyTo( message, value.CopierCSetRef * 4 );
					BitConverter.GetBytes( value.BalItemValue.BalItem_PrinterTotal ).CopyTo( message, value.PrinterCSetRef * 4 );
				}
				
				// SCAN対応
				BitConverter.GetBytes( value.BalItemValue.BalItem_ScanOther ).CopyTo( message, value.OtherScannerCSetRef * 4 );

				// FAX対応
				BitConverter.GetBytes( value.BalItemValue.BalItem_FaxSend ).CopyTo( message, value.FaxCSetRef * 4 );

				for ( int i = 0; i < BalanceData_Num; i++ )
				{
					Array.Reverse( message, i * 4, 4 );
				}

				// A refused send is retried once after 10 seconds with the identical message; a
				// second refusal throws exc_config_Usage.
				bool result = SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, message, value.AccountIndex);
				if ( !result )
				{
					System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
        		    if (!this.SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, message, value.AccountIndex))
           			{
           			   	Log.Error("SNMPAccountController.SetAccountBalanceItem: SendSetMessage");
           			   	throw new Exceptions.AccountOperatorException("exc_config_Usage");
           			}
				}
			}
			else
			{
				Log.Error("SNMPAccountController.SetAccountBalanceItem: SetAccountBalanceItem");
				throw new Exceptions.AccountOperatorException("exc_config_AccountInfo");
			}
			return value;
		}

		/// <summary>
		/// get account by ID
		/// </summary>
		/// <param name="AccountCode">account code</param>
		/// <returns>account value object</returns>
		public lv.AccountsValue GetAccount(string AccountCode)
		{
            // Builds a complete AccountsValue for one code. It resolves the slot by a slot scan,
            // reads captions when supported, reads counters, the fax send time and the
            // generation's balance items and limits, and finally passes everything through
            // counteradjust. GetCounters runs first because on WC2 and SF it fills the CSet
            // reference slots that the balance readers index by. Apart from the temporary group
            // security mode change, nothing on the device is modified.
            Log.DebugFormat("GetAccount() called... AccountCode = {0}", AccountCode);

			lv.AccountsValue account = new lv.AccountsValue(AccountCode);
			bool flag = false;
			try
			{
				if ( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}
				account.AccountIndex = SearchIndex(AccountCode);

				if ( accountModel.Caption )
				{
					account.AccountName    = GetCaption(account.AccountIndex);
					account.AccountSubName = GetSubCaption(account.AccountIndex);
				}
				
				byte[] IDdata = null;
			    if ( ((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3) )
			    {
				    IDdata = GetCounterItemID( 1 );						// at least one account should exist
			    }
				account = GetCounters(account, IDdata);

				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();

				System.Collections.Generic.List<string> mediaSizeList = devOp.GetMediaSizeIndex();
				int faxNum = devOp.GetFaxPortNum();
				bool scanInstalled = devOp.getScanInstalled();
				// The fax send time is read on every generation, before counteradjust may blank it
				// on a device without fax ports.
				account.FaxSendTime = this.SendGetIntMessage( FAX_SEND_TIME, account.AccountIndex );

				// AccountBalanceLimit should be set after AccountBalanceItem is set
			
				// adaptor depended functions
				if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
				{
					account.FaxPortRestriction = GetFaxPortRestriction( account.AccountIndex );
					account.BalItemValue  = GetAccountBalanceItem( account.AccountIndex, IDdata );
					account.BalLimitValue = GetAccountBalanceLimit( account.AccountIndex, IDdata );
				}
				else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.WC2)
				{
					// WC2 reads limits before items; both use the reference slots that GetCounters
					// left on account.
					account = this.getAccountBalanceLimit_WC2(account);
					account = this.getAccountBalanceItem_WC2(account);
				}
				else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.SF)
				{
					account = this.getAccountBalance_SF(account);
				}

				// counteradjust runs last, so its blanking overrides whatever the readers filled
				// in.
				account = this.counteradjust(account, pattern, faxNum, mediaSizeList, scanInstalled);
			}
			finally
			{
				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
			return account;
		}

		/// <summary>
		/// Retrieves the API counter.
		/// </summary>
		/// <param name="value">value</param>
		/// <param name="IDdata">IDdata</param>
		/// <returns>value</returns>
		public lv.AccountsValue GetCounters( lv.AccountsValue value, Byte[] IDdata )
		{
            // Fills the usage counters of one account. WC3 reads COUNTER_ITEM_ARRAY and matches
            // each word to the counter ID in the same word of IDdata, then derives the scan total,
            // the black-and-white fallbacks and the combined black-and-white total. WC2 and SF
            // delegate to getCounters_WC2 and getCounters_SF, which ignore IDdata. On WC3 a null
            // IDdata, or a counter array still missing after one retry, throws
            // exc_obtain_counter_base.
            Log.DebugFormat("GetCounters() called... AccountCode = {0}", value);
		
			if ( ((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3) )
			{
				Log.Debug("GetCounters() device = WC3");
			    // Without an ID table the WC3 counters cannot be placed, so a null IDdata fails at
			    // once.
			    if (IDdata != null)
				{
					UInt32 uint32;

					Byte[] countData = this.SendGetBytesMessage( COUNTER_ITEM_ARRAY, value.AccountIndex );
				

					// 在庫管理の受信データ分割対応
					if ( countData == null)
					{
						// endless loop may be bad
						System.Threading.Thread.Sleep( AccountCodesOp.waitForAWhileConst );
						countData = this.SendGetBytesMessage( COUNTER_ITEM_ARRAY, value.AccountIndex );
					}


				
					if ( IDdata != null && countData != null )
					{
						int IDnum = IDdata.Length / 4;
						for ( int i = 0; i < IDnum; i++ )
						{
							// Only as many words as the ID table has are flipped and read.
							Array.Reverse( countData, i * 4, 4 );
						}

						for ( int i = 0; i < IDnum; i++ )
						{
							uint32 = (UInt32)0;
							uint32 = BitConverter.ToUInt32( IDdata, i * 4 );
							// Example: if IDdata word 0 is 65537 and counter word 0 is 1200,
							// Count_PrinterTotal becomes 1200; IDs without a case are ignored.
							switch(uint32)
							{
								case 1:	// print total
									value.Count_TotalPrint = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 2:	// print full color
									value.Count_TotalFullColorPrint = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 3:	// print mono color
									value.Count_TotalMonoColorPrint = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 131073:	// copy total
									value.Count_CopyTotal = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 131074:	// copy full color
									value.Count_CopyFullColor = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 131075:	// copy mono color
									value.Count_CopyMonoColor = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 131076:	// copy black and white
									value.Count_CopyBlackWhite = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 65537:	// printer total
									value.Count_PrinterTotal = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 65538:	// printer full color
									value.Count_PrinterFullColor = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 65539:	// printer black and white
									value.Count_PrinterBlackWhite = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 196609:	// scan copy
									value.Count_ScanCopy = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 196610:	// scan fax
									value.Count_ScanFax = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 196611:	// scan other
									value.Count_ScanOther = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 262145:	// fax send
									value.Count_FaxSend = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 262146:	// fax receive print
									value.Count_FaxReceivePrint = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 655361:	// duplex
									value.Count_Duplex = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 655362:	// simplex
									value.Count_Simplex = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 720897:	// n-up none
									value.Count_NupNone = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 720898:	// 2 in 1
									value.Count_NupTwoInOne = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 720899:	// 4 in 1
									value.Count_NupFourInOne = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786433:	// media 1
									value.Count_Media1 = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786434:	// media 2
									value.Count_Media2 = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786435:	// media 3
									value.Count_Media3 = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786436:	// media 4
									value.Count_Media4 = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786437:	// media 5
									value.Count_Media5 = BitConverter.ToInt32( countData, i * 4 );
									break;

								case 786438:	// media other
									value.Count_MediaOther = BitConverter.ToInt32( countData, i * 4 );
									break;

								default:
									break;
							}
						}
					}
					else
					{
						Log.Error("SNMPAccountController.GetCounters: IDdata or countData");
						throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
					}

					// The scan total is built only while Count_ScanTotal is still -1, and parts at
					// -1 are left out: ScanCopy 10, ScanFax -1 and ScanOther 5 give 15, and if all
					// three parts are -1 it stays -1.
					if ( value.Count_ScanTotal == -1 )
					{
						if ( value.Count_ScanCopy != -1  || value.Count_ScanFax != -1 || value.Count_ScanOther != -1 )
						{
							value.Count_ScanTotal = 0;
						}
					    if (value.Count_ScanCopy != -1)
				        {
					        value.Count_ScanTotal += value.Count_ScanCopy;
				        }
				    
				        if (value.Count_ScanFax != -1)
				        {
					        value.Count_ScanTotal += value.Count_ScanFax;
				        }
				    
				        if (value.Count_ScanOther != -1)
				        {
					        value.Count_ScanTotal += value.Count_ScanOther;
				        }
					}

					// Devices without a separate black-and-white counter fall back to the total.
					// Count_TotalBlackWhite then sums whichever of printer and copy
					// black-and-white are known, e.g. 300 and -1 give 300.
					if (value.Count_CopyBlackWhite == -1)
					{
						value.Count_CopyBlackWhite = value.Count_CopyTotal;
					}
					if (value.Count_PrinterBlackWhite == -1)
					{
						value.Count_PrinterBlackWhite = value.Count_PrinterTotal;
					}
			
					if(value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
					{
						value.Count_TotalBlackWhite = 0;
						if (value.Count_PrinterBlackWhite != -1)
						{
							value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
						}
						if (value.Count_CopyBlackWhite != -1)
						{
							value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
						}
					}
				}
				else
				{
					Log.Error("SNMPAccountController.GetCounters: IDdata");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}
			}
			else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.WC2)
			{
				Log.Debug("GetCounters() device = WC2");
				// get CSet Ref 
				value = getCounters_WC2(value);				
			}
			else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.SF)
			{
				Log.Debug("GetCounters() device = SF");
				// get CSet Ref 
				value = getCounters_SF(value);
			}
			return value;
		}

		/// <summary>
		/// Reads WC2 usage counters from COUNTER_ITEM_ARRAY at the account's slot, after getCsetRef
		/// has fetched the reference slots, and picks single words at those slots. There is one
		/// retry after 10 seconds, and exc_obtain_counter_base is thrown if the array stays
		/// missing.
		/// </summary>
		private lv.AccountsValue getCounters_WC2( lv.AccountsValue value )
		{
			// get CSet Ref 
			value = this.getCsetRef(value);

            byte[] countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);

            if (countData == null)
            {
                Log.Debug("GetCounters() getCounters_WC2 Re-try");
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);
            }

            // Num is 0 when the array is missing, and that case throws below.
            int Num = (countData != null) ? countData.Length / 4 : 0;
			if (countData != null)
			{
				for (int i = 0; i < Num; i++)
				{
					Array.Reverse(countData, i * 4, 4);			// 機種依存カウンタ取得用
				}

				if(value.PrinterCSetRef != -1)
				{
					// WC2 gives one printer word and one copier word; each is stored both as the
					// black-and-white count and as the total.
					value.Count_PrinterBlackWhite = BitConverter.ToInt32(countData, value.PrinterCSetRef * 4);
					value.Count_PrinterTotal = value.Count_PrinterBlackWhite;
				}
				if(value.CopierCSetRef  != -1)
				{
					value.Count_CopyBlackWhite  = BitConverter.ToInt32(countData, value.CopierCSetRef  * 4);
					value.Count_CopyTotal   = value.Count_CopyBlackWhite;
				}
				if(value.CopyScannerCSetRef != -1)
				{
					value.Count_ScanCopy = BitConverter.ToInt32(countData, value.CopyScannerCSetRef * 4);
				}
				if(value.OtherScannerCSetRef != -1)
				{
					value.Count_ScanOther = BitConverter.ToInt32(countData, value.OtherScannerCSetRef * 4);
					// The scan total is copy scan plus other scan, e.g. 40 + 15 = 55, and is
					// computed only when the other-scanner slot exists.
					value.Count_ScanTotal = value.Count_ScanCopy + value.Count_ScanOther;
				}
				if(value.FaxCSetRef != -1)
				{
					value.Count_FaxSend = BitConverter.ToInt32(countData, value.FaxCSetRef * 4);
				}
				if(value.FaxReceiveCSetRef != -1)
				{
					value.Count_FaxReceivePrint = BitConverter.ToInt32(countData, value.FaxReceiveCSetRef * 4);
				}
				if(value.MediaKindCSetRef != -1)
				{
					// Six consecutive words from the media slot: with MediaKindCSetRef 10 they are
					// read at byte offsets 40, 44, 48, 52, 56 and 60, for media 1 to 5 and media
					// other.
					value.Count_Media1 = BitConverter.ToInt32(countData, value.MediaKindCSetRef * 4);
					value.Count_Media2 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 1) * 4);
					value.Count_Media3 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 2) * 4);
					value.Count_Media4 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 3) * 4);
					value.Count_Media5 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 4) * 4);
					value.Count_MediaOther = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 5) * 4);

				}
				if(value.DuplexPrintCSetRef != -1)
				{
					value.Count_Duplex = BitConverter.ToInt32(countData, value.DuplexPrintCSetRef * 4);
				}
				if(value.SimplexPrintCSetRef != -1)
				{
					value.Count_Simplex = BitConverter.ToInt32(countData, value.SimplexPrintCSetRef * 4);
				}
		
				// The combined print total is derived only while it is still -1, summing whichever
				// of printer and copy totals are known, e.g. 100 and 250 give 350.
				if ( value.Count_TotalPrint == -1 )
				{
					if ( value.Count_PrinterTotal != -1 || value.Count_CopyTotal != -1)
					{
						value.Count_TotalPrint = 0;
						if (value.Count_PrinterTotal != -1)
						{
							value.Count_TotalPrint += value.Count_PrinterTotal;
						}
						if (value.Count_CopyTotal != -1)
						{
							value.Count_TotalPrint += value.Count_CopyTotal;
						}
					}
				}
		
				if (value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
				{
					value.Count_TotalBlackWhite = 0;
					if (value.Count_PrinterBlackWhite != -1)
					{
						value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
					}
					if (value.Count_CopyBlackWhite != -1)
					{
						value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
					}
				}
			}
			else
			{
				Log.Error("SNMPAccountController.GetCounters: IDdata");
				throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
			}
			
			return value;
		}
		/// <summary>
		/// Reads SF counters one OID at a time from COUNTER_ITEM at reference slot and sub-index,
		/// after getCsetRef. The printer and copier walks go upward from sub-index 1 until a get
		/// returns -1; scanner, fax send and fax receive read sub-index 1 only; media reads exactly
		/// six sub-indices. Combined totals are then derived from the parts.
		/// </summary>
		private lv.AccountsValue getCounters_SF( lv.AccountsValue value )
		{
			// get CSet Ref 
			value = this.getCsetRef(value);

			int counter = 0;
			string oid = null;
			int countDataItem = -1;

			// プリンタ関連
			if ( value.PrinterCSetRef != -1 )
			{	
				while (true)
				{
					counter++;
					oid = l[COUNTER_ITEM] + "." + value.PrinterCSetRef + "." + counter;
					countDataItem = this.SendGetIntMessage(oid, false);

					if ( countDataItem != -1 )
					{
						switch(counter)
						{
							case 1:
								value.Count_PrinterTotal = countDataItem;
								value.Count_PrinterBlackWhite = countDataItem;
								break;
							case 2:
								value.Count_PrinterFullColor = countDataItem;
								// Black-and-white is total minus full colour, e.g. 100 total and
								// 30 colour give 70; if sub-index 2 is absent it stays equal to
								// the total.
								value.Count_PrinterBlackWhite = value.Count_PrinterTotal - value.Count_PrinterFullColor;
								break;
							default:
								break;
						}
					}
					else
					{
						break;
					}
				}
			}
			
			// コピー関連
			if ( value.CopierCSetRef != -1 )
			{
				counter = 0;
				oid = null;
				countDataItem = -1;

				while (true)
				{
					counter++;
					oid = l[COUNTER_ITEM] + "." + value.CopierCSetRef + "." + counter;
					countDataItem = this.SendGetIntMessage(oid, false);

					if ( countDataItem != -1 )
					{
						switch(counter)
						{
							case 1:
								value.Count_CopyTotal = countDataItem;
								value.Count_CopyBlackWhite = countDataItem;
								break;
							case 2:
								value.Count_CopyMonoColor = countDataItem;
								// The copier's mono count is also copied into
								// Count_TotalMonoColorPrint.
								value.Count_TotalMonoColorPrint = countDataItem;
								break;
							case 3:
								value.Count_CopyFullColor = countDataItem;
								// Copy black-and-white is total minus mono minus full colour, e.g.
								// 200 - 50 - 30 = 120.
								value.Count_CopyBlackWhite = value.Count_CopyTotal - value.Count_CopyMonoColor - value.Count_CopyFullColor;
								break;
							default:
								break;
						}
					}
					else
					{
						break;
					}
				}
			}
			
			// スキャナ関連
			if ( value.ScannerCSetRef != -1 )
			{
				oid = l[COUNTER_ITEM] + "." + value.ScannerCSetRef + ".1";
				value.Count_ScanTotal = this.SendGetIntMessage(oid, false);
				// SF gives only a scan total, so the other-scan count is set to -1 explicitly.
				value.Count_ScanOther = -1;
			}

			// FAX関連
			if ( value.FaxCSetRef != -1 )
			{
				oid = l[COUNTER_ITEM] + "." + value.FaxCSetRef + ".1";
				value.Count_FaxSend = this.SendGetIntMessage(oid, false);
			}
			if ( value.FaxReceiveCSetRef != -1 )
			{
				oid = l[COUNTER_ITEM] + "." + value.FaxReceiveCSetRef + ".1";
				value.Count_FaxReceivePrint = this.SendGetIntMessage(oid, false);
			}

			// 用紙サイズ関連
			if ( value.MediaKindCSetRef != -1 )
			{
				oid = l[COUNTER_ITEM] + "." + value.MediaKindCSetRef;
				for ( int i = 1 ; i <= 6; i++ )
				{
					oid = l[COUNTER_ITEM] + "." + value.MediaKindCSetRef;
					oid = oid + "." + i;
					// Each of the six media gets is stored as returned, -1 included; unlike the
					// printer and copier walks, there is no early stop.
					countDataItem = this.SendGetIntMessage(oid, false);

					switch(i)
					{
						case 1:
							value.Count_Media1 = countDataItem;
							break;
						case 2:
							value.Count_Media2 = countDataItem;
							break;
						case 3:
							value.Count_Media3 = countDataItem;
							break;
						case 4:
							value.Count_Media4 = countDataItem;
							break;
						case 5:
							value.Count_Media5 = countDataItem;
							break;
						case 6:
							value.Count_MediaOther = countDataItem;
							break;
					}


				}
			}
		
			
			// Derived totals follow: full colour sums copy and printer colour when either is
			// known, e.g. 30 and 20 give 50, and TotalPrint sums the printer and copy totals the
			// same way.
			if (value.Count_TotalFullColorPrint == -1)
			{
				if (value.Count_CopyFullColor != -1 || value.Count_PrinterFullColor != -1)
				{
					value.Count_TotalFullColorPrint = 0;
					if (value.Count_CopyFullColor != -1)
					{
						value.Count_TotalFullColorPrint += value.Count_CopyFullColor;
					}
					if (value.Count_PrinterFullColor != -1)
					{
						value.Count_TotalFullColorPrint += value.Count_PrinterFullColor;
					}
				}
			}
			if (value.Count_TotalPrint == -1)
			{
				if (value.Count_PrinterTotal != -1 || value.Count_CopyTotal != -1)
				{
					value.Count_TotalPrint = 0;
					if (value.Count_PrinterTotal != -1)
					{
						value.Count_TotalPrint += value.Count_PrinterTotal;
					}
					if (value.Count_CopyTotal != -1)
					{
						value.Count_TotalPrint += value.Count_CopyTotal;
					}
				}
			}
			if (value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
			{
				value.Count_TotalBlackWhite = 0;
				if (value.Count_PrinterBlackWhite != -1)
				{
					value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
				}
				if (value.Count_CopyBlackWhite != -1)
				{
					value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
				}
			}
		
			return value;
		}

		/// <summary>
		/// Fills the CSet reference slots of value, the word positions or OID parts that locate
		/// each counter kind for this account, and returns value. Each read of -1 gets one retry
		/// after 10 seconds, except the SF scanner slot, which fails at once. Any exception raised
		/// inside, including the ones thrown here, is logged and replaced by
		/// AccountOperatorException with exc_obtain_counter_base.
		/// </summary>
		private lv.AccountsValue getCsetRef( lv.AccountsValue value )
		{
			try
			{
				// WC2の際に権限のID Indexを利用しているが意味的、仕様書上、不正なので、非権限のアカウント参照に変更
				if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC2) && value.AccountIndex == -1 )
				{
					// On WC2 an unresolved index of -1 is replaced by 1, so the slots are read
					// from the first account, and the returned value keeps index 1.
					value.AccountIndex = 1;
				}

				// The printer slot is read on every model; non-MFP models stop after it, leaving
				// the other slots as the caller had them.
				value.PrinterCSetRef = this.SendGetIntMessage( PRINTRT_REF, value.AccountIndex );
				if ( value.PrinterCSetRef == -1 )
				{
					Log.Error( "SNMPAccountController.getCsetRef: PrinterCSetRef Re-Try" );
                    System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

					value.PrinterCSetRef = this.SendGetIntMessage( PRINTRT_REF, value.AccountIndex );

                    if (value.PrinterCSetRef == -1)
					{
						Log.Error( "SNMPAccountController.getCsetRef: PrinterCSetRef" );
						throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
					}
				}

                // 複合機以外には問い合わせない
                if (accountModel.IsMFP)
				{
					// Copier and fax slots are read only on MFP models; a -1 after the retry
					// throws, so an MFP whose copier slot cannot be read fails the whole lookup.
					value.CopierCSetRef = this.SendGetIntMessage( COPIER_REF, value.AccountIndex );
					if ( value.CopierCSetRef == -1)
					{
						Log.Error( "SNMPAccountController.getCsetRef: CopierCSetRef Re-Try" );
                        System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

						value.CopierCSetRef = this.SendGetIntMessage( COPIER_REF, value.AccountIndex );

                        if (value.CopierCSetRef == -1)
						{
							Log.Error( "SNMPAccountController.getCsetRef: CopierCSetRef" );
							throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
						}
					}

					value.FaxCSetRef = this.SendGetIntMessage( FAX_REF, value.AccountIndex );
					if ( value.FaxCSetRef == -1)
					{
						Log.Error( "SNMPAccountController.getCsetRef: FaxCSetRef Re-Try");
                        System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

						value.FaxCSetRef = this.SendGetIntMessage( FAX_REF, value.AccountIndex );

                        if (value.FaxCSetRef == -1)
						{
							Log.Error( "SNMPAccountController.getCsetRef: FaxCSetRef" );
							throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
						}
					}

					// WC2またはSFの一部(新しい機種）までスキャナ取得に２つの参照をもたなければならない
					if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.SF))
					{
						// SF uses a single scanner slot; WC1 and WC2 use separate copy-scan and
						// other-scan slots plus duplex and simplex slots; other generations read
						// none of these.
						value.ScannerCSetRef = this.SendGetIntMessage(SCANNER_REF, value.AccountIndex);
						if ( value.ScannerCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: ScannerCSetRef" );
							throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
						}
					}
					else if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC1) || ((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC2))
					{

						value.CopyScannerCSetRef = this.SendGetIntMessage(COPY_SCANNER_REF, value.AccountIndex);
						if ( value.CopyScannerCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: CopyScannerCSetRef Re-Try" );
                            System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

							value.CopyScannerCSetRef = this.SendGetIntMessage( COPY_SCANNER_REF, value.AccountIndex );

                            if (value.CopyScannerCSetRef == -1)
							{
								Log.Error( "SNMPAccountController.getCsetRef: CopyScannerCSetRef" );
								throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
							}
						}
	
						value.OtherScannerCSetRef = this.SendGetIntMessage( OTHER_SCANNER_REF, value.AccountIndex );
						if ( value.OtherScannerCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: OtherScannerCSetRef Re-Try" );
                            System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

							value.OtherScannerCSetRef = this.SendGetIntMessage( OTHER_SCANNER_REF, value.AccountIndex );
                            
                            if (value.OtherScannerCSetRef == -1)
							{
								Log.Error( "SNMPAccountController.getCsetRef: OtherScannerCSetRef" );
								throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
							}
						}

						value.DuplexPrintCSetRef = this.SendGetIntMessage( DUPLEX_PRINT_REF, value.AccountIndex );
						if ( value.DuplexPrintCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: DuplexPrintCSetRef Re-Try" );
                            System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

						    value.DuplexPrintCSetRef = this.SendGetIntMessage( DUPLEX_PRINT_REF, value.AccountIndex );

                            if (value.DuplexPrintCSetRef == -1)
							{
								Log.Error( "SNMPAccountController.getCsetRef: DuplexPrintCSetRef" );
								throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
							}
						}

						value.SimplexPrintCSetRef = this.SendGetIntMessage( SIMPLEX_PRINT_REF, value.AccountIndex );
						if ( value.SimplexPrintCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: SimplexPrintCSetRef Re-Try" );
                            System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

						    value.SimplexPrintCSetRef = this.SendGetIntMessage( SIMPLEX_PRINT_REF, value.AccountIndex );

                            if (value.SimplexPrintCSetRef == -1)
							{
								Log.Error( "SNMPAccountController.getCsetRef: SimplexPrintCSetRef" );
								throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
							}
						}
					}

					value.FaxReceiveCSetRef = this.SendGetIntMessage( FAX_RECEIVE_REF, value.AccountIndex );
					if ( value.FaxReceiveCSetRef == -1 )
					{
						Log.Error( "SNMPAccountController.getCsetRef: FaxReceiveCSetRef Re-Try" );
                        System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

						value.FaxReceiveCSetRef = this.SendGetIntMessage( FAX_RECEIVE_REF, value.AccountIndex );

                        if (value.FaxReceiveCSetRef == -1)
						{
							Log.Error( "SNMPAccountController.getCsetRef: FaxReceiveCSetRef" );
							throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
						}
					}

					// The media slot is read only when the model lists media sizes; otherwise
					// MediaKindCSetRef is left as it was, and a -1 there makes both counter
					// readers skip the media counters.
					if ( accountModel.Media_Size != null && accountModel.Media_Size.Count != 0 )
					{
						value.MediaKindCSetRef = this.SendGetIntMessage( MEDIA_KIND_REF, value.AccountIndex );

						if ( value.MediaKindCSetRef == -1 )
						{
							Log.Error( "SNMPAccountController.getCsetRef: MediaKindCSetRef Re-Try" );
                            System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

							value.MediaKindCSetRef = this.SendGetIntMessage( MEDIA_KIND_REF, value.AccountIndex );

                            if (value.MediaKindCSetRef == -1)
							{
								Log.Error( "SNMPAccountController.getCsetRef: FaxReceiveCSetRef" );
								throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Log.Error("SNMPAccountController.getCsetRef.Exceprion.Message: " + e.Message);
				Log.Error("SNMPAccountController.getCsetRef.Exceprion.StackTrace: " + e.StackTrace);
				throw new Exceptions.AccountOperatorException( "exc_obtain_counter_base" );
			}
			return value;
		}

		/// <summary>
		/// method get account list
		/// </summary>
		/// <returns>list of account</returns>
		public lv.AccountsListValue GetAccountList()
		{
            // Reads every account slot into an AccountsListValue, using the same per-account steps
            // as GetAccount plus a result event per account. Device-wide data is fetched once
            // before the loop: the balance pattern, media sizes, fax ports, scanner presence and,
            // on WC3, the counter-ID table of slot 1. A cancel for this DeviceID returns the
            // accounts gathered so far instead of throwing.
            Log.Debug("GetAccountList() called...");

			bool flag = false;
			lv.AccountsListValue listvalue = new lv.AccountsListValue();

            // ============= ここから Cancelイベント用追加 =============
            bool isCancled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            GlobalEventHandler cancleHand = new GlobalEventHandler(
                delegate(object sender, GlobalEventArgs gea)
                {
                    object deviceID = gea["device_id"];
                    if (deviceID.Equals(this.DeviceID))
                        isCancled = true;
                }
            );
            // ============= ここまで 追加 =============

			try
			{
				// Unlike the other bulk methods, the cancel handler is registered inside the try,
				// after the security mode change, and the finally still removes it.
				if( this.SendGetIntMessage( GROUP_SECURITY_MODE_I ) == 1 )
				{
					UnlockSecurity();
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 0 );
					flag = true;
					UnlockSecurity();
				}

                // ============= ここから Cancelイベント用追加 =============
                eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);

                // A cancel that arrives while the count is being read makes the method return the
                // still-empty list.
                int num = this.GetAccountCount();

                // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                if (isCancled)
                    return listvalue;

                if (num == -1)
				{
					Log.Error("SNMPAccountController.GetAccountList: num");
					throw new Exceptions.AccountOperatorException("exc_obtain_account_num");
				}

				#region 共通アカウント情報取得
				// balance pattern
				lv.balancePatterns pattern = lv.balancePatterns.Unknown;
				pattern = devOp.GetBalancePattern();

				// array of available media size
				List<string> mediaSizeList = devOp.GetMediaSizeIndex();

				// number of fax
				int faxNum = devOp.GetFaxPortNum();

				// ScanCounter
				bool scanInstalled = devOp.getScanInstalled();
                        
                // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                if (isCancled)
                    return listvalue;

				// LoopCounter(残高考慮なし)
				byte[] IDdata = null;
				if(((object)accountModel.DeviceGeneration).Equals(lm.AccountModel.DeviceGenerations.WC3))
				{
					// The slot-1 ID table is fetched once and reused for every account's counters,
					// items and limits.
					IDdata = GetCounterItemID(1);
				}
				#endregion 
	
				// setup account values for each account
				for (int sec = 1; sec <= num + 1; sec++)
				{
                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return listvalue;

                    // Slots 1 to num + 1 are visited, as in GetAccountCodeList. The slot number
                    // itself becomes the index, so no SearchIndex scan is needed.
                    lv.AccountsValue value = new lv.AccountsValue(GetSectionCode(sec));

                    Log.DebugFormat("GetAccountList() account = {0}", value.AccountID);
					value.AccountIndex = sec;
                    Log.DebugFormat("GetAccountList() accountIndex = {0}", value.AccountIndex);
					
                    // キャンセル後だったら有無を言わさず　バイ　バイ　さよなら　See You
                    if (isCancled)
                        return listvalue;

					// AccountName should be Code (according to spec)
					if ( accountModel.Caption )
					{
						value.AccountName    = GetCaption(value.AccountIndex);
						value.AccountSubName = GetSubCaption(value.AccountIndex);
					}
				
					// get data
					GetCounters(value, IDdata);

					// 機種依存のカウンタを取得
					value.FaxSendTime = this.SendGetIntMessage( FAX_SEND_TIME, value.AccountIndex );

					// 残高制御を使っている場合は使っていない場合よりも多めの通信が必要
				
					// adaptor depended functions
					if( accountModel.DeviceGeneration.Equals(lm.AccountModel.DeviceGenerations.WC3))
					{
						value.FaxPortRestriction = GetFaxPortRestriction( value.AccountIndex );
						value.BalItemValue  = GetAccountBalanceItem( value.AccountIndex, IDdata );
						value.BalLimitValue = GetAccountBalanceLimit( value.AccountIndex, IDdata );
					}
					else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.WC2)
					{
						value = this.getAccountBalanceLimit_WC2(value);
						value = this.getAccountBalanceItem_WC2(value);
					}
					else if(accountModel.DeviceGeneration == lm.AccountModel.DeviceGenerations.SF)
					{
						value = this.getAccountBalance_SF(value);
					}

					// counteradjust to make valid value
					value = this.counteradjust( value, pattern, faxNum, mediaSizeList, scanInstalled);

					// add to list
					listvalue.AddAccount(value);

                    // ============= ここから Cancelイベント用追加 =============

                    lv.AccountsControllerResult rslt = new lv.AccountsControllerResult();
                    rslt.DeviceID = this.DeviceID;
                    rslt.Result = true;
                    rslt.Account = value;
                    rslt.Count = 1;

                    // キャンセル後は結果を通知しない
                    if (!isCancled)
                    {
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        gea.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", rslt);

                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea);
                    }

                    // ============= ここまで 追加 =============
				}
            }
			finally
			{
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", cancleHand);

				if ( flag )
				{
					this.SendSetMessage( GROUP_SECURITY_MODE_I, 1 );
				}
			}
            Log.Debug("GetAccountList() finish");
			return listvalue;
		}

		/// <summary>
		/// method unclock secrurity
		/// </summary>
		public bool UnlockSecurity()
		{
            // Sends the unlock credential to SECURITY_LOCK_I under a 60000 ms timeout: the ASCII
            // administration code on SF, or the GenerateSecurityMessage login and password block
            // elsewhere. restoreTimeoutSettings is then called, except that WC2 is afterwards
            // given a 120000 ms timeout. Returns whether the device accepted the unlock.
            Log.Debug("UnlockSecurity() called...");

            setTimeoutSettings(60000, 1);                                   // NICに負荷がかかるのがいやなので少々時間がかかっても良し
			bool result;
			if( ((object)accountModel.DeviceGeneration).Equals (lm.AccountModel.DeviceGenerations.SF) )
			{
				result = this.SendSetMessage( SECURITY_LOCK_I, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));    
			}
			else
			{
				byte[] message = GenerateSecurityMessage(
					accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting,
					accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting, 
					accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication );
				result = this.SendSetMessage( SECURITY_LOCK_I, message );
			}
			restoreTimeoutSettings();						// might be bad style

			// WC2に与える負荷を極力減らすための処置
			if( ((object)accountModel.DeviceGeneration).Equals (lm.AccountModel.DeviceGenerations.WC2))
			{
				// This WC2 timeout outlives the method; later requests on WC2 run with it until
				// restoreTimeoutSettings is called again.
				setTimeoutSettings( 120000, 1 );
			}
			return result;
		}

		/// <summary>
		/// method lock secrurity
		/// </summary>
		public bool LockSecurity()
		{
            // Writes the fixed lock mask to SECURITY_LOCK_I after calling restoreTimeoutSettings,
            // which covers any WC2 timeout left by UnlockSecurity.
            Log.Debug("LockSecurity() called...");
			// The mask is a fixed literal, independent of credentials, so locking needs no login
			// data.
			byte[] lockVal = {0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46,0x46};	// lock mask
			restoreTimeoutSettings();						// restore from UnlockSecurity
			return this.SendSetMessage( SECURITY_LOCK_I, lockVal );

		}

		/// <summary>
		/// Determine whether the account is locked or not
		/// </summary>
		/// <returns> true: locked false: not locked</returns>
		public bool IsSecurityUnlocked()
		{
            // Reads SECURITY_LOCK_I as text and returns true only for an exact, case-sensitive
            // match with UnlockMask.
            Log.Debug("IsSecurityUnlocked() called...");
			bool result = false;
			string value = this.SendGetMessage( SECURITY_LOCK_I );
			if ( value.Equals( UnlockMask ) )
			{
				result =  true;
			}
			return result;
		}

		/// <summary>
		/// adjust counter vase
		/// </summary>
		/// <param name="value"></param>
		/// <param name="pattern"></param>
		/// <param name="faxNum"></param>
		/// <param name="mediaSizeList"></param>
		/// <param name="scanInstalled"></param>
		/// <returns></returns>
		public lv.AccountsValue counteradjust( lv.AccountsValue value, lv.balancePatterns pattern, int faxNum, List<string> mediaSizeList, bool scanInstalled )
		{
			// Balance Pattern
			if (pattern == lv.balancePatterns.Spilit)
			{
				// counteradjust blanks values that the device setup cannot use, -1 for numbers and
				// Unknown for limits, and expects BalItemValue and BalLimitValue to be set
				// whenever a rule touches them. Under Spilit the combined Total* counters, items
				// and limits are blanked.
				value.Count_TotalBlackWhite						= -1;
				value.Count_TotalFullColorPrint					= -1;
				value.Count_TotalMonoColorPrint					= -1;
				value.Count_TotalPrint							= -1;

				value.BalItemValue.BalItem_TotalFullColorPrint	= -1;
				value.BalItemValue.BalItem_TotalMonoColorPrint	= -1;
				value.BalItemValue.BalItem_TotalPrint			= -1;

				value.BalLimitValue.BalLim_TotalFullColorPrint	= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_TotalMonoColorPrint	= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_TotalPrint			= lv.balanceLimits.Unknown;
			}
			else if (pattern == lv.balancePatterns.Total)
			{
				// Under Total the separate copy and printer counters, items and limits are
				// blanked, leaving the combined values; an Unknown pattern keeps both groups.
				value.Count_CopyTotal							= -1;
				value.Count_CopyBlackWhite						= -1;
				value.Count_CopyFullColor						= -1;
				value.Count_CopyMonoColor						= -1;

				value.Count_PrinterBlackWhite					= -1;
				value.Count_PrinterFullColor					= -1;
				value.Count_PrinterTotal						= -1;

				value.BalItemValue.BalItem_CopyFullColor		= -1;
				value.BalItemValue.BalItem_CopyMonoColor		= -1;
				value.BalItemValue.BalItem_CopyTotal			= -1;

				value.BalItemValue.BalItem_PrinterColor			= -1;
				value.BalItemValue.BalItem_PrinterTotal			= -1;

				value.BalLimitValue.BalLim_CopyFullColor		= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_CopyMonoColor		= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_CopyTotal			= lv.balanceLimits.Unknown;

				value.BalLimitValue.BalLim_PrinterFullColor		= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_PrinterTotal			= lv.balanceLimits.Unknown;

			}

			// Scan Installations
			if ( !scanInstalled )
			{
				// Without a scanner, the fax-scan, other-scan and scan-total values are blanked,
				// but Count_ScanCopy is kept.
				value.Count_ScanFax								= -1;
				value.Count_ScanOther							= -1;
				value.Count_ScanTotal							= -1;

				value.BalItemValue.BalItem_ScanOther			= -1;
				value.BalItemValue.BalItem_ScanTotal			= -1;

				value.BalLimitValue.BalLim_ScanOther			= lv.balanceLimits.Unknown;
				value.BalLimitValue.BalLim_ScanTotal			= lv.balanceLimits.Unknown;
			}

			// Fax Installation
			if ( faxNum <=  0 )
			{
				// A faxNum of 0 or less blanks the fax counters, the send time, the fax item and
				// the fax limit. Any count below 2, a single-port device included, also marks the
				// port restriction Unknouwn below.
				value.Count_FaxReceivePrint						= -1;
				value.Count_FaxSend								= -1;
				value.FaxSendTime								= -1;

				value.BalItemValue.BalItem_FaxSend				= -1;
				value.BalLimitValue.BalLim_FaxSend				= lv.balanceLimits.Unknown;
			}

			// Restriction on number of lines
			if ( faxNum < 2 )
			{
				value.FaxPortRestriction						= lv.faxPortRestrictions.Unknouwn; // not support multiline
			}

			// TWOINONE Support
			if ( mediaSizeList != null )
			{
				// List position i maps to media counter i + 1 for the first five positions, and a
				// "NONE" entry blanks that counter, e.g. ["X", "NONE"] blanks Count_Media2;
				// positions after the fifth are ignored.
				for ( int i = 0; i < mediaSizeList.Count; i++)
				{
					if ( mediaSizeList[i] == "NONE" )
					{
						switch( i )
						{
							case 0:
								value.Count_Media1			= -1;
								break;
							case 1:
								value.Count_Media2			= -1;
								break;
							case 2:
								value.Count_Media3			= -1;
								break;
							case 3:
								value.Count_Media4			= -1;
								break;
							case 4:
								value.Count_Media5			= -1;
								break;
						}
					}
				}
				// When all five media counters are blank, media other is blanked too, whether the
				// blanks came from this list or from the device.
				if ( value.Count_Media1 == -1 && value.Count_Media2 == -1 && value.Count_Media3 == -1 && value.Count_Media4 == -1 && value.Count_Media5 == -1 )
					value.Count_MediaOther						= -1;
			}

			return value;
		}

		/// <summary>
		/// method generates security message
		/// </summary>
		/// <param name="loginString">login string</param>
		/// <param name="passwordString">password string</param>
		/// <param name="isLocalAuth">LocalAuthentication?</param>
		/// <returns>Authentication Message</returns>
		public static byte[] GenerateSecurityMessage(
			String loginString, String passwordString, bool isLocalAuth)
		{
            // Packs login and password as UTF-8 into a length-prefixed block: one length byte, the
            // login bytes, one length byte, the password bytes, and a trailing
            // LOCAL_AUTHENTICATION byte only when isLocalAuth is true. Example: login "ab" and
            // password "xyz" with local authentication give 8 bytes, 2 a b 3 x y z 1. A null
            // password is sent as empty, and each length is held in a single byte.
            Log.Debug("GenerateSecurityMessage() called...");

			UTF8Encoding enc = new UTF8Encoding();
            passwordString = passwordString ?? "";            
			Byte[] loginByte    = enc.GetBytes(loginString);
			Byte[] passwordByte = enc.GetBytes(passwordString);
			Byte loginLength    = (Byte)loginByte.Length;
			Byte passwordLength = (Byte)passwordByte.Length;
			byte[] result = null;

			// The result is sized to fit the two length bytes, the two payloads and, for local
			// authentication, one extra byte.
			if ( isLocalAuth )
			    result = new Byte[1 + loginLength + 1 + passwordLength + 1];
			else
                result = new Byte[1 + loginLength + 1 + passwordLength];
			

			Byte[] temp = {loginLength};
			temp.CopyTo(result,0);
			loginByte.CopyTo(result,1);
			temp = new Byte[]{passwordLength};
			temp.CopyTo(result,1+loginLength);
			passwordByte.CopyTo(result,1+loginLength+1);
			if ( isLocalAuth )
			    result[result.Length-1] = LOCAL_AUTHENTICATION;
			return result;
		}

		/// <summary>
		/// account counter ID table
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public byte[] GetCounterItemID( int index )
		{
            // Fetches the WC3 counter-ID table stored for an account slot, retrying once after 10
            // seconds, and flips each 4-byte word to native order so that callers can compare IDs
            // such as 65537 directly. Returns null when both attempts fail, and callers turn that
            // into exc_obtain_counter_base.
            Log.Debug("GetCounterItemID() called...");

			byte[] balanceData = this.SendGetBytesMessage( COUNTER_ITEM_REF_ARRAY, index );
            if (balanceData == null)
			{
                System.Threading.Thread.Sleep(AccountCodesOp.waitForAWhileConst);

                balanceData = this.SendGetBytesMessage(COUNTER_ITEM_REF_ARRAY, index);
			}

			if ( balanceData != null )
			{
				int BalanceData_Num = balanceData.Length / 4;
				for ( int i = 0; i < BalanceData_Num; i++ )
				{
					Array.Reverse( balanceData, i * 4, 4 );
				}
			}
			return balanceData;
		}
	}
}
