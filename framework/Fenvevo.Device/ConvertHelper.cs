using System.Text;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public static class ConvertHelper
    {
        /// <summary>
        /// The value for a DataView LIKE filter: quote doubled, wildcards and brackets taken literally.
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
