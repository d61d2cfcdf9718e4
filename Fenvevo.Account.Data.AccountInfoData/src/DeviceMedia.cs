/*
 * DeviceMedia describes one media entry by ID, paper size and type, while DeviceMediaList keeps
 * sizes and types as two separate string lists.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class DeviceMedia
    {
        public string MediaID;
        public string PaperSize;
        public string MediaType;
    }


    public class DeviceMediaList
    {
        public List<string> PaperSizes = new List<string>();
        public List<string> MediaTypes = new List<string>();
    }
}
