/*
 * Feeds LicenseInfo and LicenseWizardVM hand-built engine check results and checks what they read
 * from them.
 */
using System.Linq;
using DotNetCommon.License;
using EngineLib;
using Xunit;

namespace ObneVik.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Turns a string into zero-terminated UTF-16 code units, the ushort array form the engine
        /// structures hold text in.
        /// </summary>
        static ushort[] U(string s) => (s + "\0").Select(c => (ushort)c).ToArray();

        /// <summary>
        /// Builds a successful check for the given license type and trial days left, carrying a
        /// serial, an email and an offer link.
        /// </summary>
        static TCheckingResultInfo Result(TLicenseType type, int trialDaysLeft) => new TCheckingResultInfo
        {
            CheckingResult = TLicenseCheckingResult.lcrSuccess,
            InstanceInfo = new TInstanceInfo { License = type, TrialDaysLeft = trialDaysLeft, Serial = U("S1"), Email = U("a@b.c"), VerifiedLicense = 1 },
            Offer = new THTMLOffer { OfferLink = U("https://buy") }
        };

        [Fact]
        public void LicenseInfoIsReadFromTheEngineResult()
        {
            var info = new LicenseInfo();
            info.GetLicenseInfo(Result(TLicenseType.ltPaid, 0));

            Assert.True(info.IsCheckActivationClean());
            Assert.Equal("S1", info.ExistingPaidSerial);
            Assert.Equal("a@b.c", info.Email);
            Assert.Equal("https://buy", info.BuyButtonUrl);
            Assert.True(info.IsLicenseValid());
        }

        [Fact]
        public void ExpiredTrialOpensTheTrialExpiredPageAndEndsTheProgram()
        {
            var result = Result(TLicenseType.ltTrial, 0);
            var wizard = new LicenseWizardVM(ref result);

            Assert.True(wizard.ProcessLicenseError());
            // For a trial with no days left, ProcessLicenseError returns true and the current
            // page's buy URL ends with the license email as its email parameter.
            Assert.EndsWith("&email=a@b.c", wizard.CurrentPage.GetBuyUrl());
            Assert.True(wizard.IsTerminate());
        }
    }
}
