/*
 * Holds one device's entry data: its check state, id, display name, IP address and host name, plus
 * visibility and changed flags and an optional list of accounts. The constructor that takes only
 * an id fills the three strings from the in-memory device database through GetDeviceProperty. The
 * other constructors and the setters take values as given. Equality looks only at the check state
 * and the four strings.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using log4net;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
  public class DeviceContent : IEquatable<DeviceContent>, IContent
  {
    private bool   isChecked;
    private string deviceId;
    private string displayName;
    private string iPAddress;
    private string hostName;

    /// <summary>
    /// New entries start visible and unchanged; no constructor sets these two flags.
    /// </summary>
    bool isVisisble = true;
    bool isChanged = false;

    /// <summary>
    /// Stays null until a caller assigns a list; no constructor creates one.
    /// </summary>
    private List<AccountContent> accounts = null;

    public DeviceContent()
    {
    }

    /// <summary>
    /// The entry starts checked, and each string is read by column name, so any column with no
    /// value stays null.
    /// </summary>
    public DeviceContent(String deviceId)
    {
      isChecked = true;
      this.deviceId = deviceId;
      displayName = GetDeviceProperty(deviceId, "DISPLAY_NAME");
      hostName    = GetDeviceProperty(deviceId, "HOST_NAME");
      iPAddress   = GetDeviceProperty(deviceId, "IP_ADDRESS");
    }

    /// <summary>
    /// A missing value and a DBNull value both give null, and anything else gives its ToString();
    /// for example, a DBNull host name becomes null, not an empty string.
    /// </summary>
    public static string GetDeviceProperty(string deviceId, string propertyname)
    {
      object o = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, propertyname);
      return (o==null || o is DBNull)? null : o.ToString();
    }

    public DeviceContent(
      Boolean isChecked, String deviceId, String displayName, 
      String iPAddress, String hostName)
    {
      IsChecked   = isChecked;
      DeviceId    = deviceId;
      DisplayName = displayName;
      IPAddress   = iPAddress;
      HostName    = hostName;
    }

    public string DisplayName
    {
      get { return displayName; }
      set { displayName = value; }
    }

    public String IPAddress
    {
      get { return iPAddress; }
      set { iPAddress = value; }
    }

    public String HostName
    {
      get { return hostName; }
      set { hostName = value; }
    }

    public Boolean IsChecked
    {
      get { return isChecked; }
      set { isChecked = value; }
    }

    public Boolean IsVisisble
    {
      get { return isVisisble; }
      set { isVisisble = value; }
    }

    public Boolean IsChanged
    {
      get { return isChanged; }
      set { isChanged = value; }
    }

    public String DeviceId
    {
      get { return deviceId; }
      set { deviceId = value; }
    }


    public List<AccountContent> Accounts
    {
      get { return accounts; }
      set { accounts = value; }
    }
    /// <summary>
    /// IsVisisble, IsChanged and Accounts are not compared, so two entries that differ only in
    /// those flags or lists are equal.
    /// </summary>
    public bool Equals(DeviceContent other)
    {
      return IsChecked == other.IsChecked &&
        DeviceId == other.DeviceId &&
        DisplayName == other.DisplayName &&
        IPAddress == other.IPAddress &&
        HostName == other.HostName;
    }
  }
}
