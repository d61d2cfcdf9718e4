/*
 * Shows a modal dialog for editing one device's accounting settings, then saves the edits on a
 * background progress window. ShowDialogForDevice builds a property controller from the account
 * info and device info stores, shows the form, and only on OK hands six positional parameters to
 * SaveDeviceAccountingSettings through a LoadingWindow. The save logs in as administrator, unlocks
 * security, writes the settings, may change the accounting administrator code and then rewrite the
 * stored connection logins, and relocks. It then either refreshes the device through polling
 * events or writes the edited value straight into the in-memory account DB. Results and errors are
 * reported through the IProgressSender, and the wasErrors flag decides in the finally block
 * whether the window closes or stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;

using AddRemove = Fenvevo.Account.Applications.AccountInfo.AddRemove;
using AccountInfoMemoryDB = Fenvevo.Account.Data.AccountInfoData.AccountInfoMemoryDB;
using AccountUtilites = Fenvevo.Account.Services.AccountInfoPolling.AccountUtilites;
using AccountInfoPolling = Fenvevo.Account.Services.AccountInfoPolling;

using log4net;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
	using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo; // inside: outside, the namespace AccountInfo hides it
	/// <summary>
	/// Sections dialog for one device's accounting settings; the static ShowDialogForDevice is the
	/// entry point that creates it, shows it and runs the save.
	/// </summary>
	public class DeviceAccountingSettingsForm : SectionsDialog
	{
		/// <summary>
		/// Shared by the static save path and the form instance alike.
		/// </summary>
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Handed to the SectionsDialog base constructor together with the device ids and the
		/// property controller.
		/// </summary>
		private const string sectionPath = "/Fenvevo/DeviceAccountingSettings/Sections";
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Icon, taskbar entry, refresh button and apply button are hidden, so the dialog's result
		/// is the only thing the caller acts on.
		/// </summary>
		public DeviceAccountingSettingsForm(IPropertyController propertyController, string[] ids, bool multiSet):base(sectionPath, ids, propertyController, multiSet)
		{
			InitializeComponent();
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.HideRefreshButton();
			this.HideApplyButton();
		}

		protected override string GetWindowText()
		{
			return LocalizeManager.GetLocalized("$this.Text");
		}

		private void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}

		/// <summary>
		/// Recomputes the changed flag from the whole properties panel on each notification instead
		/// of from the single entity, so reverting an edit can clear it again.
		/// </summary>
		public override void NotifyAboutPropertyChanged(PropertyEntity entity)
		{
			IsAnyProprtyChanged = pnlProperties.IsChanged();
		}

		/// <summary>
		/// Entry point for one device; every failure before or during the dialog is logged and
		/// shown in a message box, and nothing is rethrown.
		/// </summary>
		public static void ShowDialogForDevice(string deviceId)
		{
			try
			{
				AccountsDeviceValue aValue = GetDeviceAccountSettings(deviceId);

				// Get AccountInfoModel.
				string baseModelName = AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
				string modelName = AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
				string displayName = AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
				// The base model name is preferred, and the model name is used only when the base
				// model name is null.
				AccountModel model = ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(baseModelName ?? modelName);

				// Get Fax and Scanner settings
				object objFaxSupportFlag = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX");
				object objScannerSupportFlag = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_SCANNER");

				// Each support flag is true only when the stored value's text, lowercased, equals
				// "yes": "YES" gives true, while "Y" or a missing value gives false.
				DeviceAccountingSettingsPropertyController propertyController = new DeviceAccountingSettingsPropertyController(model, aValue, true, false, AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS"),
																															deviceId, modelName,
																															objFaxSupportFlag != null && objFaxSupportFlag.ToString().ToLower().Equals("yes"),
																															objScannerSupportFlag != null && objScannerSupportFlag.ToString().ToLower().Equals("yes"));
				DeviceAccountingSettingsForm editForm = new DeviceAccountingSettingsForm(propertyController, new string[] { deviceId }, false);
				// Any result other than OK leaves the device untouched.
				if (editForm.ShowDialog() == DialogResult.OK)
				{
					LoadingWindow lw = new LoadingWindow();
					lw.SetWindowCaption(editForm.Text);
					lw.IsCloseOnCancel(true);
					lw.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveDeviceAccountingSettings);
					// The order of these AddParameter calls must match the indexes read in
					// SaveDeviceAccountingSettings: 0 controller, 1 device id, 2 base model name,
					// 3 model name, 4 display name, 5 the refresh flag.
					lw.AddParameter((object)propertyController);
					lw.AddParameter((object)deviceId);
					lw.AddParameter((object)baseModelName);
					lw.AddParameter((object)modelName);
					lw.AddParameter((object)displayName);
					// Read after the dialog has closed, so it reflects the user's final edits; it
					// must stay a bool because the save unboxes it with a direct cast.
					lw.AddParameter(propertyController.IsNeedToRefresh);
					lw.DisableCancelButton = true;
					CoperUtilites.SetProgressStandardColumns(lw);
					lw.SetHeaderText(LocalizeManager.GetLocalized("Saving device accounting settings..."));
					lw.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				logger.Error("DeviceAccountingSettingsForm.ShowDialogForDevice", ex);
				MessageBox.Show(ex.Message, Fenvevo.Core.Services.Configuration.Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs on the LoadingWindow's worker with the parameters added in ShowDialogForDevice;
		/// with a null array or fewer than six entries it returns before doing anything.
		/// </summary>
		private static void SaveDeviceAccountingSettings(IProgressSender progSender, object[] prms)
		{
			if (prms == null || prms.Length < 6)
				return;

			DeviceAccountingSettingsPropertyController pController = prms[0] as DeviceAccountingSettingsPropertyController;
			AccountsDeviceValue aValue = pController.Value;

			string deviceId = prms[1] as string;
			string baseModelName = prms[2] as string;
			string modelName = prms[3] as string;
			string displayName = prms[4] as string;

			// A direct unboxing cast, so anything other than a boxed bool at index 5 throws.
			bool refreshDataAfterSave = (bool)(prms[5]);

			// wasErrors picks the final header in the finally block; deviceRefreshed is set only
			// by a successful admin-code change and keeps the window open on a Success header.
			bool wasErrors = false;
			bool deviceRefreshed = false;

			logger.DebugFormat("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: Start {0} ({1})", modelName, baseModelName);

			try
			{
				// On a failed login the sender's Result explains why: a Cancel DialogResult ends
				// quietly, while anything else is reported as a connection failure.
				if (!GuiCheckLogin.Login(progSender, deviceId, GuiCheckLogin.LoginLevel.Administrator))
				{
					wasErrors = true;
					if (progSender.Result is DialogResult)
					{
						if ((DialogResult)progSender.Result == DialogResult.Cancel)
						{
							progSender.ThreadFinished(false);
							progSender.CloseProgress();
							// The finally block still runs after this return, and with wasErrors
							// already true it sets the error header.
							return;
						}
					}
					// The default localized authentication message is replaced by an Exception's
					// message or by a string result when the sender holds one.
					string message = LocalizeManager.GetLocalized("authenticationError");
					if (progSender.Result is Exception)
						message = ((Exception)progSender.Result).Message;
					else if (progSender.Result is string)
						message = (string)progSender.Result;

					CoperUtilites.AddExtendedMessage(progSender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), message, ProgressSenderIconList.Failed, false);
					progSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					progSender.OpenDetails();
					return;
				}

				IAccountController controller = AddRemove.UIController.GetController(deviceId);
				// With no controller or no value nothing is saved or reported, and the finally
				// block then closes the progress window, because both flags are still false.
				if (controller != null && aValue != null)
				{
					string message = string.Format(LocalizeManager.GetLocalized("mes_editing_dev_acc_sett"), displayName);

					try
					{
						// A false unlock is reported as UNEXPECTED_RESPONSE, and LockSecurity is
						// not called on that path.
						if (controller.UnlockSecurity())
						{
							logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: Save Settings");

							AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue(aValue);
							controller.EditDeviceAccountSettings(aValue);

							// The admin code is changed only after EditDeviceAccountSettings has
							// returned; its own try keeps a failure here from skipping
							// LockSecurity.
							if (pController.IsAdminCodeChanged())
							{
								logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: IsAdminCodeChanged is true;");
							
								string messageChangeAdminCode = LocalizeManager.GetLocalized("mes_change_acc_admin_code");
								try
								{
									controller.ChangeAdministratorCode(pController.AdminCodeOld, pController.AdminCodeNew);
									logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: ChangeAdministratorCode successful;");
								
									// Stored connection logins get the new code so later
									// connections to this device use it; if this throws, the
									// change is reported as failed although
									// ChangeAdministratorCode already returned.
									UpdateConnectionInfoInDB(deviceId, pController.AdminCodeNew);
									logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: UpdateConnectionInfoInDB successful;");
									
									CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, messageChangeAdminCode, "Success", "", ProgressSenderIconList.Success);

									deviceRefreshed = true;
								}
								catch (AccountOperatorException aoEx)
								{
									logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings.ChangeAdministratorCode 1", aoEx);
									CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, messageChangeAdminCode, "Failed", aoEx.Message, ProgressSenderIconList.Failed);
									progSender.OpenDetails();
									wasErrors = true;
								}
								catch (Exception ex)
								{
									logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings.ChangeAdministratorCode 2", ex);
									string errorMessage = (ex is AccountControllerException) ? ex.Message : "UnknownError";
									CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, messageChangeAdminCode, "Failed", errorMessage, ProgressSenderIconList.Failed);
									progSender.OpenDetails();
									wasErrors = true;
								}
							}

							// Reached after the settings write whether or not the admin-code
							// change failed; the exception paths below relock on their own.
							controller.LockSecurity();
						}
						else
						{
							wasErrors = true;

							CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, message, "Failed", "UNEXPECTED_RESPONSE", ProgressSenderIconList.Failed);
							progSender.OpenDetails();
						}
					}
					catch (AccountControllerException ace4)
					{
						logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings 3", ace4);
						CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, message, "Failed", ace4.Message, ProgressSenderIconList.Failed);
						progSender.OpenDetails();
						wasErrors = true;
						// The relock is attempted, and any failure is swallowed so the original
						// error stays the one reported.
						try
						{ controller.LockSecurity(); }
						catch { }
					}
					catch (Exception ex5)
					{
						logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings 4", ex5);
						string str = (ex5 is AccountControllerException) ? ex5.Message : "UnknownError";
						CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, message, "Failed", str, ProgressSenderIconList.Failed);
						progSender.OpenDetails();
						wasErrors = true;
						try
						{ controller.LockSecurity(); }
						catch { }
					}

					if (!wasErrors)
						CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, message, "Success", "", ProgressSenderIconList.Success);

					// A refresh runs after any error or when the controller asked for one;
					// otherwise the else branch puts the edited value into the in-memory DB
					// directly.
					if (wasErrors || refreshDataAfterSave)
					{
						progSender.SetHeaderText(LocalizeManager.GetLocalized("Refreshing device..."));
						progSender.SetProgressType(ProgressBarStyle.Blocks);
						progSender.SetProgressMaximum(100);

						IEventManager manager = EventManagerFactory.GetEventManager();

						// Success is reported only once Progress reaches 100, while a failure is
						// reported at once; wasErrors is a captured local, so a failure set here
						// is seen by the finally block.
						GlobalEventHandler handlerOperationStatus = (senderE, e) =>
						{
							AccountInfoPolling.Api.AccountPollingResult handler = e["ACCOUNT_POLLING_RESULT"] as AccountInfoPolling.Api.AccountPollingResult;
							if (handler != null)
							{
								if (handler.Result)
								{
									if (handler.Progress == 100)
									{
										CoperUtilites.AddExtendedMessage(progSender, deviceId, LocalizeManager.GetLocalized("Refresh_device"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.Success, false);
									}
								}
								else
								{
									CoperUtilites.AddExtendedMessage(progSender, deviceId, LocalizeManager.GetLocalized("Refresh_device"), LocalizeManager.GetLocalized("Failed"), handler.Reason, ProgressSenderIconList.Failed, false);
									wasErrors = true;
									progSender.OpenDetails();
									progSender.Result = false;
								}
								progSender.SendProgress((handler).TotalProgress);
							}
						};
						// Translates a loading-window cancel into the polling cancel event, but
						// only when the sender reports that it was canceled.
						GlobalEventHandler handlerCancel = (senderE, e) =>
							{
								if (progSender.IsCanceled) // cancel button is pressed
								{
									GlobalEventArgs evCanceleArgs = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
									EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", null, evCanceleArgs);
								}
							};

						// Both handlers are attached only around the RefreshDeviceImmediate call
						// and are removed right after it.
						manager.AddHandler("ACCOUNT_POLLING_RESULT", handlerOperationStatus);
						manager.AddHandler("LOADING_WINDOW_CANCELED", handlerCancel);

						AccountInfoPolling.AccountPolling.RefreshDeviceImmediate(deviceId, AccountInfoPolling.AccountPolling.AccountPollingProperties.DeviceAccountingSettings);

						manager.RemoveHandler("ACCOUNT_POLLING_RESULT", handlerOperationStatus);
						manager.RemoveHandler("LOADING_WINDOW_CANCELED", handlerCancel);

					}
					else
					{
						AccountModel aModel = controller.GetModelInfo();
						// isMfpV2 is true only for a WC2-generation device that is also an MFP.
						bool isMfpV2 = (aModel.DeviceGeneration == AccountModel.DeviceGenerations.WC2 && aModel.IsMFP);

						// In case of Account handling settings changed, display a new readed value for Account handling settigs

						// Update Account Info DB
						var readedAValue = AccountInfoPolling.AccountUtilites.PrepareAccountsDeviceValueToUpdate(aValue, deviceId, isMfpV2);
						AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, readedAValue, true);
					}
				}
			}
			catch (Exception ex)
			{
				// A ConnectException is shown as a localized "Not Connected" device status; any
				// other exception shows its own message.
				string errorMessage = ex.Message;
				if (ex is ConnectException)
					errorMessage = string.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected"));

				logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings", ex);
				CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, string.Format(LocalizeManager.GetLocalized("devAccSettError"), modelName), "Failed", errorMessage, ProgressSenderIconList.Failed);
				wasErrors = true;
			}
			finally
			{
				// ThreadFinished runs on every path. With no errors, the window stays on a Success
				// header if the admin code changed and closes otherwise; with errors it shows the
				// error header and stays open for the details.
				progSender.ThreadFinished(false);
				if (wasErrors == false)
				{
					if (deviceRefreshed)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("Success"));
					else
						progSender.CloseProgress();
				}
				else
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
				}
			}
		}

		/// <summary>
		/// Reads the device's accounting object from the in-memory DB and converts it into the
		/// value object the property controller edits.
		/// </summary>
		private static AccountsDeviceValue GetDeviceAccountSettings(string deviceId)
		{
			Fenvevo.Account.Data.AccountInfoData.AccountingDevice aDevice = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, true);
			AccountsDeviceValue aValue = AccountInfoPolling.AccountUtilites.GetAccountsDeviceValue(aDevice);

			return aValue;
		}

		/// <summary>
		/// Only network-enabled connections whose stored accounting admin code differs from the new
		/// one are rewritten; any exception is logged and rethrown into the caller's admin-code
		/// catch blocks.
		/// </summary>
		private static void UpdateConnectionInfoInDB(string deviceID, string adminCodeNew)
		{
			try
			{
				logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (1) deviceID = " + deviceID);
				List<ConnectionInfo> cilist = DeviceConnection.Instance.GetAllConnections(deviceID);
				// Holds each connection's primary-NIC event flag so it can be put back after the
				// update.
				bool changedPNIC;
				foreach (ConnectionInfo ci in cilist)
				{
					if (!ci.EnableNetwork) continue;
						logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (2)  ci.IpAddress " + ci.IpAddress);
					if (ci.Login.AccountingAdministratorCode != adminCodeNew)
					{
						logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (3) changed  ci.IpAddress " + ci.IpAddress);
						changedPNIC = ci.FirePimaryNicChangedEvanent;
						// The primary-NIC event flag is switched off for the UpdateConnection call
						// and then restored to its previous value.
						ci.FirePimaryNicChangedEvanent = false;
						ci.Login.AccountingAdministratorCode = adminCodeNew;
						DeviceConnection.Instance.UpdateConnection(ci);
						ci.FirePimaryNicChangedEvanent = changedPNIC;
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (4) exception catch ", ex);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal and only when it was created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the form's resources and wires the help event to EditItemForm_HelpRequested,
		/// whose body is empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAccountingSettingsForm));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "DeviceAccountingSettingsForm";
			this.HelpRequested += new HelpEventHandler(this.EditItemForm_HelpRequested);
			this.ResumeLayout(false);
		}
	}
}
