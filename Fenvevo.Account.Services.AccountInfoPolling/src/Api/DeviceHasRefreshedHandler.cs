/*
 * Defines an internal callback type that takes one AccountPollingResult and returns nothing.
 */
namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    internal delegate void DeviceHasRefreshedHandler(AccountPollingResult result);
}
