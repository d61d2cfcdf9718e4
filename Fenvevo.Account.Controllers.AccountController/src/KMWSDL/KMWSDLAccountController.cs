/*
 * Manages a device's accounts and its account-wide settings through the SOAP
 * AccountManagementService proxy. SNMP.SNMPAccountController supplies account counts, fax port
 * numbers, the metric flag, count limits and counter adjustment. Construction points the proxy at
 * soapParams.Uri and logs in and out once; after that, UnlockSecurity and LockSecurity set and
 * clear the proxy's UserToken. Bulk add, edit and delete walk the input from its last element to
 * its first in batches of operationStep, build entries through CreateSetData, fire an
 * ACCOUNT_CONTROLLER_RESULT event per batch, and stop when a cancel event names this DeviceID.
 * Most public methods rethrow AccountControllerException and turn any other failure into an
 * AccountOperatorException carrying "exc_timeout".
 */
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Threading;
using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Config;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Logging;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.KMWSDL.Account;
using Fenvevo.Account.Controllers.AccountController.KMWSDL.Authentication;
using ControllerHelperLI=Fenvevo.Account.Controllers.AccountController.ControllerHelper;
namespace Fenvevo.Account.Controllers.AccountController.KMWSDL {
	/// <summary>
	/// The constructor is private, so instances come only from GetController. Each instance holds
	/// one proxy, one login token and one page cache for one device, and every call on the instance
	/// shares that state.
	/// </summary>
	public class KMWSDLAccountController : AccountController{

		/// <summary>
		/// Number of media counter slots, MEDIA_COUNTER_1 to MEDIA_COUNTER_5.
		/// GetDeviceAccountSettings pads MediaSize and MediaType to this many entries, and
		/// EditDeviceAccountSettings sizes media_counter_setting to it.
		/// </summary>
		private const int MediaTypeNum =5;
		//Timeout関係定数
		protected const int waitForAWhileConst=1000;	// 取得中のためのsleep指定ミリ秒
		/// <summary>
		/// Floor for SOAP timeouts, applied to the account proxy in the constructor and to the
		/// authentication proxy in Login and Logout. A configured SoapTimeout of 10000 is raised to
		/// 30000, while 45000 is kept as it is.
		/// </summary>
		protected const int minTimeOut = 30000;			// Timeout最小値
		
		/// <summary>
		/// Batch size for add, edit and delete calls, and the page size requested when
		/// GetAccountList opens an enumeration. For example, 45 accounts go out as batches of 20,
		/// 20 and 5.
		/// </summary>
		private const int operationStep = 20;

		/// <summary>
		/// Holds the account_information array of the page GetAccountList read last. AddAccount,
		/// AddAccounts, GetAccountList and GetCounters reset it to null.
		/// </summary>
		private ACCOUNT_INFORMATION_ENTRY[] accountListCache = null;

		/// <summary>
		/// Creating the controller already talks to the device, because the constructor runs Login
		/// and Logout once. A wrong URI or wrong credentials therefore surface here as an
		/// AccountAuthenticationException.
		/// </summary>
		internal static KMWSDLAccountController GetController(AdaptorParams adaptorParams, string modelName,string deviceID){
			return new KMWSDLAccountController(adaptorParams, modelName, deviceID);
		}

		/// <summary>
		/// Passed on, together with ModelName and DeviceID, whenever an SNMP.SNMPAccountController
		/// is obtained for the same device.
		/// </summary>
		AdaptorParams Params = null;
		/// <summary>
		/// Set from GetModelInfo in the constructor, so at that point it refers to the same object
		/// as accountMdoel. The code reads model flags such as IsMFP through both fields.
		/// </summary>
		private AccountModel accountModel = null;
		private SoapParams soapParams = null;
		string ModelName = null;
		/// <summary>
		/// Compared with the device_id property of cancel events, and copied into every result
		/// event this controller fires.
		/// </summary>
		String DeviceID;
		/// <summary>
		/// SOAP proxy for all account operations. StartService creates it and EndService sets it to
		/// null; once it is null, Login throws and Logout returns at once.
		/// </summary>
		private AccountManagementService service=null;
		
		/// <summary>
		/// The order of steps matters. soapParams and accountModel must be set before StartService,
		/// which builds the proxy from soapParams.Uri and runs Login and Logout. The timeout floor
		/// comes last, because StartService assigns the raw SoapTimeout.
		/// </summary>
		private KMWSDLAccountController(AdaptorParams adaptorParams, string modelName, string deviceID) : base(adaptorParams, modelName) {
			Params = adaptorParams;
			soapParams = adaptorParams.AdaptorSoapParams;
			ModelName = modelName;
			DeviceID = deviceID;
			accountModel = GetModelInfo();
			Log.Debug("Constructor of KMWSDLAccountController called.");
			StartService();
			//Timeout設定
			service.Timeout = soapParams.SoapTimeout;
			// Example: with SoapTimeout 5000 the proxy ends up at minTimeOut, 30000; the same
			// floor is applied separately to each authentication proxy.
			if ( service.Timeout < minTimeOut )
				service.Timeout = minTimeOut;

			Log.Debug("Constructor of KMWSDLAccountController finished.");
		}

		//グループの情報の取得（モデル指定コード）
		public override AccountsDeviceValue GetDeviceAccountSettings() {

			// Builds an AccountsDeviceValue from SNMP reads (through SnmpSetting) plus one
			// get_account_configuration call. Each device enum is translated into the controller's
			// own enums, and values outside the mapped cases become Unknown. CreateSetData,
			// GetAccount and GetAccountList all call this method, so each of them pays for these
			// SNMP reads and one SOAP round trip.
			Log.Debug("KMWSDLAccountController.GetDeviceAccountSettings: GetDeviceAccountSettings called.");
			//戻値用
			AccountsDeviceValue result = new AccountsDeviceValue();

			// SnmpSetting runs first and cannot fail this method. On any SNMP error it returns the
			// value with only the fields it had already reached.
			try {
				//SNMP情報の設定
				result = SnmpSetting(result);

				Log.Debug("KMWSDLAccountController.GetDeviceAccountSettings: Get getResponse.");
				// SOAPリクエスト作成
				get_account_configurationRequest get_request = new get_account_configurationRequest();
				// 要求送信
				get_account_configurationResponse get_response = service.get_account_configuration(get_request);
				// Any result other than SUCCESS is logged and raised as exc_unexpected before any
				// field is mapped.
				if(get_response.result!=RESULT_CODE_TYPE.SUCCESS){
					Log.Error("KMWSDLAccountController.GetDeviceAccountSettings: get_account_configResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}
				
				//部門管理モード	ACCOUNT_MANAGEMENT_ENTRY.account_mode
				Log.Debug("KMWSDLAccountController.GetDeviceAccountSettings: get_account_configResponse.account_management.account_mode");
			    // The same account_mode value fills AccountModeMain on MFP models and AccountMode
			    // on other models, where ON becomes accountModes.Print. EditDeviceAccountSettings
			    // reverses this mapping with the same split.
			    if(accountMdoel.IsMFP){
			    	switch(get_response.account_management.account_mode){
			    	case ON_OFF_TYPE.ON:
			    		result.AccountModeMain = accountModesMain.ON;
			    		break;
			    	case ON_OFF_TYPE.OFF:
			    		result.AccountModeMain = accountModesMain.OFF;
			    		break;
			    	default:
			    		result.AccountModeMain = accountModesMain.Unknown;
			    		break;
			    	}
			    }else{
			    	switch(get_response.account_management.account_mode){
			    	case ON_OFF_TYPE.ON:
			    		result.AccountMode = accountModes.Print;
			    		break;
			    	case ON_OFF_TYPE.OFF:
			    		result.AccountMode = accountModes.OFF;
			    		break;
			    	default:
			    		result.AccountMode = accountModes.Unknown;
			    		break;
			    	}
			    }

				//積算カウンタ動作指定	ACCOUNT_MANAGEMENT_ENTRY.print_counter_mode
				Log.Debug("KMWSDLAccountController.GetDeviceAccountSettings: get_account_configResponse.account_management.print_counter_mode");
				// print_counter_mode is read only when the device marks it Specified. Otherwise,
				// and for any unmapped value, BalancePattern is Unknown, which CreateSetData
				// treats as neither Spilit nor Total.
				if(get_response.account_management.print_counter_modeSpecified){
					switch(get_response.account_management.print_counter_mode){
					case PRINT_COUNTER_MODE_TYPE.COPY_AND_PRINT:
						result.BalancePattern = balancePatterns.Total;
						break;
					case PRINT_COUNTER_MODE_TYPE.COPY_EACH_PRINT:
						result.BalancePattern = balancePatterns.Spilit;
						break;
					default:
						result.BalancePattern = balancePatterns.Unknown;
						break;
					}
				}else{
					result.BalancePattern = balancePatterns.Unknown;
				}
				
				//媒体サイズ、媒体タイプ取得
				if(get_response.account_management.media_counter_setting!=null){
					// Both lists start as MediaTypeNum entries of "Unknown", and the device's
					// entries overwrite them from index 0. A device returning three media settings
					// therefore leaves slots 3 and 4 as "Unknown". The values are enum names from
					// ToString("G"), the form that EditDeviceAccountSettings parses back with
					// Enum.Parse.
					List < string > tempList = new List < string >();
					
					for(int i = 0; i < MediaTypeNum; i++) {
						tempList.Add("Unknown");
					}

					for(int i = 0; i < get_response.account_management.media_counter_setting.Length; i++) {
						tempList[i] = get_response.account_management.media_counter_setting[i].paper_size.ToString("G");
					}

					result.MediaSize = tempList;

					// Media types follow the same padding and the same slot order as the sizes
					// above, so slot i of MediaSize and slot i of MediaType describe the same
					// device counter.
					List < string > tempType = new List<string>(MediaTypeNum);
					
					for(int i = 0; i < MediaTypeNum; i++) {
						tempType.Add("Unknown");
					}

					for(int i = 0; i < get_response.account_management.media_counter_setting.Length; i++) {
						tempType[i] = get_response.account_management.media_counter_setting[i].paper_type.ToString("G");
					}

					result.MediaType = tempType;
				}
				//限界値超過判定
				result.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;

				//限界値超過時拒否	ACCOUNT_MANAGEMENT_ENTRY.limit_sheet_over_cancel
				switch(get_response.account_management.limit_sheet_over_cancel){
				// ErrorReport has just been set to one fixed value, whatever the device replied.
				// ErrorCancel maps STOP_NEXT_JOB, STOP_NOW and WARNING one to one and leaves
				// anything else Unknown.
				case LIMIT_SHEET_OVER_CANCEL_TYPE.STOP_NEXT_JOB:
					result.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Subsequently;
					break;
				case LIMIT_SHEET_OVER_CANCEL_TYPE.STOP_NOW:
					result.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Immediately;
					break;
				case LIMIT_SHEET_OVER_CANCEL_TYPE.WARNING:
					result.ErrorCancel = errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert;
					break;
				default:
					result.ErrorCancel = errorCancels.Unknown;
					break;
				}

				//不確定部門コード時印刷許可設定	ACCOUNT_MANAGEMENT_ENTRY.unknown_code_print_permission
				switch(get_response.account_management.unknown_code_print_permission){
				// ON permits printing for undetermined codes and OFF prohibits it.
				// EditDeviceAccountSettings sends the reverse mapping.
				case ON_OFF_TYPE.ON:
					result.PrintPermittion = printPermittions.Permit;
					break;
				case ON_OFF_TYPE.OFF:
					result.PrintPermittion = printPermittions.Prohibit;
					break;
				default:
					result.PrintPermittion = printPermittions.Unknown;
					break;
				}

				
				Log.Debug("KMWSDLAccountController.GetDeviceAccountSettings: GetDeviceAccountSettings finished.");
			}
			catch(Exception ex){
				// Both log lines are written before deciding what to throw.
				// AccountControllerException instances are rethrown, and any other failure, such
				// as a SOAP fault or a proxy timeout, becomes exc_timeout.
				Log.Error("KMWSDLAccountController.GetDeviceAccountSettings.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.GetDeviceAccountSettings.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
			return result;
		}
		
		/// <summary>
		/// This controller does not support the operation: every call throws exc_NotSupportFunction
		/// without contacting the device.
		/// </summary>
		public override void ChangeAdministratorCode(string oldAdminCode, string newAdimnCode) {
			throw new Exceptions.AccountOperatorException("exc_NotSupportFunction");
						
		}
		
		//グループの情報の変更（モデル指定コード）
		public override void EditDeviceAccountSettings(AccountsDeviceValue value) {

			// Builds one set_account_configuration request from the AccountsDeviceValue and sends
			// it. Each field is paired with a Specified flag that is set only when the field is
			// assigned. Enum values with no case here, such as Unknown, leave their flag false,
			// and that setting is not part of the request.
			Log.Debug("KMWSDLAccountController.EditDeviceAccountSettings: EditDeviceAccountSettings called.");

			try {
				// SOAPリクエスト作成
				set_account_configurationRequest put_request = new set_account_configurationRequest();
				// ACCOUNT_MANAGEMENT_ENTRYを用意
				put_request.account_management = new ACCOUNT_MANAGEMENT_ENTRY();
				
				//部門管理モード	ACCOUNT_MANAGEMENT_ENTRY.account_mode
			    if(accountModel.IsMFP){
			    	// MFP models read AccountModeMain, other models read AccountMode. Only ON/OFF,
			    	// or Print/OFF, set account_modeSpecified.
			    	switch(value.AccountModeMain){
			    	case accountModesMain.ON:
			    		put_request.account_management.account_mode = ON_OFF_TYPE.ON;
						put_request.account_management.account_modeSpecified = true;
			    		break;
			    	case accountModesMain.OFF:
			    		put_request.account_management.account_mode = ON_OFF_TYPE.OFF;
			    		put_request.account_management.account_modeSpecified = true;
			    		break;
			    	}
			    }else{
			    	switch(value.AccountMode){
			    	case accountModes.Print:
			    		put_request.account_management.account_mode = ON_OFF_TYPE.ON;
			    		put_request.account_management.account_modeSpecified = true;
			    		break;
			    	case accountModes.OFF:
			    		put_request.account_management.account_mode = ON_OFF_TYPE.OFF;
			    		put_request.account_management.account_modeSpecified = true;
			    		break;
			    	}
			    }
				
				//積算カウンタ動作指定 ACCOUNT_MANAGEMENT_ENTRY.print_counter_mode
				switch(value.BalancePattern){
				// Counter mode is sent only for MFP models. On other models
				// print_counter_modeSpecified stays false, whatever BalancePattern holds.
				case balancePatterns.Spilit:
					//SC664は指定あり、SC2784は指定なし
					if(accountModel.IsMFP){
						put_request.account_management.print_counter_mode = PRINT_COUNTER_MODE_TYPE.COPY_EACH_PRINT;
						put_request.account_management.print_counter_modeSpecified = true;
					}
					break;
				case balancePatterns.Total:
					//SC664は指定あり、SC2784は指定なし
					if(accountModel.IsMFP){
						put_request.account_management.print_counter_mode = PRINT_COUNTER_MODE_TYPE.COPY_AND_PRINT;
						put_request.account_management.print_counter_modeSpecified = true;
					}
					break;
				}
				
				//限界値超過拒否	ACCOUNT_MANAGEMENT_ENTRY.limit_sheet_over_cancel
				switch(value.ErrorCancel){
				// WARNING is sent only for MFP models, while STOP_NOW and STOP_NEXT_JOB are sent
				// for every model.
				case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
					if(accountModel.IsMFP){
						put_request.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.WARNING;
						put_request.account_management.limit_sheet_over_cancelSpecified = true;
					}
					break;
				case errorCancels.Illegal_ON_Exceeded_Immediately:
					put_request.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.STOP_NOW;
					put_request.account_management.limit_sheet_over_cancelSpecified = true;
					break;
				case errorCancels.Illegal_ON_Exceeded_Subsequently:
					put_request.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.STOP_NEXT_JOB;
					put_request.account_management.limit_sheet_over_cancelSpecified = true;
					break;
				}
				
				//不確定部門コード時印刷許可設定	ACCOUNT_MANAGEMENT_ENTRY.unknown_code_print_permission
				switch(value.PrintPermittion){
				// Permit and Prohibit map to ON and OFF. Any other PrintPermittion leaves
				// unknown_code_print_permissionSpecified false.
				case printPermittions.Permit:
					put_request.account_management.unknown_code_print_permission = ON_OFF_TYPE.ON;
					put_request.account_management.unknown_code_print_permissionSpecified = true;
					break;
				case printPermittions.Prohibit:
					put_request.account_management.unknown_code_print_permission = ON_OFF_TYPE.OFF;
					put_request.account_management.unknown_code_print_permissionSpecified = true;
					break;
				}
				
				//積算カウンタのリミット実装指定用
				int i = 0;
				//（SOAP固定）要求送信用（取得用）
				get_account_configurationRequest get_request = new get_account_configurationRequest();
				// （SOAP固定）要求送信用（取得用）
				get_account_configurationResponse get_response = service.get_account_configuration(get_request);
				// The current configuration is read before the media fields are filled. Slots the
				// caller leaves as "Unknown", or fills with names outside the model's list, then
				// keep the device's present paper size.
				if(get_response.result!=RESULT_CODE_TYPE.SUCCESS){
					Log.Error("KMWSDLAccountController.GetDeviceAccountSettings: get_account_configResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}
				
				//媒体サイズ指定
				if(value.MediaSize!=null){
					// Sizes are written only when both the caller and the model supply a list. The
					// request then carries MediaTypeNum slots, and slot i is created for the i-th
					// entry of value.MediaSize.
					if(accountMdoel.Media_Size!=null&&accountMdoel.Media_Size.Count!=0){
						//ACCOUNT_MEDIA_COUNTER_SETTING_ENTRYを用意
						put_request.account_management.media_counter_setting = new ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY[MediaTypeNum];
						foreach(string paperSize in value.MediaSize){
							//ACCOUNT_MEDIA_COUNTER_SETTING_ENTRYを用意
							put_request.account_management.media_counter_setting[i] = new ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY();
							//媒体サイズ
							if(paperSize != "Unknown"
								&& accountMdoel.Media_Size.Contains(paperSize)){
								// Enum.Parse on the field's own type turns the name back into
								// ACCOUNT_PAPER_SIZE_TYPE. A name found in the model list but not
								// in the enum throws, and the outer catch reports that as
								// exc_timeout. When neither branch applies, paper_size keeps the
								// field's default value.
								put_request.account_management.media_counter_setting[i].paper_size
									= (ACCOUNT_PAPER_SIZE_TYPE)Enum.Parse(put_request.account_management.media_counter_setting[i].paper_size.GetType(), paperSize.ToString());
							}else if(i < get_response.account_management.media_counter_setting.Length){
								//指定なしの場合は現状の値をセット
								put_request.account_management.media_counter_setting[i].paper_size 
									= get_response.account_management.media_counter_setting[i].paper_size;
							}
							
							// The counter kind follows the slot position: slot 0 is
							// MEDIA_COUNTER_1 and slot 4 is MEDIA_COUNTER_5.
							switch(i){
							case 0:
								put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_1;
								break;
							case 1:
								put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_2;
								break;
							case 2:
								put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_3;
								break;
							case 3:
								put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_4;
								break;
							case 4:
								put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_5;
								break;
							}
							
							i++;
						}
					}
				}
				
				// i is reset so that media types line up with the same slots as media sizes. Type
				// i is written into the entry the size loop created at index i.
				i = 0;
				//媒体タイプ指定
				if(value.MediaType!=null) {
					// This block reads media_counter_setting[i] without creating it, so it relies
					// on the size block above having built the array and its entries for the same
					// indices.
					if(accountMdoel.Media_Type!=null&&accountMdoel.Media_Type.Count!=0){
						SNMP.SNMPAccountController snmpAccount = SNMP.SNMPAccountController.GetController(Params, ModelName, DeviceID);
						// When the SNMP metric flag is true, a "ROUGH" type is skipped. Its slot
						// gets no paper_type, and paper_typeSpecified stays false.
						bool metric = snmpAccount.GetJapanMetric();
						foreach(string paperType in value.MediaType){
							if(paperType != "Unknown"
								&& accountMdoel.Media_Type.Contains(paperType)){
								if(metric && paperType == "ROUGH") {
								}
								else {
									put_request.account_management.media_counter_setting[i].paper_type
										= (ACCOUNT_MEDIA_TYPE)Enum.Parse(put_request.account_management.media_counter_setting[i].paper_type.GetType(), paperType.ToString());
									put_request.account_management.media_counter_setting[i].paper_typeSpecified = true;
					
									switch(i) {
									case 0:
										put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_1;
										break;
									case 1:
										put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_2;
										break;
									case 2:
										put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_3;
										break;
									case 3:
										put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_4;
										break;
									case 4:
										put_request.account_management.media_counter_setting[i].kind = COUNTER_KIND_TYPE.MEDIA_COUNTER_5;
										break;
									}
								}
							}
							// i advances for every listed type, including "Unknown" and skipped
							// ones, so a type's position in value.MediaType always matches its
							// slot number.
							i++;
						}
					}
				}
				
				//限界値超過通知条件 ACCOUNT_MANAGEMENT_ENTRY.limit_sheet_default_setting
				//有効値選択肢にないので指定無し
				put_request.account_management.limit_sheet_default_setting
					= new LIMIT_SHEET_DEFAULT_SETTING_ENTRY[0];

				// 要求送信
				set_account_configurationResponse put_response = service.set_account_configuration(put_request);
				// 返り値確認
				if(put_response.result!=RESULT_CODE_TYPE.SUCCESS){
					// A rejected set call is logged and raised as exc_unexpected. The media, mode
					// and permission settings built above are only sent here, in this one request.
					Log.Error("KMWSDLAccountController.EditDeviceAccountSettings: set_account_configRespnse.result == " + put_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}

			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.EditDeviceAccountSettings.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.EditDeviceAccountSettings.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//１部門の変更（部門コード指定）
		public override void EditAccount(AccountsValue account){
			
			// Wraps the single account in a one-element array and hands it to EditAccounts. A
			// single edit therefore also listens for cancel events and fires one
			// ACCOUNT_CONTROLLER_RESULT event with Count 1.
			Log.Debug("KMWSDLAccountController.EditAccount: EditAccount called.");

			try {
				//１部門なら負荷の少ないEditAccountsを使用
				AccountsValue[] StAccount = new AccountsValue[1];
				StAccount[0] = account;
				EditAccounts(StAccount);
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.EditAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.EditAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}

		}

		//部門の変更（グループコード指定）
		public override void EditAccounts(AccountsValue[] accounts) {
			// Sends update_account_information in batches of operationStep, walking accounts from
			// the last element to the first. With 45 accounts, indices 44 to 25 go first, then 24
			// to 5, then 4 to 0; the last batch is flushed because i reaches 1. A failing batch
			// stops the method after earlier batches were already applied, and an empty array
			// sends nothing.
			Log.Debug("KMWSDLAccountController.EditAccount: EditAccount called.");

			// Set by the handler below; the loop checks it once per account before adding that
			// account to the batch.
			bool isCancled = false;
			IEventManager manager = EventManagerFactory.GetEventManager();
			// The handler compares gea["device_id"] with DeviceID, so a cancel aimed at another
			// device does not stop this call. The handler is removed in finally, so it does not
			// outlive the method.
			GlobalEventHandler eventHandler = (sender, gea) =>
			{
				if(gea["device_id"].Equals(this.DeviceID)) isCancled = true;
			};
			manager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			try {
				if(accounts.Length > 0 ) {
					List<AccountsValue> stAccountsValue = new List<AccountsValue>();

					for (int i = accounts.Length; i > 0 ; i-- ) {
						// A cancel returns without an exception. Batches sent before it stay
						// applied, and the partly filled current batch is dropped.
						if(isCancled) return;
						stAccountsValue.Add(accounts[i - 1]);
						// A batch is flushed when it reaches operationStep entries or once the
						// first array element (i == 1) has been added. This makes sure the final
						// short batch is sent.
						if(stAccountsValue.Count == operationStep || i == 1) {

							// CreateSetData fills this array in place and returns it. It gets
							// add_new false, so it reads the account's current record from the
							// device wherever it needs existing limit values.
							ACCOUNT_INFORMATION_ENTRY[] value = new ACCOUNT_INFORMATION_ENTRY[stAccountsValue.Count];

							// データ作成
							value = CreateSetData(stAccountsValue.ToArray(), value, false);

							//部門の情報の編集
							update_account_informationResponse update_response = service.update_account_information(value);

							// レスポンス分類
							if(update_response.result != RESULT_CODE_TYPE.SUCCESS) {
								// エラー内容が部門コードが存在しない場合
								switch(update_response.result) {
								// ACCOUNT_INFORMATION_NOT_FOUND_ERROR maps to exc_nosuch_account,
								// and every other non-SUCCESS result maps to exc_unexpected. No
								// event is fired for the failed batch.
								case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
									Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + update_response.result);
									throw new Exceptions.AccountOperatorException("exc_nosuch_account");

								default:
									Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + update_response.result);
									throw new Exceptions.AccountOperatorException("exc_unexpected");
								}
							}
							// Progress report for listeners: Count is the number of accounts in
							// this batch, not a running total. The event is skipped once a cancel
							// has arrived.
							AccountsControllerResult accountsRsult = new AccountsControllerResult();
							accountsRsult.DeviceID = DeviceID;
							accountsRsult.Result = true;
							accountsRsult.Count = stAccountsValue.Count;
							if(!isCancled){
								GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
								eventArgs.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", accountsRsult);
								EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, eventArgs);
							}
							// Clearing the list lets it collect the next operationStep accounts.
							stAccountsValue.Clear();
						}
					}
				}
				Log.Debug("KMWSDLAccountController.EditAccount: AddAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.EditAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.EditAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}finally{
				manager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			}
		}

		//部門の削除（部門コード指定）
		public override void RemoveAccount(AccountsValue account) {
			// Deletes one account by AccountID in a single delete_account_information call, with
			// no batching, no cancel handling and no result event. The code "Other" is sent to the
			// device as "OTHER".
			Log.Debug("KMWSDLAccountController.RemoveAccount: RemoveAccount called.");
			
			string[] accountCode = new string[1];
			
			accountCode[0] = account.AccountID;

			//その他部門のコードを変換
			if(accountCode[0] == "Other") {
				accountCode[0] = "OTHER";
			}
			
			try {
				Log.Debug("KMWSDLAccountController.RemoveAccount: Get getResponse.");
				delete_account_informationResponse delete_response = service.delete_account_information(accountCode);

				// Not-found becomes exc_nosuch_account, and any other failure becomes
				// exc_unexpected.
				if(delete_response.result != RESULT_CODE_TYPE.SUCCESS) {
					// エラー内容が部門コードが存在しない場合
					switch(delete_response.result) {
					case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
						Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + delete_response.result);
						throw new Exceptions.AccountOperatorException("exc_nosuch_account");

					default:
						Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + delete_response.result);
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}
				Log.Debug("KMWSDLAccountController.RemoveAccount: RemoveAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//部門の削除（部門コード指定）
		public override void RemoveAccounts(AccountsValue[] accounts) {
			// Deletes by AccountID in batches of operationStep, from the last element to the
			// first, with the same cancel handling and per-batch result event as EditAccounts.
			// Unlike RemoveAccount, codes are sent exactly as given, with no "Other" conversion.
			Log.Debug("KMWSDLAccountController.RemoveAccounts: RemoveAccounts called.");
			
			List<String> value = new List<string>();
			bool isCancled = false;
			IEventManager manager = EventManagerFactory.GetEventManager();
			GlobalEventHandler eventHandler = (sender, gea) =>
			{
				if(gea["device_id"].Equals(this.DeviceID)) isCancled = true;
			};
			manager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			
			try {
				Log.Debug("KMWSDLAccountController.RemoveAccounts: Get getResponse.");
				for(int i = accounts.Length; i > 0; i--) {
					if(isCancled) return;
					value.Add(accounts[i -1].AccountID);
					if(value.Count == operationStep || i == 1) {
						// The batch is copied into a new string array for the SOAP call; 25 codes
						// go out as calls carrying 20 and then 5 codes.
						string[] accountCode = new string[value.Count];
						for(int j = 0; j < value.Count; j++) {
							accountCode[j] = value[j];
						}

						Log.Debug("KMWSDLAccountController.RemoveAccounts: Get getResponse.");
						delete_account_informationResponse delete_response = service.delete_account_information(accountCode);

						if(delete_response.result != RESULT_CODE_TYPE.SUCCESS) {
							// エラー内容が部門コードが存在しない場合
							switch(delete_response.result) {
							case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
								Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + delete_response.result);
								throw new Exceptions.AccountOperatorException("exc_nosuch_account");

							default:
								Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + delete_response.result);
								throw new Exceptions.AccountOperatorException("exc_unexpected");
							}
						}
						AccountsControllerResult accountsRsult = new AccountsControllerResult();
						accountsRsult.DeviceID = DeviceID;
						accountsRsult.Result = true;
						accountsRsult.Count = value.Count;
						// The result event carries only DeviceID, Result and the batch size, not
						// the deleted codes.
						if(!isCancled){
							GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
							eventArgs.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", accountsRsult);
							EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, eventArgs);
						}
						value.Clear();
					}
				}

				Log.Debug("KMWSDLAccountController.RemoveAccounts: RemoveAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.RemoveAccounts.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.RemoveAccounts.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}finally{
				manager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			}

			// Reached only when the loop finishes without a cancel. A cancelled run returns from
			// inside the try and skips this line.
			Log.Debug("KMWSDLAccountController.RemoveAccounts: RemoveAccounts finished.");
		}

		//１件部門の追加
		public override void AddAccount(AccountsValue account) {

			Log.Debug("KMWSDLAccountController.AddAccount: AddAccount called.");
			// Clears the page cache, then delegates to AddAccounts with a one-element array.
			// AddAccounts clears the cache again and applies its capacity check to this single
			// account.
			accountListCache = null;
			
			try {
				//１部門なら負荷の少ないEditAccountsを使用
				AccountsValue[] StAccount = new AccountsValue[1];
				StAccount[0] = account;
				AddAccounts(StAccount);
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//部門の追加
		public override void AddAccounts(AccountsValue[] accounts) {
			// Checks free capacity over SNMP, sends as many accounts as fit in batches of
			// operationStep, and then raises exc_over_account_num if any were left out. Example:
			// MaxAccount 100, 90 registered and 15 given give emptyCount 10. Accounts 0 to 9 are
			// added, sent in the order 9 down to 0, and the call then fails on behalf of the
			// remaining 5.
			Log.Debug("KMWSDLAccountController.AddAccounts: AddAccounts called.");

			bool isCancled = false;
			IEventManager manager = EventManagerFactory.GetEventManager();
			GlobalEventHandler eventHandler = (sender, gea) =>
			{
				if(gea["device_id"].Equals(this.DeviceID)) isCancled = true;
			};
			// The handler is registered before the capacity check, so a cancel can already stop
			// the copy loop below; finally removes it on every exit path.
			manager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);

			//起動中に登録を行う場合は起動中に追加された部門も考慮に入れて最大登録部門数を示す必要がある
			accountListCache = null;
			try {
				Log.Debug("KMWSDLAccountController.AddAccounts: Get getListResponse.");

				// GetAccountCount returns -1 when the SNMP unlock fails. That case stops the
				// method before anything is sent.
				int accountNum = GetAccountCount();
				if(accountNum == -1) {
					Log.Error("KMWSDLAccountController.AddAccounts: accountNum");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}

				int totalNum = accountNum + accounts.Length;
				int emptyCount = accountModel.MaxAccount - accountNum;
				int temp = accounts.Length;

				bool nosetFlag = false;
				// A device that is already exactly full fails at once, and nothing is sent.
				if(emptyCount == 0) {
					Log.Error("KMWSDLAccountController.AddAccounts: accounts.Length");
					throw new Exceptions.AccountOperatorException("exc_over_account_num");
				}
				else if(emptyCount < temp) {
					// The request is cut down to the free slots, and the shortfall is remembered.
					// The error is then raised only after the accounts that fit have been added.
					temp = emptyCount;
					nosetFlag = true;
				}

				// entryAccounts keeps the first temp accounts in input order, so it is the later
				// accounts that are left out.
				AccountsValue[] entryAccounts = new AccountsValue[temp];
				for(int i = 0; i < temp; i++) {
					if(isCancled) return;
					entryAccounts[i] = accounts[i];
				}

				if(entryAccounts.Length > 0) {
					List<AccountsValue> stAccountsValue = new List<AccountsValue>();
					// Batches are built as in EditAccounts, but CreateSetData gets add_new true.
					// Accounts without usable limits are then sent with mode NONE instead of
					// values read back from the device.
					for(int i = entryAccounts.Length; i > 0; i--) {
						if(isCancled) return;
						stAccountsValue.Add(entryAccounts[i - 1]);
						if(stAccountsValue.Count == operationStep || i == 1) {
							ACCOUNT_INFORMATION_ENTRY[] value = new ACCOUNT_INFORMATION_ENTRY[stAccountsValue.Count];

							// データ作成
							value = CreateSetData(stAccountsValue.ToArray(), value, true);

							//部門の情報の追加
							add_account_informationResponse add_response = service.add_account_information(value);

							// レスポンス分類
							if(add_response.result != RESULT_CODE_TYPE.SUCCESS) {
								// OVERLAPED_CODE_ERROR and unmapped results both raise
								// exc_add_account, while MAXIMUM_ACCOUNT_INFORMATION_ERROR raises
								// exc_max_account. Batches sent before the failing one remain on
								// the device.
								Log.Error("KMWSDLAccountController.AddAccounts: addResponse.result == " + add_response.result);
								switch(add_response.result) {
								case RESULT_CODE_TYPE.OVERLAPED_CODE_ERROR:
									throw new Exceptions.AccountOperatorException("exc_add_account");

								case RESULT_CODE_TYPE.MAXIMUM_ACCOUNT_INFORMATION_ERROR:
									throw new Exceptions.AccountOperatorException("exc_max_account");

								default:
									throw new Exceptions.AccountOperatorException("exc_add_account");
								}
							}

							AccountsControllerResult accountsRsult = new AccountsControllerResult();
							accountsRsult.DeviceID = DeviceID;
							accountsRsult.Result = true;
							accountsRsult.Count = stAccountsValue.Count;
							if(!isCancled){
								GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
								eventArgs.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", accountsRsult);
								EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, eventArgs);
							}
							stAccountsValue.Clear();
						}
					}
				}

				//最大部門登録数を越えた登録時エラー
				if(nosetFlag) {
					// Raised after every account that fit was added, so the caller gets an error
					// even though part of the request succeeded.
					Log.Error("KMWSDLAccountController.AddAccounts: accounts.Length");
					throw new Exceptions.AccountOperatorException("exc_over_account_num");
				}
				Log.Debug("KMWSDLAccountController.AddAccount: AddAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.AddAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}finally{
				manager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			}
		}

		//全部門のカウンタ初期化
		public override void RemoveAllAccounts() {
			// Deletes every account, then writes back the account_management block read before the
			// delete. The read has to come first. If it fails, nothing is deleted, and its result
			// is what set_account_configuration writes afterwards.
			Log.Debug("KMWSDLAccountController.RemoveAllAccounts: RemoveAllAccounts called.");
			try {
				Log.Debug("KMWSDLAccountController.RemoveAllAccounts: Get getResponse.");
				// SOAPリクエスト作成
				//account_management退避用（getResponse）
				get_account_configurationRequest get_request = new get_account_configurationRequest();
				// 要求送信
				get_account_configurationResponse get_response = service.get_account_configuration(get_request);
				
				if(get_response.result!=RESULT_CODE_TYPE.SUCCESS){
					Log.Error("KMWSDLAccountController.GetDeviceAccountSettings: get_account_configResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}

				// By this point the configuration has been captured in get_response, and only then
				// is delete_all_account_information sent.
				Log.Debug("KMWSDLAccountController.RemoveAllAccounts: Get getResponse.");
				
				//部門カウンタ情報の全初期化要求取得
				delete_all_account_informationRequest delete_all_request = new delete_all_account_informationRequest();
				//デバイスへのリクエスト送信とレスポンス受け取り
				delete_all_account_informationResponse clear_all_response = service.delete_all_account_information(delete_all_request);
				//返値判断
				if(clear_all_response.result != RESULT_CODE_TYPE.SUCCESS) {
					Log.Error("KMWSDLAccountController.RemoveAllAccounts: clear_allResponse.result == " + clear_all_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}
				// SOAPリクエスト作成（setRequest)
				set_account_configurationRequest put_request = new set_account_configurationRequest();
				// ACCOUNT_MANAGEMENT_ENTRYを用意
				put_request.account_management = new ACCOUNT_MANAGEMENT_ENTRY();
				//account_management退避用（getResponse）からsetRequestへ値を移す
				put_request.account_management = get_response.account_management;
				//その後デバイスへのリクエスト送信とレスポンス受け取り
				set_account_configurationResponse put_reponse = service.set_account_configuration(put_request);
				// A failure here is raised after all accounts were already deleted.
				if(put_reponse.result != RESULT_CODE_TYPE.SUCCESS) {
					Log.Error("KMWSDLAccountController.RemoveAllAccounts: set_account_configRespnse.result == " + put_reponse.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}

				Log.Debug("KMWSDLAccountController.RemoveAllAccounts: ResetAllAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.RemoveAllAccounts.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.RemoveAllAccounts.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//部門カウンタのみ全部門分初期化
		public override void ResetAllAccountCounters() {
			// Clears the counters of all accounts with one clear_all_counter call; this method
			// sends no other request.
			Log.Debug("KMWSDLAccountController.ResetAllAccount: ResetAllAccount called.");
			try {
				Log.Debug("KMWSDLAccountController.ResetAllAccount: Get getResponse.");
				// SOAPリクエスト作成
				clear_all_counterRequest clear_request = new clear_all_counterRequest();
				// 要求送信
				clear_all_counterResponse clear_response = service.clear_all_counter(clear_request);
				// 返り値確認
				if(clear_response.result != RESULT_CODE_TYPE.SUCCESS) {
					Log.Error("KMWSDLAccountController.ResetAllAccount: clear_allResponse.result == " + clear_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}

				Log.Debug("KMWSDLAccountController.ResetAllAccount: ResetAllAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.ResetAllAccount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.ResetAllAccount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//個別の部門カウンタを初期化
		public override void ResetAccountCounter(AccountsValue account) {
			// Clears one account's counters through clear_counter, sending "Other" as "OTHER".
			// Not-found maps to exc_nosuch_account, and other failures map to exc_unexpected.
			Log.Debug("KMWSDLAccountController.ResetAccountCounter: ResetAccountCounter called.");
			try {
				Log.Debug("KMWSDLAccountController.ResetAccountCounter: Get getResponse.");
				// SOAPリクエスト作成
				clear_counterRequest clear_request = new clear_counterRequest();
				// 部門コード
				clear_request.code = account.AccountID;
				//その他部門のコードを変換
				if(clear_request.code == "Other") {
					clear_request.code = "OTHER";
				}
				// 要求送信
				clear_counterResponse clear_response = service.clear_counter(clear_request);
				// 返り値確認
				if(clear_response.result != RESULT_CODE_TYPE.SUCCESS) {
					// エラー内容が部門コードが存在しない場合
					switch(clear_response.result) {
					case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
						Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + clear_response.result);
						throw new Exceptions.AccountOperatorException("exc_nosuch_account");

					default:
						Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + clear_response.result);
						throw new Exceptions.AccountOperatorException("exc_unexpected");
					}
				}

				Log.Debug("KMWSDLAccountController.ResetAccountCounter: ResetAllAccount finished.");
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.ResetAccountCounter.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.ResetAccountCounter.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
		}

		//部門の登録件数
		public override int GetAccountCount() {
			// Reads the number of registered accounts over SNMP rather than SOAP. Returns -1 when
			// UnlockSecurity on the SNMP controller reports false, and AddAccounts treats that
			// value as an error.
			Log.Debug("KMWSDLAccountController.GetAccountCount: GetAccountCount called.");

			SNMP.SNMPAccountController snmpCon;

			int temp = -1;
			try {
				snmpCon = SNMP.SNMPAccountController.GetController(Params, ModelName, DeviceID);
				bool snmpLock = snmpCon.UnlockSecurity();
				if(snmpLock) {
					temp = snmpCon.GetAccountCount();
				}
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.GetAccountCount.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.GetAccountCount.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
			Log.Debug("KMWSDLAccountController.GetAccountCount: GetAccountCount finished.");
			return temp;
		}

		//部門の情報１件取得
		public override AccountsValue GetAccount(string AccountCode) {
			
			// Assembles one account from four reads: the account record by code, its counters, the
			// device settings, and an SNMP counter adjustment driven by BalancePattern, FaxPortNum
			// and MediaSize. GetAccountInformation replaces AccountID with the code the device
			// returned, and GetCounters then queries with that code.
			AccountsValue account = new AccountsValue(AccountCode);

			Log.Debug("KMWSDLAccountController.GetAccount: GetAccount called.");

			try {
				Log.Debug("KMWSDLAccountController.GetAccount: Get getResponse.");
				
				account = GetAccountInformation(account, AccountCode);
				// GetCounters also derives totals such as Count_TotalPrint where the device did
				// not report them, before Counteradjust sees the account.
				account = GetCounters(account);
				
				AccountsDeviceValue deviceValue = new AccountsDeviceValue();
				deviceValue = GetDeviceAccountSettings();

				SNMP.SNMPAccountController snmpController = SNMP.SNMPAccountController.GetController(Params, ModelName, DeviceID);
				// Counteradjust receives the device-wide BalancePattern, FaxPortNum and MediaSize
				// read just above, so the same account can come back differently after
				// EditDeviceAccountSettings changes them.
				account = snmpController.Counteradjust(account
					, deviceValue.BalancePattern
					, deviceValue.FaxPortNum
					, deviceValue.MediaSize
					, true);

				// The device code "OTHER" is shown to callers as "Other", the reverse of the
				// conversion applied on requests.
				if(account.AccountID == "OTHER") {
					account.AccountID = "Other";
				}
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.configurationResponse.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.configurationResponse.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
			
			Log.Debug("KMWSDLAccountController.GetAccount: GetAccount finished.");
			return account;
		}

		//部門の情報取得
		public override AccountsListValue GetAccountList() {
			// Lists all accounts through an enumeration opened with page size operationStep,
			// reading pages until the device reports ALL_GET_COMPLETE. Each entry is converted,
			// given its counters by a separate get_counter call, adjusted over SNMP and announced
			// in its own ACCOUNT_CONTROLLER_RESULT event with Count 1. A cancel returns the
			// accounts gathered so far instead of throwing.
			AccountsListValue accountList = new AccountsListValue();
			Log.Debug("KMWSDLAccountController.GetAccountList: GetAccountList called.");
			bool isCancled = false;
			IEventManager manager = EventManagerFactory.GetEventManager();
			GlobalEventHandler eventHandler = (sender, gea) => { 
				if(gea["device_id"].Equals(this.DeviceID)) isCancled = true; 
			};
			manager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			//accountsControllerからのgetAccountList時にクリア
			accountListCache = null;
			try{
				Log.Debug("KMWSDLAccountController.GetSectionCode: get_account_configurationRequest");
				
				//省ページ数制限のためにデバイスの設定情報を取得
				AccountsDeviceValue deviceValue = new AccountsDeviceValue();
				// Device settings are read once before paging starts, so every account in the list
				// is adjusted with the same BalancePattern, FaxPortNum and MediaSize.
				deviceValue = GetDeviceAccountSettings();
				SNMP.SNMPAccountController snmpController = SNMP.SNMPAccountController.GetController(Params, ModelName, DeviceID);
								
				create_account_information_enumerationRequest create_request = new create_account_information_enumerationRequest();
				create_request.number = operationStep;
				create_account_information_enumerationResponse create_response =
					service.create_account_information_enumeration(create_request);
				// A failed create is reported as exc_timeout, as are the page errors below.
				if(create_response.result != RESULT_CODE_TYPE.SUCCESS) {
					Log.Error("KMWSDLAccountController.GetAccountList: enumerationResponse.result == " + create_response.result);
					throw new Exceptions.AccountOperatorException("exc_timeout");
				}

				// Each pass asks for the next page of the same enumeration handle. SUCCESS means
				// more pages follow, ALL_GET_COMPLETE marks the last page, and PREPARING_NOW means
				// the device is not ready and the same request is repeated after a sleep.
				while(true) {
					//リクエストの処理を中止
					if(isCancled) return accountList;
					//部門一覧の取得
					Log.Debug("KMWSDLAccountController.GetAccountList: Get getListResponse.");
					get_account_information_listRequest list_request 
						= new get_account_information_listRequest();
					list_request.enumeration = create_response.enumeration;
					get_account_information_listResponse list_response
						= service.get_account_information_list(list_request);
					Log.Debug("KMWSDLAccountController.GetAccountList: getListResponse.result == " + list_response.result.ToString());
					if(list_response.result == RESULT_CODE_TYPE.PREPARING_NOW) {
						//取得作業中はSleepして待つ
						Log.Debug("KMWSDLAccountController.GetAccountList: Go to sleep for a while");
						System.Threading.Thread.Sleep(waitForAWhileConst);
						continue;
					}
					else if(list_response.result != RESULT_CODE_TYPE.SUCCESS
									&& list_response.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE) {
						// Any other result ends the listing with exc_timeout, and accounts already
						// announced through events are not withdrawn.
						Log.Error("KMWSDLAccountController.GetAccountList: getListResponse.result == " + list_response.result.ToString());
						throw new Exceptions.AccountOperatorException("exc_timeout");
					}

					//リクエストの処理を中止
					if(isCancled) return accountList;

					//部門情報のキャッシュ
					accountListCache = list_response.account_information;

					//カウンタ情報取出し
					foreach(ACCOUNT_INFORMATION_ENTRY response in list_response.account_information) {

						//リクエストの処理を中止
						if(isCancled) return accountList;

						// Each account is keyed by the group code the device returned.
						// AccountInformationConfig then fills the name, limits and fax restriction
						// from the same entry.
						AccountsValue banner = new AccountsValue(response.group.code);

						//Accountsに部門情報１件分をセットする
						banner = AccountInformationConfig(banner, response);
						// GetCounters makes one get_counter call per account, so a page of 20
						// entries costs 20 extra SOAP round trips.
						banner = GetCounters(banner);
						
						//SC2784はSOAPで得られるものは編集中データが反映されたもののため、
						//印刷カウンタはカウンタモードから情報を引き直す
						banner = snmpController.Counteradjust(banner
							, deviceValue.BalancePattern
							, deviceValue.FaxPortNum
							, deviceValue.MediaSize
							, true);

						//リスト追加
						accountList.AddAccount(banner);
						
						// 取得アカウント情報通知
						AccountsControllerResult accountsRsult = new AccountsControllerResult();
						accountsRsult.DeviceID = DeviceID;
						accountsRsult.Result = true;
						accountsRsult.Account = banner;
						accountsRsult.Count = 1;
						// A cancel arriving here keeps this account in the list but fires no event
						// for it, and break ends the page. After that, either the final-page check
						// ends the loop or the next pass returns the list.
						if(isCancled) {
							break;
						}
						if(!isCancled){
							GlobalEventArgs eventArgs = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
							eventArgs.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", accountsRsult);
							EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, eventArgs);
						}
					}
					// The entries of the last page are processed before this check, so nothing on
					// the final page is skipped.
					if(list_response.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE) {
						break;
					}
				}
				Log.Debug("KMWSDLAccountController.GetAccountList: List was gotten. try to destroy enumeration");
				// Destroying the enumeration is best effort. A failure is only logged, and the
				// collected list is still returned.
				try{
					destroy_account_information_enumerationRequest destroy_request = 
						new destroy_account_information_enumerationRequest();
					destroy_request.enumeration = create_response.enumeration;
					service.destroy_account_information_enumeration(destroy_request);
				}catch(Exception ex){
					Log.Error("KMWSDLAccountController.GetAccountList.Exceprion.Message: " + ex.Message);
					Log.Error("KMWSDLAccountController.GetAccountList.Exceprion.StackTrace: " + ex.StackTrace);
				}
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.GetAccountList.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.GetAccountList.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}finally{
				manager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
			}

			Log.Debug("KMWSDLAccountController.GetAccountList: GetAccountList finished.");
			return accountList;
		}

		/// <summary>
		/// Logs in and stores the token on the proxy. The method returns true only after a
		/// successful login, because Login throws AccountAuthenticationException on every failure.
		/// </summary>
		public override bool UnlockSecurity(){
			Login();
			return true;
		}
		
		/// <summary>
		/// Logs out and clears the token. It returns true even if the logout request failed, since
		/// Logout ignores its own errors.
		/// </summary>
		public override bool LockSecurity(){
			Logout();
			return true;
		}

		/// <summary>
		/// Returns accountMdoel as it stands; the constructor copies this reference into
		/// accountModel.
		/// </summary>
		public override AccountModel GetModelInfo() {
			return accountMdoel;
		}



		/// <summary>
		/// Fills the SNMP-derived fields of the given AccountsDeviceValue: MFP flag, fax port
		/// count, metric flag, account count, count limits and media lists. The SNMP controller has
		/// to be unlocked first, and a false unlock result throws exc_obtain_counter_base inside
		/// the try.
		/// </summary>
		private AccountsDeviceValue SnmpSetting(AccountsDeviceValue value) {
			
			try {
				SNMP.SNMPAccountController snmpCon = SNMP.SNMPAccountController.GetController(Params, ModelName, DeviceID);
				bool snmpLock = snmpCon.UnlockSecurity();
				if(snmpLock) {
					value.MfpModel = snmpCon.IsMfpModel();
					value.FaxPortNum = snmpCon.GetFaxPortNum();
					value.Japan_Metric = snmpCon.GetJapanMetric();
					value.AccountsNum = snmpCon.GetAccountCount();
					value.CountLimit_Base = snmpCon.CountLimitBase();
					value.CountLimit_Max = snmpCon.CountLimitMax();
					value.MediaSizeList = snmpCon.GetMediaNameList();
					value.MediaTypeList = snmpCon.GetMediaTypeList();
				}
				else {
					Log.Error("KMWSDLAccountController.SnmpSetting: UnlockSecurity");
					throw new Exceptions.AccountOperatorException("exc_obtain_counter_base");
				}
			}
			catch {
				// The bare catch answers every failure, including the one thrown above, by
				// returning value with the fields set so far. On a failed unlock, none of the SNMP
				// fields are set by this method.
				return value;
			}
			
			return value;
		}

		/// <summary>
		/// Authenticates against the device's separate authentication service and stores the
		/// returned usertoken on the account proxy. The method is local when the login parameters
		/// ask for it; otherwise it comes from get_authentication_status. There,
		/// LOCAL_AUTHENTICATION and OFF both log in locally, and NETWORK_AUTHENTICATION logs in
		/// over the network.
		/// </summary>
		private void Login()
		{
			Log.Debug("KMWSDLAccountController.Login: Login called.");
			// Without a proxy there is nowhere to store a token, so the method fails before any
			// network call.
			if(service == null) {
				Log.Error("KMWSDLAccountController.Login: service == null.");
				throw new Exceptions.AccountAuthenticationException("exc_timeout");
			}
			try
			{
				// A new authentication proxy is built for every login. It is pointed at
				// soapParams.Uri by replacing the fixed default base in its Url, and it gets the
				// same timeout floor as the account proxy.
				AuthenticationAuthorizationService authAccount = new AuthenticationAuthorizationService();
				// URLの接続先をデバイスのURIに変更
				authAccount.Url = authAccount.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
				// Timeout設定
				authAccount.Timeout = soapParams.SoapTimeout;
				if ( authAccount.Timeout < minTimeOut ){
					//デフォルト値ではどうしてもlogin_systemのレスポンスが帰ってこないため30秒を最低のタイムアウト値として使用する
					authAccount.Timeout = minTimeOut;
				}
				// The request gets its authentication method first, then the user ID, then the
				// password string produced by PasswordEncrypt from both the user ID and the
				// password.
				login_systemRequest loginSystemRequest = new login_systemRequest();
				// ログイン方式がローカルの場合
				if(adaptorParams.AdaptorLoginParams.IsLocalAuthentication)
					// ローカルにセット
					loginSystemRequest.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
				// それ以外の場合はデバイスに認証方式を問い合わせる
				else {
					// SOAPリクエスト作成
					get_authentication_statusRequest status_request =
						new get_authentication_statusRequest();
					// 要求送信
					get_authentication_statusResponse response =
						authAccount.get_authentication_status(status_request);
					// ログイン状態取得できない場合
					if(response.result != RESULT_CODE_TYPE.SUCCESS)
					{
						Log.Error("KMWSDLAccountController.Login: statusResponse.result == " + response.result);
						throw new Exceptions.AccountAuthenticationException("exc_timeout");
					}

					
					// 返ってきた形に応じ制御
					switch(response.authentication_method)
					{
					// A status value with no case here leaves authentication_method untouched by
					// this switch.
					case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
					case AUTHENTICATION_STATUS_TYPE.OFF:
						loginSystemRequest.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
						break;
					case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
						loginSystemRequest.authentication_method = AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
						break;
					}
				}
				// ユーザー名を取得
				loginSystemRequest.userid = adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting;
				// パスワードを暗号化し代入
				loginSystemRequest.password = new global::KMWSDL.PasswordEncrypt.PasswordEncrypt().getPasswordString( adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting,adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting);

				// 要求送信
				login_systemResponse loginResponse = authAccount.login_system(loginSystemRequest);
				// 返り値確認
				if(loginResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					// A rejected login is thrown as auth_fail here, then wrapped again by the
					// catch below, which also clears UserToken.
					Log.Error("KMWSDLAccountController.Login: loginResponse.result == " + loginResponse.result);
					throw new Exceptions.AccountAuthenticationException(ControllerHelperLI.GetLocalized("auth_fail"));
				}

				// 返り値からUserTokenを取得しサービスにセット
				service.UserToken = loginResponse.usertoken;
				Log.Debug("KMWSDLAccountController.Login: Login called. service.UserToken set.");
			}
			catch(System.Exception e)
			{
				// Every failure ends here, including the status and login result checks thrown
				// above. The token is cleared, and a new AccountAuthenticationException with the
				// localized auth_fail text replaces the original, whose message survives only in
				// the log.
				service.UserToken = null;
				Log.Error("KMWSDLAccountController.Login: Exeption.Message: " + e.Message);
				Log.Error("KMWSDLAccountController.Login: Exeption.StackTrace: " + e.StackTrace);
				throw new Exceptions.AccountAuthenticationException(ControllerHelperLI.GetLocalized("auth_fail"));
			}
			Log.Debug("KMWSDLAccountController.Login: Login Finished.");
		}
		
		/// <summary>
		/// Ends the session if a token is held, using a fresh authentication proxy with the same
		/// URI and timeout handling as Login. Errors from the logout call are ignored. When a proxy
		/// exists, the finally block clears the token whatever happened.
		/// </summary>
		private void Logout() {
			Log.Debug("KMWSDLAccountController.Logout: Logout called.");
			if(service == null) {
				return;
			}
			try
			{
				// With no token there is no session to end, so no request is sent, though finally
				// still runs.
				if(service.UserToken != null)
				{
					
					AuthenticationAuthorizationService authAccount = new AuthenticationAuthorizationService();
					// URLの接続先をデバイスのURIに変更
					authAccount.Url = authAccount.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
					// Timeout設定
					authAccount.Timeout = soapParams.SoapTimeout;
					if ( authAccount.Timeout < minTimeOut ){
						authAccount.Timeout = minTimeOut;
					}
					logout_systemRequest logoutSystemRequest = new logout_systemRequest();
					logoutSystemRequest.usertoken = service.UserToken;
					Log.Debug("KMWSDLAccountController.Logout: Logout called.");
					authAccount.logout_system(logoutSystemRequest);
					
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				service.UserToken = null;
				Log.Debug("KMWSDLAccountController.Logout: Logout Finished.");
			}
		}
		
		/// <summary>
		/// Creates the account proxy for soapParams.Uri and runs Login, then Logout. This checks
		/// the connection and credentials once at construction and leaves no token behind, so a
		/// later UnlockSecurity has to log in again. A failed login propagates out of the
		/// constructor.
		/// </summary>
		private void StartService() {
			service = new AccountManagementService();
			// URLの接続先をデバイスのURIに変更
			service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
			service.Timeout = soapParams.SoapTimeout;
			Login();
			Logout();
		}

		/// <summary>
		/// Logs out and drops the proxy; after this, Login throws and Logout returns at once.
		/// </summary>
		private void EndService() {
			Logout();
			service = null;
		}

		/// <summary>
		/// Copies one ACCOUNT_INFORMATION_ENTRY into an AccountsValue: code, name, reading, fax
		/// port restriction, and the count and mode of each limit kind. New balance item and limit
		/// objects are created for AccountIndex before the limits are read, so kinds the device did
		/// not send keep those objects' initial values.
		/// </summary>
		private AccountsValue AccountInformationConfig(AccountsValue accountsValue, ACCOUNT_INFORMATION_ENTRY response){
			
			accountsValue.AccountID = response.group.code;

			// A null name or furigana leaves the AccountsValue field as it was. The marker
			// "others-department" becomes the name "Other" and an empty reading.
			if(response.group.name != null) {
				if(response.group.name.Equals("others-department")) {
					accountsValue.AccountName = "Other";
				}else {
					accountsValue.AccountName = response.group.name;
				}
			}
			if(response.group.furigana != null) {
				if(response.group.furigana.Equals("others-department")) {
					accountsValue.AccountSubName = "";
				}else {
					accountsValue.AccountSubName = response.group.furigana;
				}
			}

			//部門単位のファクス送信制限
			if(response.limit != null) {
				//FAX宛先制約
				switch(response.limit.limit_fax_port) {
				// The device names the port that stays usable, while AccountsValue names the
				// blocked one: PORT_1_ONLY becomes Inhibition_Port2, and PORT_2_ONLY becomes
				// Inhibition_Port1. CreateSetData applies the reverse mapping.
				case LIMIT_FAX_PORT_TYPE.PORT_1_ONLY:
					accountsValue.FaxPortRestriction = faxPortRestrictions.Inhibition_Port2;
					break;
				case LIMIT_FAX_PORT_TYPE.PORT_2_ONLY:
					accountsValue.FaxPortRestriction = faxPortRestrictions.Inhibition_Port1;
					break;
				case LIMIT_FAX_PORT_TYPE.NONE:
					accountsValue.FaxPortRestriction = faxPortRestrictions.No_Restriction;
					break;
				default:
					accountsValue.FaxPortRestriction = faxPortRestrictions.Unknouwn;
					break;
				}
			}else {
				accountsValue.FaxPortRestriction = faxPortRestrictions.Unknouwn;
			}
			
			accountsValue.BalItemValue = new AccountsBalanceItemValue(accountsValue.AccountIndex);
			accountsValue.BalLimitValue = new AccountsBalanceLimitValue(accountsValue.AccountIndex);
			
			RESTRICTION_SETTING_ENTRY limitValue;
			// The null check sits in the loop condition, so a missing limit block skips all limit
			// settings. Only kinds with a case below are copied, and others are ignored.
			for(int i = 0; response.limit != null && i < response.limit.limit_setting.Length; i++) {
				limitValue = response.limit.limit_setting[i];
				switch(limitValue.kind) {
				case COUNTER_KIND_TYPE.TOTAL_PRINT:
					// count arrives unsigned and is cast to int. Every kind maps LIMIT to
					// CounterLimit, PROHIBIT to RejectUsage, NONE to OFF, and anything else to
					// Unknown.
					accountsValue.BalItemValue.BalItem_TotalPrint = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.TOTAL_FULL_COLOR:
					accountsValue.BalItemValue.BalItem_TotalFullColorPrint = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.TOTAL_SINGLE_COLOR:
					accountsValue.BalItemValue.BalItem_TotalMonoColorPrint = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.COPY_TOTAL:
					accountsValue.BalItemValue.BalItem_CopyTotal = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.Unknown;
						break;
					}
					break;
				
				case COUNTER_KIND_TYPE.COPY_FULL_COLOR:
					accountsValue.BalItemValue.BalItem_CopyFullColor = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.Unknown;
						break;
					}
					break;
				
				case COUNTER_KIND_TYPE.COPY_SINGLE_COLOR:
					accountsValue.BalItemValue.BalItem_CopyMonoColor = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.Unknown;
						break;
					}
					break;
				
				case COUNTER_KIND_TYPE.PRINTER_TOTAL:
					accountsValue.BalItemValue.BalItem_PrinterTotal = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.PRINTER_COLOR:
					// PRINTER_COLOR fills BalItem_PrinterColor for the count but
					// BalLim_PrinterFullColor for the mode; CreateSetData reads the same pair when
					// it sends PRINTER_COLOR back.
					accountsValue.BalItemValue.BalItem_PrinterColor = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.SCAN_OTHER:
					accountsValue.BalItemValue.BalItem_ScanOther = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.Unknown;
						break;
					}
					break;

				case COUNTER_KIND_TYPE.FAX_SEND:
					accountsValue.BalItemValue.BalItem_FaxSend = (int)limitValue.count;

					switch(limitValue.mode) {
					case LIMIT_TYPE.LIMIT:
						accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.CounterLimit;
						break;
					case LIMIT_TYPE.PROHIBIT:
						accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.RejectUsage;
						break;
					case LIMIT_TYPE.NONE:
						accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.OFF;
						break;
					default:
						accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.Unknown;
						break;
					}
					break;
				}
			}

			return accountsValue;
		}
		
		/// <summary>
		/// Fetches one account by code with search_account_information_by_code and converts it
		/// through AccountInformationConfig. GetAccount uses it as its first step, and
		/// CreateSetData uses it in edit mode to recover the current limit mode and count.
		/// </summary>
		public AccountsValue GetAccountInformation(AccountsValue accountsValue, string AccountCode) {

			Log.Debug("KMWSDLAccountController.GetAccountInformation: Get getResponse.");

			//その他部門のコードを変換
			if(AccountCode == "Other") {
				AccountCode = "OTHER";
			}
			
			// SOAPリクエスト作成
			search_account_information_by_codeRequest get_request = new search_account_information_by_codeRequest();

			// 部門コード
			get_request.code = AccountCode;

			// 要求送信
			search_account_information_by_codeResponse get_response = service.search_account_information_by_code(get_request);
			// レスポンス分類
			if(get_response.result != RESULT_CODE_TYPE.SUCCESS) {
				// エラー内容に応じて処理を分ける
				switch(get_response.result) {
				// Not-found becomes exc_nosuch_account, and other results become exc_unexpected.
				// Called from CreateSetData, either error aborts the whole batch before it is
				// sent.
				case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
					Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_nosuch_account");

				default:
					Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}
			}
			
			//部門情報を格納する
			accountsValue = AccountInformationConfig(accountsValue ,get_response.account_information);

			//帰ってきた部門がその他部門なら名称を変換する
			if(accountsValue.AccountName == "OTHER") {
				// After conversion, a device name "OTHER" is shown as "Other" and a reading
				// "OTHER" becomes empty, matching the "others-department" handling in
				// AccountInformationConfig.
				accountsValue.AccountName = "Other";
			}
			//名前なしの場合はブランクを置く
			if(accountsValue.AccountSubName == "OTHER") {
				accountsValue.AccountSubName = "";
			}
			
			return accountsValue;
		}
		
		//部門登録に必要なデータ変換処理を共通化
        private ACCOUNT_INFORMATION_ENTRY[] CreateSetData(AccountsValue[] accounts, ACCOUNT_INFORMATION_ENTRY[] value, bool add_new) {
            
			// Turns AccountsValue items into ACCOUNT_INFORMATION_ENTRY items for add or update.
			// value needs at least accounts.Length slots; EditAccounts and AddAccounts size it to
			// the batch. The device settings decide which limit kinds are sent. Spilit allows copy
			// and printer kinds, Total allows total kinds, non-MFP models allow printer kinds,
			// scan needs an MFP model, and fax needs FaxPortNum above 0.
			try {

				//ACCOUNT_MANAGEMENT_ENTRY用
				AccountsDeviceValue copyValue = new AccountsDeviceValue();
				// One device settings read per call, which also runs SnmpSetting. Its
				// BalancePattern, FaxPortNum and CountLimit_Max apply to every account in the
				// batch.
				copyValue = GetDeviceAccountSettings();
				
				// データ作成注意
				for(int Temp = 0; Temp < accounts.Length; Temp++) {
					//ACCOUNT_INFORMATION_ENTRYを用意
					value[Temp] = new ACCOUNT_INFORMATION_ENTRY();

					//部門コードの用意
					value[Temp].group = new ACCOUNT_GROUP_ENTRY();

					//ACCOUNT_RESTRICTION_SETTING_ENTRYを用意
					value[Temp].limit = new ACCOUNT_RESTRICTION_SETTING_ENTRY();
				}
				
				// データ作成
	            int key = 0;
	            // key is the output slot and advances once per account, so value[k] always
	            // corresponds to accounts[k].
	            foreach (AccountsValue account in accounts) {
					//ACCOUNT_INFORMATION_ENTRYを用意
					value[key].group = new ACCOUNT_GROUP_ENTRY();
					value[key].limit = new ACCOUNT_RESTRICTION_SETTING_ENTRY();

					//部門コードの設定
					value[key].group.code = account.AccountID;

					//その他部門のコードを変換
					if(value[key].group.code == "Other") {
						// The code "Other" becomes the device code "OTHER", and that account is
						// sent without a name or a reading.
						value[key].group.code = "OTHER";
					}
					//その他部門の場合は部門名称を与えない
					if(value[key].group.code != "OTHER" && accountModel.Caption) {
						
						// Names are sent only when the model supports captions. Example: AccountID
						// "12", AccountName "" and AccountSubName null give name "12", then
						// furigana "" copied from AccountName, which the blank check below turns
						// into "12". With AccountName null, the copied furigana stays null, since
						// the blank checks compare only with "".
						if(account.AccountName == null || account.AccountName == "" ) {
							value[key].group.name = account.AccountID;
						}
						else {
							value[key].group.name = account.AccountName;
						}
						if(account.AccountSubName == null||account.AccountSubName == "" ) {
							//ふりがなを設定しなかった場合は名称を設定する
							value[key].group.furigana = account.AccountName;
						}
						else {
							value[key].group.furigana = account.AccountSubName;
						}

						//空白はidを入れる
						if(value[key].group.name == "") {
							value[key].group.name = value[key].group.code;
						}
						//空白は名称を入れる
						if(value[key].group.furigana == "") {
							value[key].group.furigana = value[key].group.name;
						}
					}
					if(account.BalItemValue!=null){
						// Fax port restriction is sent only on two-port devices and only for a
						// known restriction. The mapping is the reverse of
						// AccountInformationConfig.
						if(account.FaxPortRestriction!=faxPortRestrictions.Unknouwn
						   &&copyValue.FaxPortNum==2){
							switch(account.FaxPortRestriction) {
							case faxPortRestrictions.Inhibition_Port1:
								value[key].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.PORT_2_ONLY;
								value[key].limit.limit_fax_portSpecified = true;
								break;
							case faxPortRestrictions.Inhibition_Port2:
								value[key].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.PORT_1_ONLY;
								value[key].limit.limit_fax_portSpecified = true;
								break;
							case faxPortRestrictions.No_Restriction:
								value[key].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.NONE;
								value[key].limit.limit_fax_portSpecified = true;
								break;
							}
						}
						
						//limitレスポンスの配列数算定
						int totalLimitArray = 0;
						// This counting pass and the filling pass below test the same ten
						// conditions in the same order, so each included kind gets exactly one
						// pre-created entry; changing one list without the other breaks that
						// match. Example on an MFP in Total mode with one fax port and all limits
						// known: FAX_SEND, SCAN_OTHER, TOTAL_FULL_COLOR, TOTAL_SINGLE_COLOR and
						// TOTAL_PRINT, giving five entries.
						if(account.BalLimitValue.BalLim_PrinterFullColor!=balanceLimits.Unknown
							&&(copyValue.BalancePattern==balancePatterns.Spilit||!accountMdoel.IsMFP)){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_FaxSend!=balanceLimits.Unknown
							&&copyValue.FaxPortNum>0){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_CopyFullColor!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Spilit){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_CopyMonoColor!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Spilit){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_ScanOther!=balanceLimits.Unknown
							&&accountMdoel.IsMFP){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_CopyTotal!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Spilit){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_TotalFullColorPrint!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Total){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_TotalMonoColorPrint!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Total){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_TotalPrint!=balanceLimits.Unknown
							&&copyValue.BalancePattern==balancePatterns.Total){
							totalLimitArray++;
						}
						if(account.BalLimitValue.BalLim_PrinterTotal!=balanceLimits.Unknown
							&&(copyValue.BalancePattern==balancePatterns.Spilit||!accountMdoel.IsMFP)){
							totalLimitArray++;
						}

						//配列数確保
						value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[totalLimitArray];

						// When none of the account's limits qualify, one fallback entry is still
						// sent: TOTAL_PRINT for MFPs in Total mode and COPY_TOTAL otherwise. New
						// accounts send mode NONE with the default count. Edits copy the mode and
						// count from the account's current record on the device.
						if(totalLimitArray==0){
							AccountsValue currentValue
								= new AccountsValue(account.AccountID);
							//put_requestにバランスパターン情報がないため、gateAccountでバランスパターン情報の取れるようにしておく
							if(add_new.Equals(false)){
								// In edit mode this costs one extra search call per such account,
								// and a code missing on the device raises exc_nosuch_account from
								// here.
								currentValue = GetAccountInformation(currentValue, account.AccountID);
							}
							if(accountModel.IsMFP && copyValue.BalancePattern== balancePatterns.Spilit){
								//MFP全機種・機能
								//コピーモード分割
								value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
								value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
								value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.COPY_TOTAL;
								if(add_new.Equals(true)){
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
								}else{
									switch(currentValue.BalLimitValue.BalLim_CopyTotal){
										case balanceLimits.CounterLimit:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
											break;
										case balanceLimits.RejectUsage:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
											break;
										case balanceLimits.OFF:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
											break;
									}
									value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_CopyTotal;
								}
							}else if(accountModel.IsMFP && copyValue.BalancePattern == balancePatterns.Total){
								//MFP全機種・機能
								//合算モード
								value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
								value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
								value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.TOTAL_PRINT;
								if(add_new.Equals(true)){
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
								}else{
									switch(currentValue.BalLimitValue.BalLim_TotalPrint){
										case balanceLimits.CounterLimit:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
											break;
										case balanceLimits.RejectUsage:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
											break;
										case balanceLimits.OFF:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
											break;
									}
									value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_TotalPrint;
								}
							}else{
								//SP等の特殊機種・機能
								value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
								value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
								value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.COPY_TOTAL;
								//変更モードとしてのadd_new（EditAccountsのみfalse）のとき、指定なしとする
								if(add_new.Equals(true)){
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
								}else{
									switch(currentValue.BalLimitValue.BalLim_CopyTotal){
										case balanceLimits.CounterLimit:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
											break;
										case balanceLimits.RejectUsage:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
											break;
										case balanceLimits.OFF:
											value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
											break;
									}
									value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_CopyTotal;
								}
							}
						}else{
							
							// All entries are created up front so the filling pass can set kind,
							// count and mode by index. userLimitNum is the next free index and
							// finishes equal to totalLimitArray.
							for(int i=0;i<totalLimitArray;i++){
								value[key].limit.limit_setting[i] = new RESTRICTION_SETTING_ENTRY();
							}
							int userLimitNum = 0;
							//SC664
							//PatternMode
							if(account.BalLimitValue.BalLim_PrinterFullColor!=balanceLimits.Unknown
								&&(copyValue.BalancePattern==balancePatterns.Spilit||!accountMdoel.IsMFP)){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.PRINTER_COLOR;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_PrinterColor==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_PrinterColor;
								}
								switch(account.BalLimitValue.BalLim_PrinterFullColor){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							//FaxRestriction
							if(account.BalLimitValue.BalLim_FaxSend!=balanceLimits.Unknown
								&&copyValue.FaxPortNum>0){
								// FAX_SEND needs only a fax-capable device (FaxPortNum above 0),
								// whatever BalancePattern holds.
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.FAX_SEND;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_FaxSend==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_FaxSend;
								}
								switch(account.BalLimitValue.BalLim_FaxSend){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							//full
							if(account.BalLimitValue.BalLim_CopyFullColor!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Spilit){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.COPY_FULL_COLOR;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_CopyFullColor==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_CopyFullColor;
								}
								switch(account.BalLimitValue.BalLim_CopyFullColor){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							//mono
							if(account.BalLimitValue.BalLim_CopyMonoColor!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Spilit){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.COPY_SINGLE_COLOR;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_CopyMonoColor==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_CopyMonoColor;
								}
								switch(account.BalLimitValue.BalLim_CopyMonoColor){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							//SC2784
							//sc
							if(account.BalLimitValue.BalLim_ScanOther!=balanceLimits.Unknown
								&&accountMdoel.IsMFP){
								// SCAN_OTHER is sent on any MFP model, whatever BalancePattern
								// holds.
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.SCAN_OTHER;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_ScanOther==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_ScanOther;
								}
								switch(account.BalLimitValue.BalLim_ScanOther){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							if(account.BalLimitValue.BalLim_CopyTotal!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Spilit){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.COPY_TOTAL;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_CopyTotal==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_CopyTotal;
								}
								switch(account.BalLimitValue.BalLim_CopyTotal){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							if(account.BalLimitValue.BalLim_TotalFullColorPrint!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Total){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.TOTAL_FULL_COLOR;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_TotalFullColorPrint==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_TotalFullColorPrint;
								}
								switch(account.BalLimitValue.BalLim_TotalFullColorPrint){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							if(account.BalLimitValue.BalLim_TotalMonoColorPrint!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Total){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.TOTAL_SINGLE_COLOR;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_TotalMonoColorPrint==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_TotalMonoColorPrint;
								}
								switch(account.BalLimitValue.BalLim_TotalMonoColorPrint){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							//total
							if(account.BalLimitValue.BalLim_TotalPrint!=balanceLimits.Unknown
								&&copyValue.BalancePattern==balancePatterns.Total){
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.TOTAL_PRINT;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_TotalPrint==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_TotalPrint;
								}
								switch(account.BalLimitValue.BalLim_TotalPrint){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
							if(account.BalLimitValue.BalLim_PrinterTotal!=balanceLimits.Unknown
								&&(copyValue.BalancePattern==balancePatterns.Spilit||!accountMdoel.IsMFP)){
								// PRINTER_TOTAL is the last kind in both passes, so when it
								// applies it fills the final index of the array.
								value[key].limit.limit_setting[userLimitNum].kind = COUNTER_KIND_TYPE.PRINTER_TOTAL;
								//nofixのとき件数に値を入れる
								if(account.BalItemValue.BalItem_PrinterTotal==-1){
									value[key].limit.limit_setting[userLimitNum].count = (uint)copyValue.CountLimit_Max;
								}else{
									value[key].limit.limit_setting[userLimitNum].count = (uint)account.BalItemValue.BalItem_PrinterTotal;
								}
								switch(account.BalLimitValue.BalLim_PrinterTotal){
									case balanceLimits.CounterLimit:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.LIMIT;
										break;
									case balanceLimits.RejectUsage:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.PROHIBIT;
										break;
									case balanceLimits.OFF:
										value[key].limit.limit_setting[userLimitNum].mode = LIMIT_TYPE.NONE;
										break;
								}
								userLimitNum++;
							}
						}
					}else if(accountModel.IsMFP && copyValue.BalancePattern == balancePatterns.Spilit){
						//MFP全機種・機能
						//コピーモード分割
						value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
						// Accounts without balance items get the same single fallback entry as the
						// zero-limit case above, and the current record is fetched only in edit
						// mode. No fax port restriction is sent for them.
						value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
						value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.COPY_TOTAL;
						AccountsValue currentValue =  new AccountsValue(account.AccountID);
						//変更モードとしてのadd_new（EditAccountsのみfalse）のとき、指定なしとする
						if(!add_new.Equals(true)){
							currentValue = GetAccountInformation(currentValue, account.AccountID);
							switch(currentValue.BalLimitValue.BalLim_CopyTotal){
								case balanceLimits.CounterLimit:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
									break;
								case balanceLimits.RejectUsage:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
									break;
								case balanceLimits.OFF:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
									break;
							}
							value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_CopyTotal;
						}else{
							value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
						}
					}else if(accountModel.IsMFP && copyValue.BalancePattern == balancePatterns.Total){
						//MFP全機種・機能
						//合算モード
						value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
						value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
						value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.TOTAL_PRINT;
						AccountsValue currentValue =  new AccountsValue(account.AccountID);
						if(!add_new.Equals(true)){
							currentValue = GetAccountInformation(currentValue, account.AccountID);
							switch(currentValue.BalLimitValue.BalLim_TotalPrint){
								case balanceLimits.CounterLimit:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
									break;
								case balanceLimits.RejectUsage:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
									break;
								case balanceLimits.OFF:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
									break;
							}
							value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_TotalPrint;
						}else{
							value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
						}
					}else{
						//SP等の特殊機種・機能
						value[key].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
						value[key].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
						value[key].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.COPY_TOTAL;
						AccountsValue currentValue =  new AccountsValue(account.AccountID);
						if(!add_new.Equals(true)){
							currentValue = GetAccountInformation(currentValue, account.AccountID);
							switch(currentValue.BalLimitValue.BalLim_CopyTotal){
								case balanceLimits.CounterLimit:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.LIMIT;
									break;
								case balanceLimits.RejectUsage:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.PROHIBIT;
									break;
								case balanceLimits.OFF:
									value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
									break;
							}
							value[key].limit.limit_setting[0].count = (uint)currentValue.BalItemValue.BalItem_CopyTotal;
						}else{
							value[key].limit.limit_setting[0].mode = LIMIT_TYPE.NONE;
						}
					}
					// Advancing key after every branch keeps output slots aligned with input
					// accounts.
					key++;
				}
				
			}
			catch(Exception ex){
				Log.Error("KMWSDLAccountController.CreateSetData.Exceprion.Message: " + ex.Message);
				Log.Error("KMWSDLAccountController.CreateSetData.Exceprion.StackTrace: " + ex.StackTrace);
				if (ex is Exceptions.AccountControllerException) throw ex;
				throw new Exceptions.AccountOperatorException("exc_timeout");
			}
            return value;
        }

		//指定部門のカウント情報取得
		public AccountsValue GetCounters(AccountsValue value) {

			// Reads all counters of one account by AccountID with get_counter and stores each
			// known kind in its Count_ field, ignoring kinds with no case. It then derives the
			// totals the device did not report. Throughout that derivation a value of -1 counts as
			// not reported.
			Log.Debug("KMWSDLAccountController.GetCounters: Get getResponse.");

			accountListCache = null;

			// SOAPリクエスト作成
			get_counterRequest get_request = new get_counterRequest();

			// 部門コード
			get_request.code = value.AccountID;

			// 要求送信
			get_counterResponse get_response = service.get_counter(get_request);

			// レスポンス分類
			if(get_response.result != RESULT_CODE_TYPE.SUCCESS) {
				// エラー内容に応じて処理を分ける
				switch(get_response.result) {
				// Not-found becomes exc_nosuch_account, and any other failure becomes
				// exc_unexpected. Either error leaves value without derived totals.
				case RESULT_CODE_TYPE.ACCOUNT_INFORMATION_NOT_FOUND_ERROR:
					Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_nosuch_account");

				default:
					Log.Error("KMWSDLAccountController.EditAccount: update_accountResponse.result == " + get_response.result);
					throw new Exceptions.AccountOperatorException("exc_unexpected");
				}
			}

			ACCOUNT_COUNTER_ENTRY temp;
			for(int i = 0; i < get_response.counter.Length; i++) {
				temp = get_response.counter[i];
				switch(temp.kind) {

				case COUNTER_KIND_TYPE.TOTAL_PRINT:
					value.Count_TotalPrint = (int)temp.count;
					break;

				case COUNTER_KIND_TYPE.TOTAL_FULL_COLOR:
					value.Count_TotalFullColorPrint = (int)temp.count;
					break;
				
				case COUNTER_KIND_TYPE.COPY_FULL_COLOR:
					value.Count_CopyFullColor = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.COPY_SINGLE_COLOR:
					value.Count_CopyMonoColor = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.COPY_BLACK_AND_WHITE:
					value.Count_CopyBlackWhite = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.PRINTER_COLOR:
					value.Count_PrinterFullColor = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.PRINTER_BLACK_AND_WHITE:
					value.Count_PrinterBlackWhite = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.SCAN_COPY:
					//SC664
					value.Count_ScanCopy = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.SCAN_FAX:
					//SC664
					value.Count_ScanFax = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.SCAN_OTHER:
					//SC4p10
					value.Count_ScanOther = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.FAX_SEND:
					value.Count_FaxSend = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.FAX_PRINT:
					//SC664
					value.Count_FaxReceivePrint = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.DUPLEX_PRINT:
					//SC4p10
					value.Count_Duplex = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.SIMPLEX_PRINT:
					//SC4p10
					value.Count_Simplex = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.NON_NUP_PRINT:
					//SC4p10
					value.Count_NupNone = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.TWO_IN_ONE_PRINT:
					//SC4p10
					value.Count_NupTwoInOne = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.FOUR_IN_ONE_PRINT:
					//SC664
					value.Count_NupFourInOne = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_1:
					//SC4p10
					value.Count_Media1 = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_2:
					//SC4p10
					value.Count_Media2 = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_3:
					//SC4p10
					value.Count_Media3 = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_4:
					//SC4p10
					value.Count_Media4 = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_5:
					//SC4p10
					value.Count_Media5 = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.MEDIA_COUNTER_OTHER:
					//SC664
					value.Count_MediaOther = (int)temp.count;
					break;
				case COUNTER_KIND_TYPE.FAX_SEND_TIME:
					value.FaxSendTime = (int)temp.count;
					break;
				}

			}

			//対象カウンタ：Total、PrintColor、PrintMono、CopyColor、CopyMono
			//取得編対象カウンタ：TotalPrint、TotalFullColorPrint、Count_CopyFullColor、CopyMonoColor、PrinterColor、PrinterBlackWhite
			if(value.Count_PrinterFullColor != -1 || value.Count_PrinterBlackWhite != -1){
				
				// The printer total is rebuilt from its color and black-and-white parts whenever
				// either part is reported, replacing any earlier Count_PrinterTotal. Example: 120
				// color and 30 black-and-white give 150; with black-and-white unreported it is
				// 120.
				value.Count_PrinterTotal = 0;
				if(value.Count_PrinterFullColor!=-1){
					value.Count_PrinterTotal += value.Count_PrinterFullColor;
				}
				if(value.Count_PrinterBlackWhite!=-1){
					value.Count_PrinterTotal += value.Count_PrinterBlackWhite;
				}
			}
			// The copy total sums full color, single color and black-and-white in the same way. A
			// reported single-color copy count is also copied into Count_TotalMonoColorPrint.
			if(value.Count_CopyFullColor != -1 || value.Count_CopyMonoColor != -1 || value.Count_CopyBlackWhite!=-1 ){
				value.Count_CopyTotal = 0;
				if(value.Count_CopyFullColor!=-1){
					value.Count_CopyTotal += value.Count_CopyFullColor;
				}
				if(value.Count_CopyMonoColor!=-1){
					value.Count_CopyTotal += value.Count_CopyMonoColor;
					value.Count_TotalMonoColorPrint = 0;
					value.Count_TotalMonoColorPrint = value.Count_CopyMonoColor;
				}
				if(value.Count_CopyBlackWhite!=-1){
					value.Count_CopyTotal += value.Count_CopyBlackWhite;
				}
			}
			//Totalが取得できなかった場合はCopyとPrinterの値から自力でトータル値を算出する
			if(value.Count_TotalFullColorPrint == -1){
				// The full-color total is derived only when TOTAL_FULL_COLOR was not reported. It
				// is copy full color plus printer full color, counting only the parts that were
				// reported.
				if(value.Count_CopyFullColor != -1 || value.Count_PrinterFullColor != -1){
					value.Count_TotalFullColorPrint = 0;
					if(value.Count_CopyFullColor!=-1){
						value.Count_TotalFullColorPrint += value.Count_CopyFullColor;
					}
					if(value.Count_PrinterFullColor!=-1){
						value.Count_TotalFullColorPrint += value.Count_PrinterFullColor;
					}
				}
			}
			//トータルが取得できなかったケース
			if(value.Count_TotalPrint == -1){
				// The grand total falls back to printer total plus copy total, both rebuilt above.
				// Example: printer 150 and copy 40 give 190 when TOTAL_PRINT was not reported.
				if(value.Count_PrinterTotal != -1 || value.Count_CopyTotal != -1){
					value.Count_TotalPrint = 0;
					if(value.Count_PrinterTotal!=-1){
						value.Count_TotalPrint += value.Count_PrinterTotal;
					}
					if(value.Count_CopyTotal!=-1){
						value.Count_TotalPrint += value.Count_CopyTotal;
					}
				}
			}
			// The scan total is reset to 0 only if some scan part is reported, so with no parts it
			// stays -1. Otherwise it is the sum of the reported copy, fax and other scan counts.
			if(value.Count_ScanTotal == -1 ){
				if(value.Count_ScanCopy != -1 || value.Count_ScanFax != -1 || value.Count_ScanOther != -1){
					value.Count_ScanTotal= 0;
				}
				if(value.Count_ScanCopy!=-1){
					value.Count_ScanTotal += value.Count_ScanCopy;
				}
				if(value.Count_ScanFax!=-1){
					value.Count_ScanTotal += value.Count_ScanFax;
				}
				if(value.Count_ScanOther!=-1){
					value.Count_ScanTotal += value.Count_ScanOther;
				}
			}
			// The black-and-white total is rebuilt from printer and copy black-and-white whenever
			// either is reported, counting only the parts that were reported.
			if(value.Count_PrinterBlackWhite != -1|| value.Count_CopyBlackWhite!= -1 ){
				value.Count_TotalBlackWhite = 0;
				if(value.Count_PrinterBlackWhite!=-1){
					value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
				}
				if(value.Count_CopyBlackWhite!=-1){
					value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
				}
			}

			return value;
		}
	}
}
