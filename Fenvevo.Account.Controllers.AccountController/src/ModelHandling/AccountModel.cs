/*
 * Holds the settings of one device model as mutable properties: name, group, generation, account
 * and fax-port limits, colour and MFP flags, feature-support flags, media size and type lists, and
 * a list of supported balance names. Nothing here checks or derives a value, so each property
 * reads back whatever its setter last stored, or the type default. The constructor creates the
 * three lists empty so the Add methods and callers can append at once.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
	public class AccountModel
	{
		public enum ControllerTypes
		{
			SNMP,
			KMWSDL
		}

		public enum DeviceGenerations
		{
			/// <summary>
			/// Unknown is 0, so a new instance reports Unknown until DeviceGeneration is set.
			/// </summary>
			Unknown,
			SF,
			WC1,
			WC2,
			WC3,

			/// <summary>
			/// SF to WC3 take 1 to 4 by implicit numbering, and 5 to 7 have no name, so casting one
			/// of those ints gives an unnamed value.
			/// </summary>
			GDI3 = 8,

			// Named by other parts (001, 007); no model of the model file has them. CSorAbove is tested as a bit.
			IPDS = 9,
			Syvoza_Jalnevo_GF_FAXM = 10,
			/// <summary>
			/// 16 is the bit 0x10, which no value from 0 to 10 contains, so combining them keeps it
			/// apart, e.g. WC2 | CSorAbove is 19.
			/// </summary>
			CSorAbove = 16
		}

		/// <summary>
		/// Only these three lists are created here, and their setters can later replace them.
		/// </summary>
		public AccountModel()
		{
			supportlist_balance = new List<string>();

			media_Type = new List<string>();
			media_Size = new List<string>();

		}
		private string modelName;

		public string ModelName
		{
			get { return modelName; }
			set { modelName = value; }
		}
		private int maxAccount;
		public int MaxAccount
		{
			get { return maxAccount; }
			set { maxAccount = value; }
		}


		private bool caption;
		public bool Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		private DeviceGenerations deviceGeneration;

		public AccountModel.DeviceGenerations DeviceGeneration
		{
			get { return deviceGeneration; }
			set { deviceGeneration = value; }
		}


		private string modelGrooup;

		public string ModelGroup
		{
			get { return modelGrooup; }
			set { modelGrooup = value; }
		}

		private bool isMFP;

		public bool IsMFP
		{
			get { return isMFP; }
			set { isMFP = value; }
		}

		/// <summary>
		/// Backing field of IsColor, which is declared further down.
		/// </summary>
		private bool isColor;

		private bool isSingleColor;

		public bool IsSingleColor
		{
			get { return isSingleColor; }
			set { isSingleColor = value; }
		}

		/// <summary>
		/// This method and Add_Supportlist_balance append to the same list, and neither checks for
		/// duplicates.
		/// </summary>
		public void Add_supportlist_balance(string balanceName)
		{
			supportlist_balance.Add(balanceName);
		}



		private int maxFaxPortNum;

		public int MaxFaxPortNum
		{
			get { return maxFaxPortNum; }
			set { maxFaxPortNum = value; }
		}

		private List<string> supportlist_balance;

		/// <summary>
		/// Setting null here makes both Add methods throw NullReferenceException.
		/// </summary>
		public List<string> Supportlist_balance
		{
			get { return supportlist_balance; }
			set { supportlist_balance = value; }
		}

		public void Add_Supportlist_balance(string balanceName)
		{
			supportlist_balance.Add(balanceName);
		}


		private bool support_ErrorReport;

		public bool Support_ErrorReport
		{
			get { return support_ErrorReport; }
			set { support_ErrorReport = value; }
		}


		private bool support_ErrorReport_EachSetting;

		public bool Support_ErrorReport_EachSetting
		{
			get { return support_ErrorReport_EachSetting; }
			set { support_ErrorReport_EachSetting = value; }
		}


		private bool support_Cancel_IllegalAccount;

		public bool Support_Cancel_IllegalAccount
		{
			get { return support_Cancel_IllegalAccount; }
			set { support_Cancel_IllegalAccount = value; }
		}

		private bool support_Cancel_Exceeded_AlertOnly;

		public bool Support_Cancel_Exceeded_AlertOnly
		{
			get { return support_Cancel_Exceeded_AlertOnly; }
			set { support_Cancel_Exceeded_AlertOnly = value; }
		}

		private bool support_AccountModeMain;

		public bool Support_AccountModeMain
		{
			get { return support_AccountModeMain; }
			set { support_AccountModeMain = value; }
		}

		private List<string> media_Size;

		/// <summary>
		/// Media_Size and Media_Type start as empty lists, not null.
		/// </summary>
		public List<string> Media_Size
		{
			get { return media_Size; }
			set { media_Size = value; }
		}


		private List<string> media_Type;

		public List<string> Media_Type
		{
			get { return media_Type; }
			set { media_Type = value; }
		}

		private bool canBeSource;

		public bool CanBeSource
		{
			get { return canBeSource; }
			set { canBeSource = value; }
		}

		private bool canBeDestination;

		public bool CanBeDestination
		{
			get { return canBeDestination; }
			set { canBeDestination = value; }
		}
		public bool IsColor
		{
			get { return isColor; }
			set { isColor = value; }
		}

		private bool support_JobAccountAccess;

		public bool Support_JobAccountAccess
		{
			get { return support_JobAccountAccess; }
			set { support_JobAccountAccess = value; }
		}

		private int mediaCounters;

		public int MediaCounters
		{
			get { return mediaCounters; }
			set { mediaCounters = value; }
		}

	}
}
