namespace Fenvevo.Core.Security.Protection
{
    /// <summary>
    /// Masks a value before it is written to the log: each character becomes '*'.
    /// </summary>
    public static class LogProtector
    {
        public static string Protect(object value)
        {
            return value == null ? "null" : new string('*', value.ToString().Length);
        }
    }
}
