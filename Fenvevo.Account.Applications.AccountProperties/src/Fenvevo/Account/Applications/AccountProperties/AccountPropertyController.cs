/*
 * Backs the account properties dialog by mapping numeric property IDs to fields of one Account and
 * one AccountsValue. The Account is read for display, and the AccountsValue collects values to be
 * written back. Loading a property calls GetPropertyValue and GetPropertyAccess. GetPropertyValue
 * also copies each non-null read value into ValueToSave, so fields the user leaves alone keep
 * their current values. SaveSingleProperty parses each edited value into ValueToSave and then
 * raises a DEVICE_SETTINGS_RESULT event. In both directions, print and copy IDs are routed to
 * combined "Total" fields when IsTotal and IsMfp hold, and to separate printer or copy fields
 * otherwise. Availability comes from the model's Supportlist_balance, the device generation, the
 * multi-set mode and whether the account is the non-numeric "other" account.
 */
namespace Fenvevo.Account.Applications.AccountProperties
{
	using System;
	using System.Collections.Generic;

	using Fenvevo.Account.Controllers.AccountController;
	using Fenvevo.Account.Controllers.AccountController.ModelHandling;
	using Fenvevo.Account.Controllers.AccountController.ValueObjects;
	using Fenvevo.Account.Data.AccountInfoData;
	using Fenvevo.Account.Services.AccountInfoPolling;
	using Fenvevo.Core;
	using Fenvevo.Core.Services.Messaging;
	using Fenvevo.Device.Services.DeviceSettings;
	using Fenvevo.Device.Applications.CommonDeviceProperties;

	using Fenvevo.Device.Applications.DeviceInfo;

	using ICSharpCode.Core;

	/// <summary>
	/// Property controller for AccountProperties.
	/// </summary>
	public class AccountPropertyController : PropertyControllerBase
	{
    	/// <summary>
    	/// Property IDs used as switch keys in GetPropertyValue, SaveSingleProperty and
    	/// GetPropertyAccess. ACCOUNT_ID is always read-only, while name and subname are editable
    	/// unless the account is the "other" account.
    	/// </summary>
    	public const int ACCOUNT_ID = 257;
		public const int ACCOUNT_NAME = 258; 
		public const int ACCOUNT_SUBNAME = 259; 

		/// <summary>
		/// Display-only copies of the account ID, name and subname. GetPropertyValue returns the
		/// same value as for the editable IDs, and GetPropertyAccess hides them in multi-set mode.
		/// </summary>
		public const int ACCOUNT_ID_R = 1537; 
		public const int ACCOUNT_NAME_R = 1538; 
		public const int ACCOUNT_SUBNAME_R = 1539; 
		
		/// <summary>
		/// Usage counter IDs. GetPropertyAccess grants them at most Read, and SaveSingleProperty
		/// only copies them when the value parses as an int.
		/// </summary>
		public const int PRINT_TOTAL = 513; 
		public const int PRINT_FULLCOLOR = 514; 
		public const int PRINT_SINGLECOLOR = 515; 
		public const int PRINT_MONOCOLOR = 516; 
		
		public const int COPY_TOTAL = 517; 
		public const int COPY_FULLCOLOR = 518; 
		public const int COPY_SINGLECOLOR = 519;
		public const int COPY_MONOCOLOR = 520; 

		public const int FAX_RECEIVE = 521; 

		public const int SCAN_TOTAL = 528; 
		public const int SCAN_COPY = 529; 
		public const int SCAN_FAX = 530; 
		public const int SCAN_OTHER = 531; 

		public const int FAX_TRANSMISSION_PAGES = 532; 
		public const int FAX_TRANSMISSION_TIME = 533; 

		/// <summary>
		/// Simplex/duplex counters are shown on every generation except SF. The combine (N-up)
		/// counters below are shown only on the SFP generation.
		/// </summary>
		public const int DUPLEX_1_SIDED = 769;
		public const int DUPLEX_2_SIDED = 770;

		public const int COMBINE_NONE = 771;
		public const int COMBINE_2_IN_1 = 772;
		public const int COMBINE_4_IN_1 = 773;

		/// <summary>
		/// PS_1 to PS_5 and PS_OTHER are per-media counters. PS_MEDIAS and PS_MEDIALIST return the
		/// device's media collections, and TIMESTAMP returns the account's last update time.
		/// </summary>
		public const int PS_1 = 1025; 
		public const int PS_2 = 1026; 
		public const int PS_3 = 1027;
		public const int PS_4 = 1028; 
		public const int PS_5 = 1029;
		public const int PS_OTHER = 1030;
		public const int PS_MEDIAS = 1031;
		public const int PS_MEDIASIZE = 1032;
		public const int TIMESTAMP = 1033;
		public const int PS_MEDIALIST = 1040;

		/// <summary>
		/// Each _ITEM ID reads the text before the parenthesis in the matching ...R string of the
		/// Account and writes a balanceLimits value into BalLimitValue.
		/// </summary>
		public const int PRINT_TOTAL_ITEM = 1282; 
		public const int PRINT_FULLCOLOR_ITEM = 1284; 
		public const int PRINT_SINGLECOLOR_ITEM = 1286; 

		public const int COPY_TOTAL_ITEM = 1288; 
		public const int COPY_FULLCOLOR_ITEM = 1296; 
		public const int COPY_SINGLECOLOR_ITEM = 1298;

		public const int SCAN_TOTAL_ITEM = 1300;
		public const int SCAN_OTHER_ITEM = 1302; 

		public const int FAX_TRANSMISSION_ITEM = 1304; 
		public const int FAX_TRANSMISSION_PORT = 1312;

		/// <summary>
		/// Each _LIMIT ID reads the number inside the parentheses of the matching ...R string and
		/// writes it into BalItemValue. On save, a value that does not parse as an int is stored as
		/// -1.
		/// </summary>
		public const int PRINT_TOTAL_LIMIT = 1281; 
		public const int PRINT_FULLCOLOR_LIMIT = 1283; 
		public const int PRINT_SINGLECOLOR_LIMIT = 1285; 

		public const int COPY_TOTAL_LIMIT = 1287;
		public const int COPY_FULLCOLOR_LIMIT = 1289;
		public const int COPY_SINGLECOLOR_LIMIT = 1297;

		public const int SCAN_TOTAL_LIMIT = 1299;
		public const int SCAN_OTHER_LIMIT = 1301;

		public const int FAX_TRANSMISSION_LIMIT = 1303;

		public const int LIMIT_RANGE = 1537;
		
		/// <summary>
		/// Media counter IDs in slot order, wrapped read-only so the shared static list cannot be
		/// changed by callers. GetSupportedMediaCounters returns a prefix of it.
		/// </summary>
		public static readonly IList<int> MEDIA_COUNTERS = new System.Collections.ObjectModel.ReadOnlyCollection<int>
			(new List<int>{
			PS_1, 
			PS_2, 
			PS_3, 
			PS_4, 
			PS_5, 
			});
		private List<int> listNumbers = new List<int>();
		
		/// <summary>
		/// Set by SaveSingleProperty for every saved ID except ACCOUNT_ID, ACCOUNT_NAME and
		/// ACCOUNT_SUBNAME. Nothing in this class clears it again. It is read through
		/// IsNeedToRefresh.
		/// </summary>
		private bool isNeedToRefresh = false;
        /// <summary>
        /// valueToSave accumulates both the values copied during loading and the user's edits.
        /// valueToRead is the account as it was passed in and is only read.
        /// </summary>
        private AccountsValue valueToSave;
        private Account valueToRead;
		
		private AccountModel model;

		/// <summary>
		/// In multi-set mode, IsTotal is always false and fax and scan support are assumed. Several
		/// access rules accept either of the alternative balance keys.
		/// </summary>
		private bool multiSetStyle;
		/// <summary>
		/// True when the account ID is not a valid int. It makes the name and subname read-only and
		/// hides every editable balance item or limit.
		/// </summary>
		private bool isOther;

		/// <summary>
		/// Readonly because both flags are fixed in the constructor. In multi-set mode they are
		/// forced to true whatever the caller passed.
		/// </summary>
		private readonly bool isFaxSupport;
		private readonly bool isScanSupport;

		/// <summary>
		/// Set only by the six-argument constructor or the DeviceToRead setter. While it is null,
		/// IsTotal is false and the media counter IDs are NotAvailable.
		/// </summary>
		private AccountingDevice deviceToRead;
		private DeviceMediaList deviceMediaList;
        #region Constructors
		/// <summary>
		/// AccountPropertyController constructor.
		/// </summary>
		/// <param name="model">Account model of the device.</param>
		/// <param name="account">Account to show.</param>
		/// <param name="multiSetStyle">Whether the dialog sets several accounts at once.</param>
		/// <param name="isFaxSupport">Whether the device supports fax.</param>
		/// <param name="isScanSupport">Whether the device supports scan.</param>
        public AccountPropertyController(
			AccountModel model,
			Account account,
			bool multiSetStyle,
			bool isFaxSupport,
			bool isScanSupport)
        {
			// multiSetStyle and model must be assigned before IsTotal and Model are read further
			// down, because IsTotal returns false as soon as multiSetStyle is true.
			this.multiSetStyle = multiSetStyle;
			// In multi-set mode, fax and scan visibility then depends only on the model's support
			// list and generation checks.
			this.isFaxSupport = multiSetStyle ? true : isFaxSupport;
			this.isScanSupport = multiSetStyle ? true : isScanSupport;
			//test if it's Other account
			this.model = model;
			// account is dereferenced here, so it must not be null. model may be null at this
			// point, because the log call guards it.
			Gui.AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Show AccountProperties dialog for account {0} on device {1}", account.AccountID, model != null ? model.ModelName : null);
			// Any exception from int.Parse marks the account as "other". For example, "123" gives
			// a regular account, while "other", null or an out-of-range value such as
			// "99999999999" set isOther to true.
			try
			{
				int.Parse(account.AccountID);
				this.isOther = false;
			}
			catch
			{
				this.isOther = true;
			}
			
			// ValueToRead must be set first, because the multi-set branch builds its AccountsValue
			// from valueToRead.
			this.ValueToRead = account;
            // Multi-set mode starts from a value built by AccountUtilites. IsTotal is passed here,
            // but it is always false in this mode.
            if(multiSetStyle)
					 this.valueToSave = AccountUtilites.GetAccountsValue(valueToRead, IsTotal, Model);
			
			else
			{    
				// Single mode starts from an empty value that holds only the ID, name and subname,
				// with balance containers created from 0. The counters and limits are filled in
				// later, as GetPropertyValue runs for each property.
				this.ValueToSave = new AccountsValue(account.AccountID);
                this.ValueToSave.AccountName = account.AccountName;
                this.ValueToSave.AccountSubName = account.AccountSubName;
				this.ValueToSave.BalItemValue = new AccountsBalanceItemValue(0);
                this.ValueToSave.BalLimitValue = new AccountsBalanceLimitValue(0);
			}
        }
		
		/// <summary>
		/// The chained constructor runs in full before the device is stored, so everything it
		/// evaluated saw deviceToRead as null. accDev must not be null, because its DeviceID is
		/// read straight away.
		/// </summary>
		public AccountPropertyController(
			AccountModel model,
			Account account,
			bool multiSetStyle,
			bool isFaxSupport,
			bool isScanSupport,
			AccountingDevice accDev)
			: this(model,account,multiSetStyle,isFaxSupport,isScanSupport)
		{

			deviceToRead = accDev;
			// Looked up once here. PS_MEDIALIST returns it, and GetPropertyAccess also checks it
			// for PS_MEDIALIST.
			deviceMediaList = AccountInfoMemoryDB.GetDeviceMediaList(accDev.DeviceID);
			// These are logged only after deviceToRead is set, because IsTotal depends on the
			// device's CopyCounter.
			Gui.AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Is Copy counter settings total - {0}", this.IsTotal);
			Gui.AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Is MFP device  - {0}", this.IsMfp);
		}
		
		#endregion

        #region Overrides
        /// <summary>
        /// Set proprty avaliability flag.
        /// Here will be checked if property is available from property access point of view (Read Only, Write Only, Not Available etc)
        /// </summary>
        /// <param name="section">section to check.</param>
        public override SectionEntity CheckSection(SectionEntity section)
        {   
			// The section is always reported as available, and visibility is decided per property
			// from the access that GetPropertyAccess returns.
			section.IsSectionAvailable = true;
			
			foreach (PropertyEntity entity in section.Properties)
			{
				PropertyEntity.PropertyAccess access = GetPropertyAccess(entity.PropertyID);
				
				// In multi-set mode, ReadWrite properties are shown, but Read-only ones appear
				// only when the entity opts in through ReadOnlyAvailableInMultiSet. In single
				// mode, Read and ReadWrite are shown and NotAvailable is hidden.
				if(multiSetStyle)
				{
					entity.Available = access == PropertyEntity.PropertyAccess.ReadWrite ||
						               access == PropertyEntity.PropertyAccess.Read &&
						               entity.ReadOnlyAvailableInMultiSet;
				}
				else
				{
					entity.Available = access == PropertyEntity.PropertyAccess.Read ||
						               access == PropertyEntity.PropertyAccess.ReadWrite;
				}
				entity.PropertyAccessID = 0;
	  		}
			return section;
        }

        /// <summary>
        /// Returns device generation 
        /// </summary>
        /// <returns>DeviceGeneration enum</returns>
        public override DeviceGeneration GetDeviceGeneration()
        {  
			// Converts by member name: the model's generation is turned into text and parsed into
			// DeviceGeneration, so the two enums must share member names or Enum.Parse throws.
			// With no model, the result is None.
			return (Model != null) ? 
				( DeviceGeneration) Enum.Parse(typeof (DeviceGeneration), Model.DeviceGeneration.ToString()) :
			DeviceGeneration.None;
        }

        /// <summary>
        /// Clears all cached values.
        /// </summary>
        public override void ClearCache()
        {   
        }
		
		/// <summary>
		/// Value and access are loaded first, and then the extra data that list and track-bar
		/// entities need.
		/// </summary>
		public override void LoadSingleProperty(PropertyEntity property)
		{	
			LoadSinglePropertyBaseOnly(property);
			
			ListPropertyEntity listPropertyEntity = property as ListPropertyEntity;
			if (listPropertyEntity != null)
			{
				listPropertyEntity.Values = GetPropertyValues(listPropertyEntity.PropertyID);
			}
			
			TrackBarPropertyEntity trackBarPropertyEntity = property as TrackBarPropertyEntity;
			if (trackBarPropertyEntity != null)
			{
				GetMinMaxForProperty(trackBarPropertyEntity);
			}
		}	
		
		/// <summary>
		/// Track-bar range is 1 to 9999999 on the SFP generation and 1 to 999999 on every other
		/// generation. A null entity is ignored.
		/// </summary>
		void GetMinMaxForProperty(TrackBarPropertyEntity entity)
		{
			if (entity != null)
			{
				entity.MinValue = 1;
				entity.MaxValue = GetDeviceGeneration() == DeviceGeneration.SFP ? 9999999 : 999999;
			}
		}
		
        /// <summary>
        /// Loads property value and access.
        /// </summary>
        /// <param name="property">The element from collection according to which property value will be taken.</param>
        public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
        {  
			// Reading the value also copies it into ValueToSave as a side effect, so each loaded
			// field is already set when the user saves.
			property.Value = GetPropertyValue(property.PropertyID);
			Gui.AccountProperties.logger.DebugFormat("AccountPropertyController.LoadSingleProperty: Get for property id {0}, value {1}", property.PropertyID, property.Value);
			
			//Load access
			property.Access = GetPropertyAccess(property.PropertyID);
			Gui.AccountProperties.logger.DebugFormat("AccountPropertyController.LoadSingleProperty: Get for property id {0}, access {1}", property.PropertyID, property.Access);
			
        }

        #region Save property
        /// <summary>
        /// Saves property value/values.
        /// </summary>
        /// <param name="property">The element from collection according to which property value will be taken.</param>
        public override object SaveSingleProperty(PropertyEntity property)
        {
            // Errors such as a null Value or text that Enum.Parse rejects are logged and
            // swallowed. The finally block still reports the property with Result true, and the
            // method always returns null.
            try
			{   				
				// Any change to a counter, balance item, limit or port restriction marks the
				// dialog as needing a refresh after save.
				if(property.PropertyID != ACCOUNT_ID
				   && property.PropertyID != ACCOUNT_NAME
				   && property.PropertyID != ACCOUNT_SUBNAME)
						isNeedToRefresh = true;
				
				// Counter cases go through Convert.ToString and int.TryParse. A null value becomes
				// an empty string, which fails to parse, and a failed parse leaves the ValueToSave
				// field unchanged.
				int intValue;
				switch(property.PropertyID)
                {
                	case ACCOUNT_ID:
						ValueToSave.AccountID = property.Value as string;
						break;
					case ACCOUNT_NAME:
						ValueToSave.AccountName = property.Value as string;
						break;
					case ACCOUNT_SUBNAME:
						ValueToSave.AccountSubName = property.Value as string;
						break;
					// The routing rule is the same as in GetPropertyValue: combined Total fields
					// when the device counts print and copy together, and printer fields
					// otherwise. In combined mode PRINT_TOTAL and COPY_TOTAL both write
					// Count_TotalPrint, so saving 10 and then 20 leaves 20.
					case PRINT_TOTAL:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
							if(IsTotal && IsMfp)
								ValueToSave.Count_TotalPrint = intValue;
							else
								ValueToSave.Count_PrinterTotal = intValue;
						break;
					case PRINT_FULLCOLOR:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
							if(IsTotal && IsMfp)
								ValueToSave.Count_TotalFullColorPrint = intValue;
							else
								ValueToSave.Count_PrinterFullColor = intValue;
						break;
					case PRINT_SINGLECOLOR:
						// Single-color print has only a combined field, so it is written whatever
						// IsTotal and IsMfp are.
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
								ValueToSave.Count_TotalMonoColorPrint = intValue;
						break;
					case PRINT_MONOCOLOR:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
								if(IsTotal && IsMfp)
						               ValueToSave.Count_TotalBlackWhite = intValue;
							        else
						               ValueToSave.Count_PrinterBlackWhite = intValue;
						break;
					case COPY_TOTAL:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
								if(IsTotal && IsMfp)
						               ValueToSave.Count_TotalPrint = intValue;
							    else
						               ValueToSave.Count_CopyTotal = intValue;
						break;
					case COPY_FULLCOLOR:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
							if(IsTotal && IsMfp)
						               ValueToSave.Count_TotalFullColorPrint = intValue;
							    else
						               ValueToSave.Count_CopyFullColor = intValue;
						break;
					case COPY_SINGLECOLOR:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
							if(IsTotal && IsMfp)
								ValueToSave.Count_TotalMonoColorPrint = intValue;
							else
						               ValueToSave.Count_CopyMonoColor = intValue;
						break;
					case COPY_MONOCOLOR:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
							if(IsTotal && IsMfp)						
						               ValueToSave.Count_TotalBlackWhite = intValue;
							else
						               ValueToSave.Count_CopyBlackWhite = intValue;
						break;
					// From fax receive onward, each counter maps to exactly one field with no
					// print/copy routing.
					case FAX_RECEIVE:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
								 	ValueToSave.Count_FaxReceivePrint = intValue;
						break;
					case SCAN_TOTAL:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_ScanTotal = intValue;
						break;
					case SCAN_COPY:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_ScanCopy = intValue;
						break;
					case SCAN_FAX:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_ScanFax = intValue;
						break;
					case SCAN_OTHER:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_ScanOther = intValue;
						break;
					case FAX_TRANSMISSION_PAGES:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									valueToSave.Count_FaxSend = intValue;
						break;
					case FAX_TRANSMISSION_TIME:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.FaxSendTime = intValue;
						break;
					case DUPLEX_1_SIDED:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Simplex = intValue;
						break;
					case DUPLEX_2_SIDED:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Duplex = intValue;
						break;
					case COMBINE_NONE:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_NupNone = intValue;
						break;
					case COMBINE_2_IN_1:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_NupTwoInOne = intValue;
						break;
					case COMBINE_4_IN_1:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_NupFourInOne = intValue;
						break;
					case PS_1:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Media1 = intValue;
						break;
					case PS_2:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Media2 = intValue;
						break;
					case PS_3:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Media3 = intValue;
						break;
					case PS_4:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Media4 = intValue;
						break;
					case PS_5:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_Media5 = intValue;
						break;
					case PS_OTHER:
						if(int.TryParse(Convert.ToString(property.Value), out intValue))
									ValueToSave.Count_MediaOther = intValue;
						break;

					// Enum.Parse accepts either a balanceLimits member name or its numeric text,
					// such as "2". A null Value throws, and the catch block swallows it.
					case PRINT_TOTAL_ITEM:
						if(IsTotal && IsMfp)
									ValueToSave.BalLimitValue.BalLim_TotalPrint= (balanceLimits)Enum.Parse(typeof (balanceLimits),property.Value.ToString());
						else
									ValueToSave.BalLimitValue.BalLim_PrinterTotal = (balanceLimits)Enum.Parse(typeof (balanceLimits),property.Value.ToString());
						break;

					// Text that is not an int is stored as -1. In multi-set mode the printer field
					// is written directly, which matches the else branch, because IsTotal is false
					// in that mode.
					case PRINT_TOTAL_LIMIT:
						if(!int.TryParse(Convert.ToString(property.Value),out intValue))
									intValue = -1;
						if(multiSetStyle)
									ValueToSave.BalItemValue.BalItem_PrinterTotal = intValue;
						else{
							 if(IsTotal && IsMfp)
								  ValueToSave.BalItemValue.BalItem_TotalPrint = intValue;
					         else
						          ValueToSave.BalItemValue.BalItem_PrinterTotal = intValue;}
									
						break;

					case PRINT_FULLCOLOR_ITEM:
						if(IsTotal && IsMfp)
									ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)Enum.Parse(typeof (balanceLimits),property.Value.ToString());
						else
									ValueToSave.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;

					case PRINT_FULLCOLOR_LIMIT:
						if(!int.TryParse(Convert.ToString(property.Value),out intValue))
									intValue = -1;
						if(multiSetStyle)
									ValueToSave.BalItemValue.BalItem_PrinterColor = intValue;
						else
                        {
							if(IsTotal && IsMfp)
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = intValue;
					         else
						        ValueToSave.BalItemValue.BalItem_PrinterColor = intValue;
						}
						break;

					// Single-color print item and limit always target the combined mono fields.
					case PRINT_SINGLECOLOR_ITEM:
								ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)Enum.Parse(typeof (balanceLimits),property.Value.ToString());
						break;

					case PRINT_SINGLECOLOR_LIMIT:

									if(!int.TryParse(Convert.ToString(property.Value),out intValue))
													intValue = -1;
									ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = intValue;
						break;
					
					case COPY_TOTAL_ITEM:
						if(IsTotal && IsMfp)
									ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						else
									ValueToSave.BalLimitValue.BalLim_CopyTotal = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case COPY_TOTAL_LIMIT:
						if(!int.TryParse(Convert.ToString(property.Value),out intValue))
									intValue = -1;
						if(multiSetStyle)
									ValueToSave.BalItemValue.BalItem_CopyTotal = intValue;
						else
                        {
							 if(IsTotal && IsMfp)
								  ValueToSave.BalItemValue.BalItem_TotalPrint = intValue;
					         else
						          ValueToSave.BalItemValue.BalItem_CopyTotal = intValue;
						}
						break;
					case COPY_FULLCOLOR_ITEM:
						if(IsTotal && IsMfp)
									ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						else
									ValueToSave.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case COPY_FULLCOLOR_LIMIT:
						if(!int.TryParse(Convert.ToString(property.Value),out intValue))
									intValue = -1;
						if(multiSetStyle)
									ValueToSave.BalItemValue.BalItem_CopyFullColor = intValue;
						else
                        {
						   if(IsTotal && IsMfp)
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = intValue;
					       else
						        ValueToSave.BalItemValue.BalItem_CopyFullColor = intValue;
						}
						break;

					case COPY_SINGLECOLOR_ITEM:
						if(IsTotal && IsMfp)
									ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						else
									ValueToSave.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case COPY_SINGLECOLOR_LIMIT:
									if(!int.TryParse(Convert.ToString(property.Value),out intValue))
													intValue = -1;
						if(multiSetStyle)
									ValueToSave.BalItemValue.BalItem_CopyMonoColor = intValue;
						else{
									if(IsTotal && IsMfp)
										ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = intValue;
											     else
										ValueToSave.BalItemValue.BalItem_CopyMonoColor = intValue;
						}
						break;
					// Scan and fax balances have no Total/separate variants.
					case SCAN_TOTAL_ITEM:
									ValueToSave.BalLimitValue.BalLim_ScanTotal = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case SCAN_TOTAL_LIMIT:
									if(!int.TryParse(Convert.ToString(property.Value),out intValue))
													intValue = -1;
									ValueToSave.BalItemValue.BalItem_ScanTotal = intValue;
						break;
					case SCAN_OTHER_ITEM:
									ValueToSave.BalLimitValue.BalLim_ScanOther = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case SCAN_OTHER_LIMIT:
									if(!int.TryParse(Convert.ToString(property.Value),out intValue))
													intValue = -1;
									ValueToSave.BalItemValue.BalItem_ScanOther = intValue;
						break;
					case FAX_TRANSMISSION_ITEM:
									ValueToSave.BalLimitValue.BalLim_FaxSend = (balanceLimits)Enum.Parse(typeof (balanceLimits), property.Value.ToString());
						break;
					case FAX_TRANSMISSION_LIMIT:
									if(!int.TryParse(Convert.ToString(property.Value),out intValue))
													intValue = -1;
									ValueToSave.BalItemValue.BalItem_FaxSend = intValue;
						break;
						
					// Parsed the same way as the balance items, by member name or numeric text.
					case FAX_TRANSMISSION_PORT:
									valueToSave.FaxPortRestriction = (faxPortRestrictions) Enum.Parse(typeof(faxPortRestrictions), property.Value.ToString());
						break;
					

				}
			}
            catch (Exception ex)
            {   
                // Only the exception message is logged, and the stack trace is dropped.
                Gui.AccountProperties.logger.ErrorFormat("AccountPropertyController.SaveSingleProperty: Save property id {0}, exception {1}", property.PropertyID, ex.Message);
            }
            finally
            {
                // Raised on success and on failure alike. DeviceID is empty, and the property
                // entity is the only payload that identifies what was saved.
                UIResultEventArgs resultArgs = new UIResultEventArgs();
                resultArgs.PropertyEntity = property;
                resultArgs.Result = true;
                resultArgs.DeviceID = String.Empty;
                GlobalEventArgs args = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
                args.GetProperties().Add("DEVICE_SETTINGS_RESULT", resultArgs);
                EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, args);
            }

            return null;
        }
        
        /// <summary>
        /// Returns the read value for an ID and mirrors it into ValueToSave. A null nullable
        /// counter returns null and leaves ValueToSave untouched, and any exception gives null.
        /// </summary>
        object GetPropertyValue(int id)
        {
	    	int intValue;
	    	string value1 = null;
			string value2 = null;
	    	try
		    {
				switch (id)
				{
					//Account Information
                    case ACCOUNT_ID:
                    // The display-only IDs return exactly the same data as their editable
                    // counterparts.
                    case ACCOUNT_ID_R:                    
                        return this.ValueToRead.AccountID;
					case ACCOUNT_NAME:
                    case ACCOUNT_NAME_R:
						// The name is localized only when both the name and the ID equal "other",
						// ignoring case. A null name or ID throws here, so the catch below returns
						// null.
						return (ValueToRead.AccountName.ToLowerInvariant() == "other" && ValueToRead.AccountID.ToLowerInvariant() == "other")?
							LocalizeManager.GetLocalized(ValueToRead.AccountName): ValueToRead.AccountName;
                    case ACCOUNT_SUBNAME:
                    case ACCOUNT_SUBNAME_R:
                        return this.ValueToRead.AccountSubName;
					
					//Account property values
                    case PRINT_TOTAL:
						// Uses the same routing as SaveSingleProperty, so a value loaded and then
						// saved unchanged ends up in the same field.
						if(ValueToRead.PrintTotal!= null)
								if(IsTotal && IsMfp)
									ValueToSave.Count_TotalPrint = (int)ValueToRead.PrintTotal;
								    else
									ValueToSave.Count_PrinterTotal = (int)ValueToRead.PrintTotal;
                        return ValueToRead.PrintTotal;
					case PRINT_FULLCOLOR:
						if(ValueToRead.PrintFullColor != null)
							if(IsTotal && IsMfp)
									ValueToSave.Count_TotalFullColorPrint = (int)ValueToRead.PrintFullColor;
								else
									ValueToSave.Count_PrinterFullColor = (int)ValueToRead.PrintFullColor;
                        return ValueToRead.PrintFullColor;
					case PRINT_SINGLECOLOR:
                        if(ValueToRead.PrintSingleColor != null)
								ValueToSave.Count_TotalMonoColorPrint = (int)ValueToRead.PrintSingleColor;
                        return ValueToRead.PrintSingleColor;
					case PRINT_MONOCOLOR:
                        if(ValueToRead.PrintMonoColor != null)
								if(IsTotal && IsMfp)
									ValueToSave.Count_TotalBlackWhite = (int)ValueToRead.PrintMonoColor;
								else
									ValueToSave.Count_PrinterBlackWhite= (int)ValueToRead.PrintMonoColor;
                        return ValueToRead.PrintMonoColor;
					case COPY_TOTAL:
                        if(ValueToRead.CopyTotal != null)
								if(IsTotal && IsMfp)
									ValueToSave.Count_TotalPrint = (int)ValueToRead.CopyTotal;
								else
									ValueToSave.Count_CopyTotal = (int)ValueToRead.CopyTotal;
                        return ValueToRead.CopyTotal;
					case COPY_FULLCOLOR:
                        if(ValueToRead.CopyFullColor != null)
							if(IsTotal && IsMfp)
									ValueToSave.Count_TotalFullColorPrint = (int)ValueToRead.CopyFullColor;
								else
									ValueToSave.Count_CopyFullColor = (int)ValueToRead.CopyFullColor;
                        return ValueToRead.CopyFullColor;
					case COPY_SINGLECOLOR:
                        if(ValueToRead.CopySingleColor != null)
								if(IsTotal && IsMfp)
									ValueToSave.Count_TotalMonoColorPrint = (int)ValueToRead.CopySingleColor;
								else
									ValueToSave.Count_CopyMonoColor = (int)ValueToRead.CopySingleColor;
                        return ValueToRead.CopySingleColor;
					case COPY_MONOCOLOR:
                        if(ValueToRead.CopyMonoColor != null)
							if(IsTotal && IsMfp)
									ValueToSave.Count_TotalBlackWhite = (int)ValueToRead.CopyMonoColor;
								else
									ValueToSave.Count_CopyBlackWhite = (int)ValueToRead.CopyMonoColor;
                        return ValueToRead.CopyMonoColor;
					
					case FAX_RECEIVE:
							if(ValueToRead.FAXReceive != null)
								ValueToSave.Count_FaxReceivePrint = (int)ValueToRead.FAXReceive;
	                        return ValueToRead.FAXReceive;
					
					
					
					case SCAN_TOTAL:
						if(ValueToRead.ScanTotal != null)
							ValueToSave.Count_ScanTotal = (int)ValueToRead.ScanTotal;
						return ValueToRead.ScanTotal;
					case SCAN_COPY:
						if(ValueToRead.ScanCopy != null)
							ValueToSave.Count_ScanCopy = (int)ValueToRead.ScanCopy;
						return ValueToRead.ScanCopy;
					case SCAN_FAX:
						if(ValueToRead.ScanFAX != null)
							ValueToSave.Count_ScanFax = (int)ValueToRead.ScanFAX;
						return ValueToRead.ScanFAX;
					case SCAN_OTHER:
						if(ValueToRead.ScanOther != null)
							ValueToSave.Count_ScanOther = (int)ValueToRead.ScanOther;
						return ValueToRead.ScanOther;
					case FAX_TRANSMISSION_PAGES:
						if(ValueToRead.FAXTransmissionPages != null)
							valueToSave.Count_FaxSend = (int)ValueToRead.FAXTransmissionPages;
						return ValueToRead.FAXTransmissionPages;
					case FAX_TRANSMISSION_TIME:
						if(ValueToRead.FAXTransmissionTime != null)
							ValueToSave.FaxSendTime = (int)ValueToRead.FAXTransmissionTime;
						return ValueToRead.FAXTransmissionTime;


					case DUPLEX_1_SIDED:
						if(ValueToRead.Duplex1Sided != null)
							ValueToSave.Count_Simplex = (int)ValueToRead.Duplex1Sided;
						return ValueToRead.Duplex1Sided;
					case DUPLEX_2_SIDED:
						if(ValueToRead.Duplex2Sided != null)
							ValueToSave.Count_Duplex = (int)ValueToRead.Duplex2Sided;
						return ValueToRead.Duplex2Sided;
					case COMBINE_NONE:
						if(ValueToRead.CombineNone != null)
							ValueToSave.Count_NupNone = (int)ValueToRead.CombineNone;
						return ValueToRead.CombineNone;
					case COMBINE_2_IN_1:
						if(ValueToRead.Combine2In1 != null)
							ValueToSave.Count_NupTwoInOne = (int)ValueToRead.Combine2In1;
						return ValueToRead.Combine2In1;
					case COMBINE_4_IN_1:
						if(ValueToRead.Combine4In1 != null)
							ValueToSave.Count_NupFourInOne = (int)ValueToRead.Combine4In1;
						return ValueToRead.Combine4In1;
					
					
					
					case PS_1:
						if(ValueToRead.PS1 != null)
							ValueToSave.Count_Media1 = (int)ValueToRead.PS1;
						return ValueToRead.PS1;
					case PS_2:
						if(ValueToRead.PS2 != null)
							ValueToSave.Count_Media2 = (int)ValueToRead.PS2;
						return ValueToRead.PS2;
					case PS_3:
						if(ValueToRead.PS3 != null)
							ValueToSave.Count_Media3 = (int)ValueToRead.PS3;
						return ValueToRead.PS3;
					case PS_4:
						if(ValueToRead.PS4 != null)
							ValueToSave.Count_Media4 = (int)ValueToRead.PS4;
						return ValueToRead.PS4;
					case PS_5:
						if(ValueToRead.PS5 != null)
							ValueToSave.Count_Media5 = (int)ValueToRead.PS5;
						return ValueToRead.PS5;
					case PS_OTHER:
						if(ValueToRead.PSOTHER != null)
                            ValueToSave.Count_MediaOther = (int)ValueToRead.PSOTHER;
						return ValueToRead.PSOTHER;
					
					// Both media collections are returned as they are, and the result is null when
					// no device or media list was supplied.
					case PS_MEDIAS:
						return deviceToRead == null ? null : deviceToRead.Medias;
						
					case PS_MEDIALIST:
						return deviceMediaList == null ? null : deviceMediaList.MediaTypes;
					

					// The ...R strings have the form "limit(amount)". Splitting on '(' and ')'
					// turns "2(500)" into "2", "500" and "". The ITEM case returns "2" as a string
					// and stores balanceLimits 2. A negative part returns null and stores nothing,
					// and text without parentheses throws on index 1 in the LIMIT cases, so they
					// return null.
					case PRINT_TOTAL_ITEM:
						value1 = ValueToRead.PrintTotalR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							if(IsTotal &&  IsMfp)
							   ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits) intValue;
							else
						       ValueToSave.BalLimitValue.BalLim_PrinterTotal = (balanceLimits) intValue;

							return value1;
						}
						return null;
					case PRINT_TOTAL_LIMIT:
						// The LIMIT cases return the boxed int, not the text, so "2(500)" yields
						// 500.
						value2 = ValueToRead.PrintTotalR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
							if(intValue > -1)

							{
								if(IsTotal && IsMfp)
									ValueToSave.BalItemValue.BalItem_TotalPrint = intValue;
								else
									ValueToSave.BalItemValue.BalItem_PrinterTotal = intValue;
								
								return intValue;
							}
							return null;
					case PRINT_FULLCOLOR_ITEM:
						value1 = ValueToRead.PrintFullColorR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
								ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits) intValue;
					        else
						        ValueToSave.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits) intValue;

							return value1;
						}
						return null;
					case PRINT_FULLCOLOR_LIMIT:
						value2 = ValueToRead.PrintFullColorR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							
							if(IsTotal && IsMfp)
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = intValue;
					        else
						        ValueToSave.BalItemValue.BalItem_PrinterColor = intValue;

							return intValue;
						}
						return null;
					// The single-color ITEM and LIMIT cases always use the combined mono fields.
					case PRINT_SINGLECOLOR_ITEM:
						value1 = ValueToRead.PrintSingleColorR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits) intValue;
							return value1;
						}
						return null;
					case PRINT_SINGLECOLOR_LIMIT:
						value2 = ValueToRead.PrintSingleColorR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
								ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = intValue;
								return intValue;
						}
						return null;
					
					
					case COPY_TOTAL_ITEM:
						value1 = ValueToRead.CopyTotalR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
							   ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits) intValue;
							else
						        ValueToSave.BalLimitValue.BalLim_CopyTotal = (balanceLimits) intValue;

							return value1;
						}
						return null;
					case COPY_TOTAL_LIMIT:
						value2 = ValueToRead.CopyTotalR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
							    ValueToSave.BalItemValue.BalItem_TotalPrint = intValue;
							else
							    ValueToSave.BalItemValue.BalItem_CopyTotal = intValue;	

							return intValue;
						}
						return null;
					case COPY_FULLCOLOR_ITEM:
						value1 = ValueToRead.CopyFullColorR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
							   ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits) intValue;
							else
						       ValueToSave.BalLimitValue.BalLim_CopyFullColor = (balanceLimits) intValue;

							return value1;
						}
						return null;
					case COPY_FULLCOLOR_LIMIT:
						value2 = ValueToRead.CopyFullColorR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
							    ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = intValue;
							else
							    ValueToSave.BalItemValue.BalItem_CopyFullColor=intValue;

							return intValue;
						}
						return null;
					case COPY_SINGLECOLOR_ITEM:
						value1 = ValueToRead.CopySinglecolorR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
							    ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits) intValue;
							else
						        ValueToSave.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits) intValue;

							return value1;
						}
						return null;
					case COPY_SINGLECOLOR_LIMIT:
						value2 = ValueToRead.CopySinglecolorR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							if(IsTotal && IsMfp)
								ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = intValue;
							else
						        ValueToSave.BalItemValue.BalItem_CopyMonoColor = intValue;
						
							return intValue;
						}
						return null;
					
					
					
					case SCAN_TOTAL_ITEM:
						value1 = ValueToRead.ScanTotalR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							ValueToSave.BalLimitValue.BalLim_ScanTotal = (balanceLimits) intValue;
							return value1;
						}
						return null;
					case SCAN_TOTAL_LIMIT:
						value2 = ValueToRead.ScanTotalR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							ValueToSave.BalItemValue.BalItem_ScanTotal = intValue;

							return intValue;
						}
						return null;
					case SCAN_OTHER_ITEM:
						value1 = ValueToRead.ScanOtherR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							ValueToSave.BalLimitValue.BalLim_ScanOther = (balanceLimits) intValue;
							
							return value1;
						}
						return null;
					case SCAN_OTHER_LIMIT:
						value2 = ValueToRead.ScanOtherR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							ValueToSave.BalItemValue.BalItem_ScanOther = intValue;

							return intValue;
						}
						return null;


						
					case FAX_TRANSMISSION_ITEM:
						value1 = ValueToRead.FAXTransmissionR.Split(new char[]{'(',')'})[0];
						intValue = Convert.ToInt32(value1);
						if(intValue > -1)
						{
							ValueToSave.BalLimitValue.BalLim_FaxSend = (balanceLimits) intValue;
							

							return value1;
						}
						return null;
					case FAX_TRANSMISSION_LIMIT:
						value2 = ValueToRead.FAXTransmissionR.Split(new char[]{'(',')'})[1];
						intValue = Convert.ToInt32(value2);
						if(intValue > -1)
						{
							ValueToSave.BalItemValue.BalItem_FaxSend = intValue;
							
							return intValue;
						}
						return null;
					case FAX_TRANSMISSION_PORT:
						// int.Parse throws on null or non-numeric text, and the catch then returns
						// null. On success the original string is returned, not the parsed number.
						intValue = int.Parse(ValueToRead.FAXTransmissionPortR);
						if(intValue > -1)
						{
							valueToSave.FaxPortRestriction = (faxPortRestrictions) intValue;
							return ValueToRead.FAXTransmissionPortR;
						}
						return null;
						
					// DateTime.MinValue is treated as "never updated" and returns null.
					case TIMESTAMP:
						if(ValueToRead.Updated!=DateTime.MinValue)
							return ValueToRead.Updated;
						else
							return null;
							

					
				}
			}
			catch(Exception ex)
			{
				Gui.AccountProperties.logger.ErrorFormat("AccountPropertyController.GetPropertyValue: Get property id {0}, exception {1}", id, ex.Message);
			}

            // IDs without a case, such as ACCOUNT_NAME with a valid name that is not "other",
            // return from inside the switch. Unknown IDs reach this point and get null.
            return null;
        } 

        /// <summary>
        /// Rules are checked in order, and an ID matching none of them falls back to Read. Balance
        /// groups share one rule: the counter is Read and the ITEM and LIMIT IDs are ReadWrite, all
        /// only when the model lists the matching balance key. The ITEM and LIMIT IDs are always
        /// NotAvailable for the "other" account.
        /// </summary>
        PropertyEntity.PropertyAccess GetPropertyAccess(int id)
        {	
			bool isEnabled = false;
			
			if (id == ACCOUNT_ID)
				return PropertyEntity.PropertyAccess.Read;
			
			else if (id == ACCOUNT_NAME
			    || id == ACCOUNT_SUBNAME)
			{
				if (isOther)
					return PropertyEntity.PropertyAccess.Read;
				
				else
					return PropertyEntity.PropertyAccess.ReadWrite;
			}
			
			else if (id == ACCOUNT_ID_R)
			{
				if(multiSetStyle)
					return PropertyEntity.PropertyAccess.NotAvailable;
				
				else
					return PropertyEntity.PropertyAccess.Read;
			}
			
			else if (id == ACCOUNT_NAME_R
			    || id == ACCOUNT_SUBNAME_R)
			{
				if(multiSetStyle)
					return PropertyEntity.PropertyAccess.NotAvailable;
				
				else
					return PropertyEntity.PropertyAccess.Read;
			}
			
			else if (id == PRINT_TOTAL_ITEM
			    || id == PRINT_TOTAL_LIMIT
			    || id == PRINT_TOTAL)
			{   
				
				// In single mode, the key depends on counter mode: "TotalPrint" when combined,
				// "PrinterTotal" otherwise. In multi-set mode either key is enough. For example, a
				// model listing only "PrinterTotal" shows this group in multi-set mode, but hides
				// it in single mode when counters are combined.
				if(!multiSetStyle)
					isEnabled = IsTotal && IsMfp 
				? model.Supportlist_balance.Contains("TotalPrint") 
				: model.Supportlist_balance.Contains("PrinterTotal");
					else
					isEnabled = model.Supportlist_balance.Contains("TotalPrint") 
									|| model.Supportlist_balance.Contains("PrinterTotal");

				
				if(isEnabled)					
					if (id == PRINT_TOTAL)
					{
						return PropertyEntity.PropertyAccess.Read;
					}
					
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //PRINT_TOTAL
			
			else if (id == PRINT_FULLCOLOR_ITEM
			    || id == PRINT_FULLCOLOR_LIMIT
			    || id == PRINT_FULLCOLOR)
			{
				
				if(!multiSetStyle)
					isEnabled = IsTotal && IsMfp 
						? model.Supportlist_balance.Contains("TotalFullColorPrint") 
						: model.Supportlist_balance.Contains("PrinterFullColor");
					else
					isEnabled = model.Supportlist_balance.Contains("TotalFullColorPrint") 
									|| model.Supportlist_balance.Contains("PrinterFullColor");


				if(isEnabled)
					if (id == PRINT_FULLCOLOR)
						return PropertyEntity.PropertyAccess.Read;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //PRINT_FULLCOLOR
			
			else if (id == PRINT_SINGLECOLOR_ITEM
			    || id == PRINT_SINGLECOLOR_LIMIT
			    || id == PRINT_SINGLECOLOR)
			{
				
				// Single-color print is shown in single mode only when counters are combined and
				// the model lists "TotalMonoColorPrint".
				if(!multiSetStyle)
					isEnabled = IsTotal && IsMfp
						? model.Supportlist_balance.Contains("TotalMonoColorPrint")
						: false;
					else
					isEnabled = model.Supportlist_balance.Contains("TotalMonoColorPrint");

				
				if(isEnabled)
					if (id == PRINT_SINGLECOLOR)
						return PropertyEntity.PropertyAccess.Read;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //PRINT_SINGLECOLOR
			
			else if (id == COPY_TOTAL_ITEM
			    || id == COPY_TOTAL_LIMIT
			    || id == COPY_TOTAL)
			{ 
				
				// Copy groups are shown in single mode only on an MFP with separate counters. When
				// counters are combined, the print groups carry the copy values.
				if(!multiSetStyle)
					isEnabled = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyTotal")
						: false;
				else
					isEnabled = model.Supportlist_balance.Contains("CopyTotal");

				
				if(isEnabled)
					if (id == COPY_TOTAL)
						return PropertyEntity.PropertyAccess.Read;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //COPY_TOTAL
			
			else if (id == COPY_FULLCOLOR_ITEM
			    || id == COPY_FULLCOLOR_LIMIT
			    || id == COPY_FULLCOLOR)
			{
				
				if(!multiSetStyle)
					isEnabled = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyFullColor")
						: false;
				else
					isEnabled = model.Supportlist_balance.Contains("CopyFullColor");

				
				if(isEnabled)
					if (id == COPY_FULLCOLOR)
						return PropertyEntity.PropertyAccess.Read;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //COPY_FULLCOLOR
			
			else if (id == COPY_SINGLECOLOR_ITEM
			    || id == COPY_SINGLECOLOR_LIMIT
			    || id == COPY_SINGLECOLOR)
			{
				
				if(!multiSetStyle)
					isEnabled = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyMonoColor")
						: false;
					else
					isEnabled = model.Supportlist_balance.Contains("CopyMonoColor");


				
				if(isEnabled)
					if (id == COPY_SINGLECOLOR)
						return PropertyEntity.PropertyAccess.Read;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.NotAvailable;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //COPY_SINGLECOLOR
			
			else if (id == SCAN_OTHER_ITEM
			    || id == SCAN_OTHER_LIMIT)
			{ 
				// Scan balances also need scan support, which is always assumed in multi-set mode.
				if(model.Supportlist_balance.Contains("ScanOther") && isScanSupport)
				{
					if (isOther)
						return PropertyEntity.PropertyAccess.NotAvailable;
					else
						return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //SCAN_OTHER_ITEM
			
			else if (id == SCAN_OTHER)	
			{
				// The scan-other counter is shown only on MFPs outside the SF generation.
				if(!IsSF && IsMfp)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //SCAN_OTHER
			
			else if (id == SCAN_TOTAL_ITEM
			    || id == SCAN_TOTAL_LIMIT)
			{ 
				if(model.Supportlist_balance.Contains("ScanTotal") && isScanSupport)
					if (isOther)
						return PropertyEntity.PropertyAccess.NotAvailable;
					else
						return PropertyEntity.PropertyAccess.ReadWrite;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //SCAN_TOTAL_ITEM
			
			else if (id == SCAN_TOTAL)
			{
				if(IsMfp)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			}//SCAN_TOTAL
			
			else if (id == SCAN_FAX)
			{
				// The bitwise test hides the scan-fax counter when the generation shares any bit
				// with SFP6, SFP7 or SFP8. It also requires fax support and a non-SF MFP.
				if(!IsSF && IsMfp && isFaxSupport && (GetDeviceGeneration() & (DeviceGeneration.SFP6 | DeviceGeneration.SFP7 | DeviceGeneration.SFP8)) == 0)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //SCAN_FAX

			else if (id == SCAN_COPY)
			{
				if(!IsSF && IsMfp)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //SCAN_COPY

			else if (id == FAX_TRANSMISSION_ITEM
			    || id == FAX_TRANSMISSION_LIMIT
			         || id == FAX_TRANSMISSION_PORT)
			{
				// Fax balances need the "FaxSend" key, fax support and at least one port. The port
				// restriction is editable only when exactly two ports exist, so any other count
				// hides it.
				if(model.Supportlist_balance.Contains("FaxSend") && isFaxSupport && model.MaxFaxPortNum > 0)
					if (isOther)
						return PropertyEntity.PropertyAccess.NotAvailable;
					else
					{
						// If only 1 port, don't make it avaliable to set this property
						if(id == FAX_TRANSMISSION_PORT && model.MaxFaxPortNum != 2)
							return PropertyEntity.PropertyAccess.NotAvailable;
						return PropertyEntity.PropertyAccess.ReadWrite;
					}
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //FAX_TRANSMISSION_ITEM
			
			else if (id == FAX_TRANSMISSION_PAGES
			    || id == FAX_TRANSMISSION_TIME
			    || id == FAX_RECEIVE)
			{
				
				if(IsMfp && isFaxSupport)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //FAX_TRANSMISSION_PAGES
			
			else if (id == DUPLEX_1_SIDED
			    || id == DUPLEX_2_SIDED)
			{
				// Duplex counters are hidden only on the SF generation.
				if(!IsSF)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //DUPLEX_1_SIDED
			
			else if (id == COMBINE_NONE
			    || id == COMBINE_2_IN_1
			    || id == COMBINE_4_IN_1)
			{
				// An exact comparison, so only the SFP generation itself shows the combine
				// counters.
				if(GetDeviceGeneration() == DeviceGeneration.SFP)
					return PropertyEntity.PropertyAccess.Read;
				else
					return PropertyEntity.PropertyAccess.NotAvailable;
			} //COMBINE_NONE

			else if (id == PS_1
			    || id == PS_2
			    || id == PS_3
			    || id == PS_4
			    || id == PS_5
			    || id == PS_MEDIAS
   			    || id == PS_OTHER)
			{
				// Media counters need a device with at least one medium. With the five-argument
				// constructor alone, they stay NotAvailable.
				if(deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0)
					return PropertyEntity.PropertyAccess.NotAvailable;
				else
					return PropertyEntity.PropertyAccess.Read;
			} //PS_1

			else if (id == PS_MEDIALIST)
			{
				// The media list is shown when either the device's media or the cached device
				// media list is non-empty.
				if((deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0) &&
				   (deviceMediaList == null || deviceMediaList.MediaTypes == null || deviceMediaList.MediaTypes.Count == 0))
					return PropertyEntity.PropertyAccess.NotAvailable;
				else
					return PropertyEntity.PropertyAccess.Read;
			}
			
			else if (id == TIMESTAMP)
			{   
				return PropertyEntity.PropertyAccess.Read;
			}	
						
			// Any ID not matched above, including TIMESTAMP-like informational IDs, defaults to
			// read-only.
			return PropertyEntity.PropertyAccess.Read;
        }

        /// <summary>
        /// Returns property values.
        /// </summary>
        /// <param name="id">Property id.</param>
        /// <returns>Property values.</returns>
        List<string> GetPropertyValues(int id)
        {
            List<string> list = new List<string>();
			return null;
        }

        #endregion
        #endregion
        /// <summary>
        /// Looked up in the resource service on every access, so it follows the current UI
        /// language.
        /// </summary>
        public static string AutoString
        {
            get { return ResourceService.GetString("number_Auto"); }
        }

        #region Properties
		
        public List<int> ListNumbers
        {
            get
            {
                return listNumbers;
            }
            set
            {
                listNumbers = value;
            }
        }

        public AccountModel Model
        {
        	get{return model;}
			set{model = value;}
        }
        
		/// <summary>
		/// Constructor-built value that GetPropertyValue and SaveSingleProperty both write into.
		/// Replacing it discards everything copied or edited so far.
		/// </summary>
		public AccountsValue ValueToSave 
		{ 
			get { return valueToSave; } 
			set { valueToSave = value; } 
		}
	
		public Account ValueToRead 
		{ 
			get { return valueToRead; } 
			set { valueToRead = value; } 
		}
		    	
		/// <summary>
		/// Setting this changes IsTotal and media access for later calls. It does not refresh the
		/// media list loaded in the constructor.
		/// </summary>
		public AccountingDevice DeviceToRead
		{
			get { return deviceToRead;}
			set { deviceToRead = value;}
		}
		
		object GetFieldDescription(int id)
		{
			return new object();
		}

    	/// <summary>
    	/// Counters count as combined only when the device's CopyCounter parses to exactly 1. "1"
    	/// gives true, while "0", "abc", null or a missing device give false. Multi-set mode always
    	/// gives false.
    	/// </summary>
    	public bool IsTotal
        { 
			get 
			{ 
				if(multiSetStyle)
					return false;
				
				bool retVal = false;
				if (DeviceToRead != null)
				{
					int intValue;
					if (int.TryParse(DeviceToRead.CopyCounter, out intValue))
						retVal =  intValue == 1;
				}
				return retVal; 
			} 
        }
		
		/// <summary>
		/// Without a model, every MFP-only property is treated as unsupported.
		/// </summary>
		public bool IsMfp
		{
			get { return Model != null ? Model.IsMFP : false; }
		}

		/// <summary>
		/// IsWC below is simply the complement of this.
		/// </summary>
		public bool IsSF
		{
			get { return GetDeviceGeneration() == DeviceGeneration.SF; }
		}
		
		public bool IsWC
		{
			get { return !IsSF; }
		}
		
		#endregion
		
		/// <summary>
		/// Lets the caller decide whether to reload after saving. It stays false when only ID, name
		/// or subname were saved.
		/// </summary>
		public bool IsNeedToRefresh
		{
			get {return isNeedToRefresh;}
		}
	
		/// <summary>
		/// The base model name is preferred, and the plain model name is used only when the base
		/// name is null. The model's MediaCounters value is capped at the five known slots. For
		/// example, 3 gives PS_1 to PS_3, 8 gives all five, and 0 or a negative value gives an
		/// empty list.
		/// </summary>
		public static List<int> GetSupportedMediaCounters(string deviceId)
		{	
			string modelName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME") ?? DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
			AccountModel model = AccountController.GetDeviceModel(modelName);

			int mediaCounters = model.MediaCounters;
			List<int> mediaList = new List<int>();

			int count = mediaCounters < MEDIA_COUNTERS.Count ? mediaCounters : MEDIA_COUNTERS.Count;
			for (int i = 0; i < count; i++)
			{
				mediaList.Add(MEDIA_COUNTERS[i]);
			}

			return mediaList;
		}
    }
}
