namespace Fenvevo.Account.Applications.AccountInfo {
	/// <summary>
	/// Status group of device.
	/// </summary>
	public enum StatusGroup {
		/// <summary>
		/// The device status is 'ready.'
		/// </summary>
		READY,
		/// <summary>
		/// The device status is 'warning.'
		/// </summary>
		WARNING,
		/// <summary>
		/// The device status is 'error.'
		/// </summary>
		ERROR,
		/// <summary>
		/// The device status is 'not connected.'
		/// </summary>
		NOT_CONNECTED,
		/// <summary>
		/// The device status is 'busy.'
		/// </summary>
		BUSY,
		/// <summary>
		/// The device status is 'unmanaged.'
		/// </summary>
		UNMANAGED,
		/// <summary>
		/// The accounting status is 'normal.'
		/// </summary>
		ACCOUNT_NORMAL,
		/// <summary>
		/// The accounting status is 'warning.'
		/// </summary>
		ACCOUNT_WARNING,
		/// <summary>
		/// The accounting status is 'exceeded.'
		/// </summary>
		ACCOUNT_EXCEEDED
	}
}
