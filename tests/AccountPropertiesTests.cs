using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Account.Applications.AccountProperties.Data;
using Xunit;

namespace Fenvevo.Tests
{
    public class AccountPropertiesTests
    {
        [Fact]
        public void MediaCounterIdsAreTheControllersOnes()
        {
            Assert.Equal(AccountPropertyController.PS_1, (int)PropertyID.Media1CI);
            Assert.Equal(AccountPropertyController.PS_5, (int)PropertyID.Media5CI);
            Assert.Equal(AccountPropertyController.PS_OTHER, (int)PropertyID.MediaOTHERCI);
            Assert.Equal(AccountPropertyController.PS_MEDIAS, (int)PropertyID.MediaCounters);
            Assert.Equal(AccountPropertyController.PS_MEDIALIST, (int)PropertyID.AvailableCiMediaCounters);
            Assert.Equal(5, AccountPropertyController.MEDIA_COUNTERS.Count);
        }
    }
}
