/*
 * Names three change kinds, insert, update and delete, with fixed numeric values.
 */
namespace Fenvevo.Account.Data.AccountInfoData
{
    internal enum EventType
    {
        /// <summary>
        /// Explicit values keep each member's number the same even if members are reordered.
        /// </summary>
        Insert = 0,
        Update = 1,
        Delete = 2
    }
}
