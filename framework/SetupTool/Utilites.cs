using System.Collections.Generic;
using ICSharpCode.Core;

namespace WELMEVIO.SetupTool
{
    /// <summary>
    /// The setup tool's OEM settings (in its settings file, as Configuration.Oem): whether every OEM brand of the model
    /// list is offered, else the brands named (comma-separated), and whether the models under their own names are
    /// offered as well. Built into the editor's assembly (014), whose Utilites reads it.
    /// </summary>
    public static class Utilites
    {
        public static bool IsUseAllOemBrands
        {
            get { return PropertyService.Get("OemUseAllBrands", true); }
        }

        public static List<string> GetOemBrand
        {
            get { return new List<string>(PropertyService.Get("OemBrands", "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)); }
        }

        public static bool IsAddJalrovikModelInOem
        {
            get { return PropertyService.Get("OemAddOwnModels", false); }
        }
    }
}
