/*
 * Converts accounting data between raw string records and typed value objects, and writes debug
 * traces of both. GetAccountsDeviceValue turns an AccountingDevice's numeric strings into an
 * AccountsDeviceValue. PrepareAccountsDeviceValueToUpdate does the reverse: it logs the value
 * through AddLogForAccountsDeviceValue, then packs it into an ObjectE for the ACC_DEVICE table,
 * with child ACC_MEDIA rows. GetAccountsValue parses each account's "limit(item)" restriction
 * strings into an AccountsValue, and which fields it fills depends on the isTotal flag and whether
 * the model is an MFP. GetLocalized looks up a resource string by trying a series of case and
 * spacing variants of a key built by TranslateString, and falls back to the input text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Xml.XPath;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Controllers.DeviceController;
using Device_Data=Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB;
using Device_DBC=Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDBConstant;
using Fenvevo.Device.Services.DeviceInfoPolling;
using log4net;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
	/// <summary>
	/// Stateless static helpers; the only shared state is the logger below, so every method can be
	/// called from any polling thread in any order.
	/// </summary>
	public static class AccountUtilites
	{
		/// <summary>
		/// One log4net logger for this class, also exposed through Logger. The catch blocks of
		/// PrepareAccountsDeviceValueToUpdate, AddLogForAccountsDeviceValue and
		/// AddLogForAccountsValue report errors through AccountPolling.logger instead.
		/// </summary>
		static ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Gets logger
		/// </summary>
		public static ILog Logger
		{
			get
			{
				return logger;
			}
		}

		#region Media
		private const string	NONE							= "NONE";
		private const string	A3								= "A3";
		private const string	A4								= "A4";
		private const string	A5								= "A5";
		private const string	B4								= "B4";
		private const string	B5								= "B5";
		private const string	LEDGER							= "LEDGER";
		private const string	LETTER							= "LETTER";
		private const string	LEGAL							= "LEGAL";
		private const string	STATEMENT						= "STATEMENT";
		private const string	FOLIO							= "FOLIO";
		/// <summary>
		/// Text logged by AddLogForAccountsDeviceValue when ErrorReport or ErrorCancel matches none
		/// of the known cases.
		/// </summary>
		private const string	UNKNOWN							= "Unknown";
		
		private const string	ALL								= "ALL";
		private const string	PLAIN							= "PLAIN";
		private const string	TRANSPARENCY					= "TRANSPARENCY";
		private const string	PREPRINTED						= "PREPRINTED";
		private const string	LABELS							= "LABELS";
		private const string	BOND							= "BOND";
		private const string	RECYCLE							= "RECYCLE";
		private const string	VELLUM							= "VELLUM";
		private const string	ROUGH							= "ROUGH";
		private const string	LETTERHEAD						= "LETTERHEAD";
		private const string	COLOR							= "COLOR";
		private const string	PREPUNCHED						= "PREPUNCHED";
		private const string	ENVELOPE						= "ENVELOPE";
		private const string	CARDSTOCK						= "CARDSTOCK";
		private const string	COATED							= "COATED";
		private const string	_2ND_SIDE						= "_2ND_SIDE";
		private const string	THICK							= "THICK";
		private const string	HIGH_QUALITY					= "HIGH_QUALITY";
		private const string	CUSTOM1							= "CUSTOM1";
		private const string	CUSTOM2							= "CUSTOM2";
		private const string	CUSTOM3							= "CUSTOM3";
		private const string	CUSTOM4							= "CUSTOM4";
		private const string	CUSTOM5							= "CUSTOM5";
		private const string	CUSTOM6							= "CUSTOM6";
		private const string	CUSTOM7							= "CUSTOM7";
		private const string	CUSTOM8							= "CUSTOM8";
		#endregion

		/// <summary>
		/// Tries up to seven resource keys in a fixed order and returns the first string found, or
		/// orig itself when none resolves. For orig "plain paper" it tries "plain_paper",
		/// "PLAIN_PAPER", "plain_paper", "Plain_paper", then "Plain_paper" (built from orig), then
		/// "Plain_Paper", and finally "Plain_Paper_".
		/// </summary>
		internal static string GetLocalized(string orig)
		{
			// TranslateString makes the base key; a string shorter than two characters passes
			// through unchanged.
			string key = TranslateString(orig);
			try
			{
				// Each lookup first copies the thread's CurrentCulture into CurrentUICulture, so
				// the resource lookup and number and date formatting run under the same culture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(key);
			}
			catch (ResourceNotFoundException)
			{
				// Only this first miss is logged; the misses of the later variants are swallowed
				// silently.
				logger.ErrorFormat("Not localized string found!\r\nKey: {0}\r\nValue: {1}", TranslateString(orig), orig);
			}
			catch (NullReferenceException)
			{
			}

			// Later attempts build on the current key rather than starting again, so this step
			// uppercases the translated key.
			try
			{
				key = key.ToUpper();
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(key);
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}

			try
			{
				// Lowercases the uppercased key, which for a mixed-case orig gives a variant that
				// differs from the first attempt.
				key = key.ToLower();
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(key);
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}

			try
			{
				// Capitalizes only the first character of the lowercased key, e.g. "plain_paper"
				// becomes "Plain_paper". A Length check guards Substring when the key is empty.
				if (key.Length > 0)
				{
					key = key.Substring(0, 1).ToUpper() + key.Substring(1);
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					return ResourceService.GetString(key);
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}

			try
			{
				if (orig.Length > 0)
				{
					// Starts over from orig rather than key: it capitalizes the first letter,
					// lowercases the rest, and only then translates. Characters that
					// TranslateString turned into underscores are therefore not cased here.
					key = TranslateString(orig.Substring(0, 1).ToUpper() + orig.Substring(1).ToLower());
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					return ResourceService.GetString(key);
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}

			try
			{
				// Requiring at least one non-space character guarantees that some word is
				// non-empty. The built key then has at least two characters, so removing its last
				// character below cannot fail.
				if (orig.Trim(' ').Length > 0)
				{
					// Splitting on single spaces gives empty entries for runs of spaces; those are
					// skipped. Each kept word is title-cased and followed by one space, so "PLAIN
					// paper" becomes "Plain Paper ".
					string[] words = orig.Split(new string[] {" "}, StringSplitOptions.None);
					key = "";
					foreach (string word in words)
					{
						if (word.Length > 0)
							key = key + word.Substring(0, 1).ToUpper() + word.Substring(1).ToLower() + " ";
					}
					// Drops the trailing space added after the last word, so the key translates to
					// "Plain_Paper" and not "Plain_Paper_".
					string keyWithoutSpaceAtEnd = key.Substring(0, key.Length - 1);
					try
					{
						Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
						return ResourceService.GetString(TranslateString(keyWithoutSpaceAtEnd));
					}
					catch (ResourceNotFoundException)
					{
					}
					catch (NullReferenceException)
					{
					}
					// Last resort: the title-cased key keeps its trailing space, which
					// TranslateString turns into a trailing underscore.
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					return ResourceService.GetString(TranslateString(key));
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			// Reached when every variant missed. When orig is null, every attempt after the first
			// fails on a NullReferenceException that is caught, and null is returned.
			return orig;
		}//end GetLocalized
		/// <summary>
		/// Builds a resource key by replacing every character that is not an ASCII letter or digit
		/// with '_', and prefixing "res" when the result starts with a digit. For example, "2ND
		/// side" becomes "res2ND_side". A null input, or one of length 0 or 1, is returned
		/// unchanged.
		/// </summary>
		private static string TranslateString(string source)
		{
			if (source != null && source.Length > 1)
			{
				bool bStringModified = false;
				System.Text.StringBuilder sb = new System.Text.StringBuilder (source);
				for (int index = 0; index < sb.Length; index++)
				{
					// char.IsLetterOrDigit accepts non-ASCII letters such as accented ones, so the
					// check against 128 also maps those to '_'.
					if (!char.IsLetterOrDigit(sb[index]) || sb[index] >= 128)
					{
						sb[index] = '_';
						bStringModified = true;
					}
				}
				// Index 0 is safe here because the outer check guarantees at least two characters,
				// and the replacement loop never shortens the builder.
				if (char.IsDigit(sb[0]))
				{
					sb.Insert(0, "res");
					bStringModified = true;
				}
				// The original reference is returned untouched when nothing changed.
				if (bStringModified)
					source = sb.ToString();
			}
			return source;
		}//end TranslateString

		#region Utilites from AccountController

		/// <summary>
		/// Maps a device's string accounting settings onto an AccountsDeviceValue. The count fields
		/// use TryParse and keep the value's constructed defaults when the text does not parse. The
		/// mode, report, cancel, permission and pattern fields use int.Parse, so a non-numeric,
		/// non-null string throws out of this method. A null string maps to the Unknown member.
		/// </summary>
		public static AccountsDeviceValue GetAccountsDeviceValue(AccountingDevice obj)
		{
			AccountsDeviceValue value = new AccountsDeviceValue();

			int intOut;
			// A failed TryParse leaves the property as constructed.
			// PrepareAccountsDeviceValueToUpdate treats -1 in the limit fields as "not set".
			if (Int32.TryParse(obj.NumberAccounts, out intOut))
				value.AccountsNum = intOut;

			if (Int32.TryParse(obj.LimitCounterUnit, out intOut))
				value.CountLimit_Base = intOut;

			if (Int32.TryParse(obj.LimitCounterMax, out intOut))
				value.CountLimit_Max = intOut;

			if (obj.AccountModeMain == null)
				value.AccountModeMain = accountModesMain.Unknown;
			else
				value.AccountModeMain = (accountModesMain)int.Parse(obj.AccountModeMain);

			if (obj.AccountMode == null)
				value.AccountMode = accountModes.Unknown;
			else
				value.AccountMode = (accountModes)int.Parse(obj.AccountMode);

			int errorReport;
			int limitReport;
			// Two device flags combine into one errorReports value. Both must be present, or the
			// result is Unknown. With 0/0 the result is Illegal_OFF_Exceed_OFF, and with 1/0 it is
			// Illegal_ON_Exceed_OFF. Any value other than 0 or 1 also gives Unknown.
			if (obj.ErrorReport == null || obj.LimitReport == null)
				value.ErrorReport = errorReports.Unknown;
			else
			{
				errorReport = int.Parse(obj.ErrorReport);
				limitReport = int.Parse(obj.LimitReport);
				if (errorReport == 0 && limitReport == 0)
					value.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;
				else if (errorReport == 0 && limitReport == 1)
					value.ErrorReport = errorReports.Illegal_OFF_Exceed_ON;
				else if (errorReport == 1 && limitReport == 0)
					value.ErrorReport = errorReports.Illegal_ON_Exceed_OFF;
				else if (errorReport == 1 && limitReport == 1)
					value.ErrorReport = errorReports.Illegal_ON_Exceed_ON;
				else
					value.ErrorReport = errorReports.Unknown;
			}

			int jobError;
			int jobLimit;
			// JobError (0 or 1) and JobLimmit (0, 1 or 2) give six combinations. For example, 1
			// and 2 map to Illegal_ON_Exceed_Immediately. Anything outside these ranges gives
			// Unknown.
			if (obj.JobError == null || obj.JobLimmit == null)
				value.ErrorCancel = errorCancels.Unknown;
			else
			{
				jobError = int.Parse(obj.JobError);
				jobLimit = int.Parse(obj.JobLimmit);
				if (jobError == 0 && jobLimit == 0)
					value.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_OFF;
				else if (jobError == 0 && jobLimit == 1)
					value.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_Subsequently;
				else if (jobError == 0 && jobLimit == 2)
					value.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_Immediately;
				else if (jobError == 1 && jobLimit == 0)
					value.ErrorCancel = errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert;
				else if (jobError == 1 && jobLimit == 1)
					value.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Subsequently;
				else if (jobError == 1 && jobLimit == 2)
					value.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Immediately;
				else
					value.ErrorCancel = errorCancels.Unknown;
			}

			if (obj.PrintPermittion == null)
				value.PrintPermittion = printPermittions.Unknown;
			else
				value.PrintPermittion = (printPermittions)int.Parse(obj.PrintPermittion);

			if (obj.CopyCounter == null)
				value.BalancePattern = balancePatterns.Unknown;
			else
				value.BalancePattern = (balancePatterns)int.Parse(obj.CopyCounter);

			// Size and type go into two parallel lists in the same order, so index i of one
			// matches index i of the other. When Medias is null or empty, both lists stay as
			// constructed.
			if(obj.Medias != null && obj.Medias.Count > 0)
			{
				value.MediaSize = new List<string>();
				value.MediaType = new List<string>();
				
				foreach(DeviceMedia media in obj.Medias)
				{
					value.MediaSize.Add(media.PaperSize);
					value.MediaType.Add(media.MediaType);
				}
			}

			return value;
		}//end GetAccountsDeviceValue

		/// <summary>
		/// Builds an AccountsValue from an account's restriction strings. Each string has the form
		/// "limit(item)": the part before '(' becomes a balanceLimits value and the number inside
		/// the parentheses becomes the matching balance item. Every field is parsed in its own try
		/// block, so one malformed string is logged and the rest are still filled.
		/// </summary>
		public static AccountsValue GetAccountsValue(
			Account.Data.AccountInfoData.Account acc, 
			bool isTotal, 
			AccountModel model)
		{
			bool bMFP = false;
			bool bFaxRecieve = false;
			// A null model leaves bMFP false, so only the copy/printer branch below is taken,
			// whatever isTotal is.
			if(model != null)
			{
				bMFP = model.IsMFP;
				bFaxRecieve = (model.DeviceGeneration == AccountModel.DeviceGenerations.Syvoza_Jalnevo_GF_FAXM);
			}
			AccountsValue value = new AccountsValue(acc.AccountID);

			value.AccountID = acc.AccountID;
			value.AccountName = acc.AccountName;
			value.AccountSubName = acc.AccountSubName;
			// Both restriction holders are always created, so AddLogForAccountsValue will find
			// them non-null for values built here.
			value.BalLimitValue = new AccountsBalanceLimitValue(0);
			value.BalItemValue = new AccountsBalanceItemValue(0);

			// Total counters apply only to MFP models when totals are requested. Otherwise the
			// copy and printer counters are filled, and the three total fields keep their
			// constructed values.
			if (isTotal && bMFP)
			{
				// BalLim_TotalPrint
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.PrintTotalR))
					{
						// For "12345(90)", Split('(', ')') gives ["12345", "90", ""], so element 0
						// is the limit and element 1 is the item.
						value.BalLimitValue.BalLim_TotalPrint = (balanceLimits)int.Parse(acc.PrintTotalR.Split('(', ')')[0]);
						// For a string without parentheses, such as "5", the limit has already
						// been set on the line above before indexing [1] throws. The catch then
						// logs the error and the item keeps its constructed value.
						value.BalItemValue.BalItem_TotalPrint = int.Parse(acc.PrintTotalR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintTotalR: " + acc.PrintTotalR);
				}
				// BalLim_TotalFullColorPrint
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.PrintFullColorR))
					{
						value.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)int.Parse(acc.PrintFullColorR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_TotalFullColorPrint = int.Parse(acc.PrintFullColorR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintFullColorR: " + acc.PrintFullColorR);
				}
				// BalLim_TotalMonoColorPrint
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.PrintSingleColorR))
					{
						value.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)int.Parse(acc.PrintSingleColorR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_TotalMonoColorPrint = int.Parse(acc.PrintSingleColorR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintSingleColorR: " + acc.PrintSingleColorR);
				}
			}
			else
			{
				//copy
				// BalLim_CopyTotal
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.CopyTotalR))
					{
						// Copy restrictions are read only in this non-total branch.
						value.BalLimitValue.BalLim_CopyTotal = (balanceLimits)int.Parse(acc.CopyTotalR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_CopyTotal = int.Parse(acc.CopyTotalR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopyTotalR: " + acc.CopyTotalR);
				}
				// BalLim_CopyFullColor
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.CopyFullColorR))
					{
						value.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)int.Parse(acc.CopyFullColorR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_CopyFullColor = int.Parse(acc.CopyFullColorR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopyFullColorR: " + acc.CopyFullColorR);
				}
				// BalLim_CopyMonoColor
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.CopySinglecolorR))
					{
						value.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)int.Parse(acc.CopySinglecolorR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_CopyMonoColor = int.Parse(acc.CopySinglecolorR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopySinglecolorR: " + acc.CopySinglecolorR);
				}
				// BalLim_PrinterTotal
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.PrintTotalR))
					{
						// The same PrintTotalR string feeds BalLim_TotalPrint in the total branch
						// but BalLim_PrinterTotal here, so the printer and total fields never both
						// come from one call.
						value.BalLimitValue.BalLim_PrinterTotal = (balanceLimits)int.Parse(acc.PrintTotalR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_PrinterTotal = int.Parse(acc.PrintTotalR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintTotalR: " + acc.PrintTotalR);
				}
				// BalLim_PrinterFullColor
				try
				{
					//AccountLevelr = 12345(90)
					//balanceLimit 12345
					//balanceItem 90
					if (!string.IsNullOrEmpty(acc.PrintFullColorR))
					{
						value.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)int.Parse(acc.PrintFullColorR.Split('(', ')')[0]);
						value.BalItemValue.BalItem_PrinterColor = int.Parse(acc.PrintFullColorR.Split('(', ')')[1]);
					}
				}
				catch
				{
					logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintFullColorR: " + acc.PrintFullColorR);
				}
			}

			//common local MFP
			//scan else
			try
			{
				//AccountLevelr = 12345(90)
				//balanceLimit 12345
				//balanceItem 90
				if (!string.IsNullOrEmpty(acc.ScanOtherR))
				{
					// The scan and fax restrictions below are parsed in both branches.
					value.BalLimitValue.BalLim_ScanOther = (balanceLimits)int.Parse(acc.ScanOtherR.Split('(', ')')[0]);
					value.BalItemValue.BalItem_ScanOther = int.Parse(acc.ScanOtherR.Split('(', ')')[1]);
				}
			}
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce ScanOtherR: " + acc.ScanOtherR);
			}
			//scan sum
			try
			{
				//AccountLevelr = 12345(90)
				//balanceLimit 12345
				//balanceItem 90
				if (!string.IsNullOrEmpty(acc.ScanTotalR))
				{
					value.BalLimitValue.BalLim_ScanTotal = (balanceLimits)int.Parse(acc.ScanTotalR.Split('(', ')')[0]);
					value.BalItemValue.BalItem_ScanTotal = int.Parse(acc.ScanTotalR.Split('(', ')')[1]);
				}
			}
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce ScanTotalR: " + acc.ScanTotalR);
			}

			// FAX transmission
			try
			{
				//AccountLevelr = 12345(90)
				//balanceLimit 12345
				//balanceItem 90
				if (!string.IsNullOrEmpty(acc.FAXTransmissionR))
				{
					value.BalLimitValue.BalLim_FaxSend = (balanceLimits)int.Parse(acc.FAXTransmissionR.Split('(', ')')[0]);
					value.BalItemValue.BalItem_FaxSend = int.Parse(acc.FAXTransmissionR.Split('(', ')')[1]);
				}
			}
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce FAXTransmissionR: " + acc.FAXTransmissionR);
			}

			// FAX transmission port
			try
			{
				if (!string.IsNullOrEmpty(acc.FAXTransmissionPortR))
				{
					// Unlike the other fields, the port restriction is a plain integer with no
					// parentheses, cast straight to faxPortRestrictions.
					value.FaxPortRestriction = (faxPortRestrictions)int.Parse(acc.FAXTransmissionPortR);
				}
			}
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce FAXTransmissionPortR: " + acc.FAXTransmissionPortR);
			}

			return value;
		}//end GetAccountsValue

		/// <summary>
		/// Packs a device accounting value into an ObjectE keyed by deviceID, for the ACC_DEVICE
		/// table. Settings still at -1 or Unknown are left out, so only known values are written.
		/// If any step throws, the error is logged and the collection is returned with whatever had
		/// been added up to that point.
		/// </summary>
		public static ObjectE PrepareAccountsDeviceValueToUpdate(AccountsDeviceValue deviceValue, string deviceID, bool isSF_MPF)
		{
			ObjectE dbCollection = new ObjectE(deviceID);
			dbCollection.TableName = "ACC_DEVICE";

			logger.DebugFormat("AccountInfoPolling.AccountUtilites.PrepareAccountsDeviceValueToSave. " +
				"Start Preparing device accounting settings for {0} to database.", deviceID);
			// Every value is traced before packing, even though the packing itself may later fail
			// partway.
			AccountUtilites.AddLogForAccountsDeviceValue(deviceValue);

			try
			{
				// -1 marks a limit that was never read, so that column is omitted rather than
				// overwritten.
				if (deviceValue.CountLimit_Base != -1)
					dbCollection.Properties.Add("LIMIT_COUNTER_UNIT", deviceValue.CountLimit_Base);
				if (deviceValue.CountLimit_Max != -1)
					dbCollection.Properties.Add("LIMITCOUNTER_MAX", deviceValue.CountLimit_Max);

				if (deviceValue.AccountModeMain != accountModesMain.Unknown)
					dbCollection.Properties.Add("ACCOUNT_MODE_MAIN", (int)deviceValue.AccountModeMain);

				if (deviceValue.AccountMode != accountModes.Unknown)
					dbCollection.Properties.Add("ACCOUNT_MODE", (int)deviceValue.AccountMode);

				// An Unknown ErrorReport matches no case and adds neither column.
				switch (deviceValue.ErrorReport)
				{
					case errorReports.Illegal_OFF_Exceed_OFF:
						dbCollection.Properties.Add("ERROR_REPORT", 0);
						dbCollection.Properties.Add("LIMIT_REPORT", 0);
						break;
					case errorReports.Illegal_ON_Exceed_OFF:
						dbCollection.Properties.Add("ERROR_REPORT", 1);
						// For an SF/MPF device, the two mixed cases store LIMIT_REPORT inverted.
						// Illegal_ON_Exceed_OFF writes 1/1 and Illegal_OFF_Exceed_ON writes 0/0,
						// while other devices get 1/0 and 0/1. GetAccountsDeviceValue reads 1/1
						// back as Illegal_ON_Exceed_ON, because it has no device flag.
						dbCollection.Properties.Add("LIMIT_REPORT", (isSF_MPF ? 1 : 0));
						break;
					case errorReports.Illegal_OFF_Exceed_ON:
						dbCollection.Properties.Add("ERROR_REPORT", 0);
						dbCollection.Properties.Add("LIMIT_REPORT", (isSF_MPF ? 0 : 1));
						break;
					case errorReports.Illegal_ON_Exceed_ON:
						dbCollection.Properties.Add("ERROR_REPORT", 1);
						dbCollection.Properties.Add("LIMIT_REPORT", 1);
						break;
				}

				switch (deviceValue.ErrorCancel)
				{
					case errorCancels.Illegal_OFF_Exceeded_OFF:
						// On SF/MPF devices, JOB_ERROR is written as 1 even for the "Illegal_OFF"
						// cases, so the device's error cancel is always on. JOB_LIMMIT still
						// follows the limit part: 0, 1 or 2.
						dbCollection.Properties.Add("JOB_ERROR", (isSF_MPF ? 1 : 0));
						dbCollection.Properties.Add("JOB_LIMMIT", 0);
						break;
					case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
						dbCollection.Properties.Add("JOB_ERROR", 1);
						dbCollection.Properties.Add("JOB_LIMMIT", 0);
						break;
					case errorCancels.Illegal_OFF_Exceeded_Subsequently:
						dbCollection.Properties.Add("JOB_ERROR", (isSF_MPF ? 1 : 0));
						dbCollection.Properties.Add("JOB_LIMMIT", 1);
						break;
					case errorCancels.Illegal_ON_Exceeded_Subsequently:
						dbCollection.Properties.Add("JOB_ERROR", 1);
						dbCollection.Properties.Add("JOB_LIMMIT", 1);
						break;
					case errorCancels.Illegal_OFF_Exceeded_Immediately:
						dbCollection.Properties.Add("JOB_ERROR", (isSF_MPF ? 1 : 0));
						dbCollection.Properties.Add("JOB_LIMMIT", 2);
						break;
					case errorCancels.Illegal_ON_Exceeded_Immediately:
						dbCollection.Properties.Add("JOB_ERROR", 1);
						dbCollection.Properties.Add("JOB_LIMMIT", 2);
						break;
				}

				if (deviceValue.PrintPermittion != printPermittions.Unknown)
					dbCollection.Properties.Add("PRINT_PERMITTION", (int)deviceValue.PrintPermittion);

				if (deviceValue.BalancePattern != balancePatterns.Unknown)
					dbCollection.Properties.Add("COPY_COUNTER", (int)deviceValue.BalancePattern);

				// Both lists must exist. Rows are driven by the count of MediaSize; if MediaType
				// is shorter, indexing it throws and the outer catch stops the loop.
				if (deviceValue.MediaSize != null && deviceValue.MediaType != null)
				{
					for(int i = 0; i < deviceValue.MediaSize.Count;i++)
					{
						if (deviceValue.MediaSize[i] == null)
						{
							// The first null size ends the media list, so no rows are written for
							// entries after it.
							break;
						}

						// Each media row is keyed by deviceID plus a 1-based MEDIA_ID. The third
						// entry, for example, gets id "3" both in its key and in its MEDIA_ID
						// column.
						ObjectE medias = new ObjectE(deviceID, (i + 1).ToString());
						medias.Properties.Add("MEDIA_ID", (i + 1).ToString());
						string size = deviceValue.MediaSize[i];
						medias.Properties.Add("PAPER_SIZE", size);
						string type = deviceValue.MediaType[i];
						medias.Properties.Add("MEDIA_TYPE", type);
						medias.TableName = "ACC_MEDIA";
						dbCollection.InnerObjects.Add(medias);
					}
				}
			}
			catch (Exception e)
			{
				// Logged through AccountPolling's logger; the partly built collection is still
				// returned below.
				AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.PrepareAccountsDeviceValueToSave().", e);
			}

			return dbCollection;
		}//end PrepareAccountsDeviceValueToUpdate

		/// <summary>
		/// Writes every device accounting setting to the debug log. The report and cancel enums are
		/// spelled out as ON/OFF or Warning/Cancel text. Any exception is logged as an error and
		/// never reaches the caller.
		/// </summary>
		public static void AddLogForAccountsDeviceValue(AccountsDeviceValue deviceValue)
		{
			// A null value is ignored silently, with no log entry.
			if (deviceValue == null)
				return;
			
			try
			{
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Start " +
					"logging device accounting settings.");
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Accounts Number - {0}",
					deviceValue.AccountsNum);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Counter limit base - {0}",
					deviceValue.CountLimit_Base);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Counter limit max - {0}",
					deviceValue.CountLimit_Max);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Account mode main - {0}",
					deviceValue.AccountModeMain);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Account mode - {0}",
					deviceValue.AccountMode);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"FaxPortNum - {0}",
					deviceValue.FaxPortNum);

				// The media list dump has its own empty catch, so a null or failing MediaTypeList
				// or MediaSizeList skips only this section and the remaining settings are still
				// logged.
				try
				{
					int i = 0;
					foreach(string medType in deviceValue.MediaTypeList)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"MediaTypeList[{0}] - {1}", i++, medType);
					}
					i = 0;
					foreach(string medSize in deviceValue.MediaSizeList)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"MediaSizeList[{0}] - {1}", i++, medSize);
					}
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
						"MediaTypeList Count {0}", deviceValue.MediaTypeList.Count);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
						"MediaSizeList Count {0}", deviceValue.MediaSizeList.Count);
				}
				catch
				{}

				// Mirrors the two flags that GetAccountsDeviceValue combines into ErrorReport;
				// Unknown and any unnamed value fall to default.
				switch (deviceValue.ErrorReport)
				{
					case errorReports.Illegal_OFF_Exceed_OFF:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Error report - {0}", "OFF");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Limit report - {0}", "OFF");
						break;
					case errorReports.Illegal_ON_Exceed_OFF:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Error report - {0}", "ON");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Limit report - {0}", "OFF");
						break;
					case errorReports.Illegal_OFF_Exceed_ON:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Error report - {0}", "OFF");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Limit report - {0}", "ON");
						break;
					case errorReports.Illegal_ON_Exceed_ON:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Error report - {0}", "ON");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Limit report - {0}", "ON");
						break;
					default:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Error report - {0}", UNKNOWN);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Limit report - {0}", UNKNOWN);
						break;
				}

				// Job error shows "Cancel" for the Illegal_ON cases. Job limit shows "Warning
				// only", "Cancel" or "Cancel immediately" for the Exceeded OFF, Subsequently and
				// Immediately cases.
				switch (deviceValue.ErrorCancel)
				{
					case errorCancels.Illegal_OFF_Exceeded_OFF:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Warning only");
						break;
					case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Warning only");
						break;
					case errorCancels.Illegal_OFF_Exceeded_Subsequently:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Cancel");
						break;
					case errorCancels.Illegal_ON_Exceeded_Subsequently:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Cancel");
						break;
					case errorCancels.Illegal_OFF_Exceeded_Immediately:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Cancel immediately");
						break;
					case errorCancels.Illegal_ON_Exceeded_Immediately:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job limit - {0}", "Cancel immediately");
						break;
					default:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Job error - {0}", UNKNOWN);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue.. " +
							"Job limit - {0}", UNKNOWN);
						break;

				}

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Print permittion - {0}",
					deviceValue.PrintPermittion);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Copy counter - {0}", deviceValue.BalancePattern);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
					"Japan_Metric - {0}",
					deviceValue.Japan_Metric);

				// Uses the same stop-at-first-null rule as the row builder in
				// PrepareAccountsDeviceValueToUpdate, so the log shows the same media entries that
				// would be written.
				if (deviceValue.MediaSize != null && deviceValue.MediaType != null)
				{
					if (deviceValue.MediaSize.Count < 1)
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"AccountsDeviceValue object does not contain medias");

					for(int i = 0; i < deviceValue.MediaSize.Count;i++)
					{
						if (deviceValue.MediaSize[i] == null)
						{
							break;
						}

						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Number {0} of paper size - {1}",
							(i + 1), deviceValue.MediaSize[i]);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. " +
							"Number {0} of media type - {1}",
							(i + 1), deviceValue.MediaType[i]);
					}
				}
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. End logging " +
					"device accounting settings.");
			}
			catch (Exception e)
			{
				// Checked before logging so the error path costs nothing when error logging is
				// off.
				if (AccountPolling.logger.IsErrorEnabled)
					AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue().", e);
			}
		}

		/// <summary>
		/// Writes one account's counters and usage restrictions to the debug log, looking up the
		/// device model name and, when deviceID is non-empty, the account status. Exceptions are
		/// logged as errors and are not rethrown.
		/// </summary>
		public static void AddLogForAccountsValue(string deviceID, AccountsValue value)
		{
			if (value == null)
				return;

			try
			{
				// The model name is looked up even when deviceID is null or empty; it is used only
				// as a label in the start and end lines.
				object modelName = Device_Data.GetPropertyByColumnName(deviceID, "MODEL_NAME");
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Start logging account for {0} device.", modelName);

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Account ID - {0}",
					value.AccountID);
				// The status lookup needs a device, so callers that pass no deviceID, such as
				// AddLogForAccountsValueList, get no status lines.
				if (!string.IsNullOrEmpty(deviceID))
				{
					int accountStatus = PollingManager.Instance.GetAccountStatus(deviceID, value);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Account status - {0}", accountStatus);
					// Logs the same status twice: first as the integer from PollingManager, then
					// as the text from AccountInfoDBConstant.
					string strAccountStatus = AccountInfoDBConstant.GetAccountStatusByInt(accountStatus);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Account status - {0}", strAccountStatus);
				}
				// The name and sub name go through LogProtector.Protect before they reach the log.
				logger.DebugFormat(
					"AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account name - {0}",
					LogProtector.Protect(value.AccountName));
				logger.DebugFormat(
					"AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account sub name - {0}",
					LogProtector.Protect(value.AccountSubName));
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Total Print - {0}",
					value.Count_TotalPrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Total Full Color Print - {0}",
					value.Count_TotalFullColorPrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Total Black & White - {0}",
					value.Count_TotalBlackWhite);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Total Mono Color Print - {0}",
					value.Count_TotalMonoColorPrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Copy Total - {0}",
					value.Count_CopyTotal);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Copy Full color - {0}",
					value.Count_CopyFullColor);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Copy Black & White - {0}",
					value.Count_CopyBlackWhite);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Copy Mono Color - {0}",
					value.Count_CopyMonoColor);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Printer Total - {0}",
					value.Count_PrinterTotal);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Printer Full Color - {0}",
					value.Count_PrinterFullColor);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Printer Black & White - {0}",
					value.Count_PrinterBlackWhite);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Scan Copy - {0}",
					value.Count_ScanCopy);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Scan FAX - {0}",
					value.Count_ScanFax);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Scan Other - {0}",
					value.Count_ScanOther);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Scan (Total) - {0}",
					value.Count_ScanTotal);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"FAx Receive - {0}",
					value.Count_FaxReceivePrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"FAX transmission pages - {0}",
					value.Count_FaxSend);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"FAX transmission time - {0}", 
					value.FaxSendTime);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Combine (4 in 1) - {0}",
					value.Count_NupFourInOne);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Combine (2 in 1) - {0}",
					value.Count_NupTwoInOne);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Combine None - {0}",
					value.Count_NupNone);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Duplex (2 sided) - {0}",
					value.Count_Duplex);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
					"Duplex (1 sided) - {0}",
					value.Count_Simplex);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 1 - {0}", value.Count_Media1);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 2 - {0}", value.Count_Media2);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 3 - {0}", value.Count_Media3);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 4 - {0}", value.Count_Media4);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 5 - {0}", value.Count_Media5);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media Other - {0}", value.Count_MediaOther);
				// The restriction lines need both holders; values built by GetAccountsValue always
				// have them.
				if (value.BalItemValue != null && value.BalLimitValue != null)
				{
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_TotalPrint - {0}, limit BalItem_TotalPrint - {1}",
						value.BalLimitValue.BalLim_TotalPrint, value.BalItemValue.BalItem_TotalPrint);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_TotalFullColorPrint - {0}, limit BalItem_TotalFullColorPrint - {1}",
						value.BalLimitValue.BalLim_TotalFullColorPrint, value.BalItemValue.BalItem_TotalFullColorPrint);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_TotalMonoColorPrint - {0}, limit BalItem_TotalMonoColorPrint - {1}",
						value.BalLimitValue.BalLim_TotalMonoColorPrint, value.BalItemValue.BalItem_TotalMonoColorPrint);
				
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_PrinterTotal - {0}, limit BalItem_PrinterTotal - {1}",
						value.BalLimitValue.BalLim_PrinterTotal, value.BalItemValue.BalItem_PrinterTotal);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_PrinterFullColor - {0}, limit BalItem_PrinterColor - {1}",
						value.BalLimitValue.BalLim_PrinterFullColor, value.BalItemValue.BalItem_PrinterColor);
				
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_CopyTotal - {0}, BalItem_CopyTotal limit - {1}",
						value.BalLimitValue.BalLim_CopyTotal, value.BalItemValue.BalItem_CopyTotal);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by BalLim_CopyFullColor - {0}, BalItem_CopyFullColor limit - {1}",
						value.BalLimitValue.BalLim_CopyFullColor, value.BalItemValue.BalItem_CopyFullColor);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.v. Usage restrictions by BalLim_CopyMonoColor - {0}, " +
						"BalItem_CopyMonoColor limit - {1}",
						value.BalLimitValue.BalLim_CopyMonoColor, value.BalItemValue.BalItem_CopyMonoColor);
				
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by Scan (Total) - {0}, limit - {1}",
						value.BalLimitValue.BalLim_ScanTotal, value.BalItemValue.BalItem_ScanTotal);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by Scan (Other) - {0}, limit - {1}",
						value.BalLimitValue.BalLim_ScanOther, value.BalItemValue.BalItem_ScanOther);
				
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by FAX transmission - {0}, limit - {1}",
						value.BalLimitValue.BalLim_FaxSend, value.BalItemValue.BalItem_FaxSend);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by FAX transmission port - {0}",
						value.FaxPortRestriction);
					// Logs the printer total restriction again under the "Total Counter" label.
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. " +
						"Usage restrictions by Total Counter - {0}, limit - {1}",
						value.BalLimitValue.BalLim_PrinterTotal, value.BalItemValue.BalItem_PrinterTotal);
				}
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. End logging account for {0} device.", modelName);
			}
			catch (Exception e)
			{
				if (AccountPolling.logger.IsErrorEnabled)
					AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue().", e);
			}
		}//end AddLogForAccountsValue

		/// <summary>
		/// Logs each element of a non-generic sequence as an AccountsValue, numbered from 0, and
		/// finishes with the count. A null sequence is logged and ignored.
		/// </summary>
		public static void AddLogForAccountsValueList(IEnumerable values)
		{
			if (values == null)
			{
				logger.Debug("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: values is NULL");
				return;
			}

			int i = 0;
			// foreach casts every element to AccountsValue. An element of another type throws
			// InvalidCastException out of this method. A null element passes the cast and is
			// skipped by the null check in AddLogForAccountsValue.
			foreach (AccountsValue val in values)
			{
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: value â„– {0}", i);
				// No device ID is available here, so the account status part of the log is
				// skipped.
				AddLogForAccountsValue(null, val);
				i++;
			}
			// The count includes null elements, since i advances for every item.
			logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: Count: {0}", i);
		}

		#endregion
	}//end AccountUtilites
}//end namespace Fenvevo.Account.Services.AccountInfoPolling
