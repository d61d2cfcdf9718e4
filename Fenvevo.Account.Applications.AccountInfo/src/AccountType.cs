namespace Fenvevo.Account.Applications.AccountInfo {
	/// <summary>
	/// Type of account information.
	/// </summary>
	public enum AccountType {
		/// <summary>
		/// Unknown account information type.
		/// </summary>
		Unknown,
		/// <summary>
		/// Accounting View.
		/// </summary>
		AccountingDevicesView,
		/// <summary>
		/// Accounts View.
		/// </summary>
		AccountsView,
		/// <summary>
		/// Accounting View and Accounts View.
		/// </summary>
		All
	}
}
