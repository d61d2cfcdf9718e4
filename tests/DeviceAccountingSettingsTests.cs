using System;
using System.Windows.Forms;
using Fenvevo.Account.Applications.DeviceAccountingSettings;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Xunit;

namespace Fenvevo.Tests
{
    public class DeviceAccountingSettingsTests
    {
        private static object Load(AccountsDeviceValue value, int id)
        {
            var controller = new DeviceAccountingSettingsPropertyController(ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel("FV-C4050 MFP"), value, true, true, "127.0.0.1");
            var property = new PropertyEntity(id);
            controller.LoadSingleProperty(property);
            return property.Value;
        }

        [Fact]
        public void ErrorAndLimitReportsReadTheDevicesIllegalAndExceedFlags()
        {
            var value = new AccountsDeviceValue { ErrorReport = errorReports.Illegal_ON_Exceed_OFF, ErrorCancel = errorCancels.Illegal_OFF_Exceeded_Immediately };
            Assert.Equal("ON", Load(value, DeviceAccountingSettingsPropertyController.ERROR_REPORT));
            Assert.Equal("OFF", Load(value, DeviceAccountingSettingsPropertyController.LIMIT_REPORT));
            Assert.Equal("Warning only", Load(value, DeviceAccountingSettingsPropertyController.JOB_ERROR));
            Assert.Equal("Cancel immediately", Load(value, DeviceAccountingSettingsPropertyController.JOB_LIMMIT));
        }

        [Fact]
        public void MediaTypePanelRaisesItsCounterIndex()
        {
            var panel = new MediaTypePanel(3);
            Assert.Equal(3, panel.ConterIndex);
            Assert.Single(panel.Controls.Find(MediaTypePanel.MediaTypeControlName, true));
            Assert.Single(panel.Controls.Find(MediaTypePanel.PaperSizeControlName, true));
        }
    }
}
