using DotNetCommon.License;
using DotNetCommon.Utils;
using ElriNex;
using EngineLib;
using Xunit;

namespace ObneVik.Tests
{
    public class EngineSettingTests
    {
        [Fact]
        public void TheEngineAndTheBusServiceAreTheOnesTheSettingsName()
        {
            Assert.Equal("ObneVik.Stubs.Engine", ((IEngine)EngineHelper.CreateFromSetting("DaemonEngine")).GetType().FullName);
            Assert.Equal("ObneVik.Stubs.BusService", ((IDSBusService)EngineHelper.CreateFromSetting("BusService")).GetType().FullName);
        }

        [Fact]
        public void ATrialActivationStaysRefusedAndTheProgramMayNotRun()
        {
            // The call of LicenseWelcomeNotActivatedPageVM's trial command, whose refusal then
            // shows a message box (WPF), so the result is read by the wizard here.
            var engine = (IEngine)EngineHelper.CreateFromSetting("DaemonEngine");
            TCheckingResultInfo result;
            engine.ActivateLicense(TLicenseType.ltTrial, "", "", out result);
            var wizard = new LicenseWizardVM(ref result);

            Assert.False(wizard.LicenseInfo.IsCheckActivationClean());
            Assert.True(wizard.ProcessLicenseError());
            Assert.True(wizard.IsTerminate());
        }
    }
}
