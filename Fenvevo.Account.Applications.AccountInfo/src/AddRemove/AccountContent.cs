using System;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  /// <summary>
  /// This class represents the datas of gridview row in AddRemove accounts window
  /// </summary>
  public class AccountContent : IEquatable<AccountContent>, IContent
  {
    #region Fields

    private bool	 isChecked;
    private string accountId;
    private string accountName;
    private string accountSubName;
    private bool isChanged = false;
    private bool isVisisble = true;

    #endregion

    #region Constructors

    public AccountContent()
    {

    }

    public AccountContent(bool isChecked,
      string accountId,
      string accountName,
      string accountSubName)
    {
      this.IsChecked = isChecked;
      this.AccountId = accountId;
      this.AccountName = accountName;
      this.AccountSubName = accountSubName;
    }

    #endregion

    #region Property

    /// <summary>
    /// Gets or sets the account Id
    /// </summary>
    public string AccountId
    {
      get { return accountId; }
      set { accountId = value; }
    }

    /// <summary>
    /// Gets or sets the account name
    /// </summary>
    public string AccountName
    {
      get { return accountName; }
      set { accountName = value; }
    }

    /// <summary>
    /// Gets or sets the account sub name
    /// </summary>
    public string AccountSubName
    {
      get { return accountSubName; }
      set { accountSubName = value; }
    }

    /// <summary>
    /// Gets or sets the account is checked or not checked
    /// </summary>
    public bool IsChecked
    {
      get { return isChecked; }
      set { isChecked = value; }
    }

    /// <summary>
    /// Gets or sets if element isVisisble
    /// </summary>
    public bool IsVisisble
    {
      get { return isVisisble; }
      set { isVisisble = value; }
    }

    /// <summary>
    /// Gets or sets the flag that score if change in object has been made
    /// </summary>
    public bool IsChanged
    {
      get { return isChanged; }
      set { isChanged = value; }
    }

    #endregion

    /// <summary>
    /// Compares this content with another one
    /// </summary>
    public bool Equals(AccountContent other)
    {
      return (this.IsChecked == other.IsChecked)
          && (this.AccountId == other.AccountId)
          && (this.accountName == other.accountName)
          && (this.accountSubName == other.AccountSubName);
    }
  }
}
