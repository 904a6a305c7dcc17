namespace Selderix.Tests
{
    using System.Linq;
    using global::Obvifen.MMS.Entities.Participant;
    using global::Obvifen.MMS.Entities.PointsBank;
    using Xunit;
    using static Inputs;
    using static PartnerService;

    /// <summary>One test for each operation, each called as the host calls it.</summary>
    [Collection("partner")]
    public class OperationTests
    {
        /// <summary>
        /// These are compared as ordered "name=value" sequences, so the redeem, cancel and return
        /// answers must list the three values in this order.
        /// </summary>
        private static readonly string[] CustomValues = { "CUSTOM VALUE1=BR01", "CUSTOM VALUE2=DS17", "CUSTOM VALUE3=GOLD" };
        private readonly PartnerService partner;

        public OperationTests(PartnerService partner)
        {
            this.partner = partner;
        }

        private decimal Balance => partner.Service.Accounts["00004521"].Balance;

        [Theory]
        [InlineData("ReversePoints")]
        [InlineData("IssuePoints")]
        [InlineData("TransactionHistory")]
        [InlineData("HoldPoints")]
        [InlineData("ServiceStatusCheck")]
        public void OperationsOutOfScopeAnswerNotImplemented(string operation)
        {
            // These operations get null input. The log must not contain "Sending", which shows the
            // plug-in answered without calling the partner.
            var result = Call<SearchResult>(operation, null, out string log);

            Assert.Equal("NOT_IMPLEMENTED", result.status.StatusMessage);
            Assert.DoesNotContain("Sending", log);
        }

        [Fact]
        public void PointBalanceAnswersTheBalance()
        {
            var result = Call<PointBalanceSearchResult>("PointBalance", Identity("4521"));

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            Assert.Equal(Balance.ToString(), result.participant.pointBalance.pointBalance);
            Assert.Equal(1, result.participant.pointBalance.pointConversionRate);
        }

        [Fact]
        public void AccountInfoAnswersBalanceFlagsSplitNameAndStatementAddress()
        {
            var result = Call<AccountInfoSearchResult>("AccountInfo", Identity("7310"));

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            Assert.Equal("2500.50", result.participant.pointBalance.pointBalance);
            var configurations = result.participant.participantConfigurations;
            Assert.Equal("MARIA L DE LA CRUZ", configurations.accountName);
            Assert.True(configurations.allowLogin && configurations.allowRedemption);
            Assert.False(configurations.accountSuspended || configurations.anonymousParticipant);
            ContactName name = result.participant.contactInformation.contactInformation.contactName;
            // "MARIA L DE LA CRUZ" splits into first name MARIA, the single letter L as middle
            // initial, and everything after that, DE LA CRUZ, as last name.
            Assert.Equal(new[] { "MARIA", "L", "DE LA CRUZ" }, new[] { name.firstName, name.middleInitial, name.lastName });
            Address address = result.participant.contactInformation.contactInformation.addresses.Single();
            Assert.Equal(new[] { "STATEMENT", "400 LAKE AVE", "MADISON", "WI", "53703", "USA" },
                new[] { address.addressType, address.addressLine1, address.city, address.stateProvince, address.postalCode, address.countryCode });
        }

        [Fact]
        public void DemographicsAnswersIdentitySplitNameAndStatementAddress()
        {
            var result = Call<DemographicsSearchResult>("Demographics", Identity("42"));

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            Assert.Equal("42", result.participant.participantIdentity.accountIdentifier);
            ContactName name = result.participant.contactInformation.contactInformation.contactName;
            // The name has no middle initial here, so the middle stays null and the last name is
            // KIM.
            Assert.Equal(new[] { "ALEX", null, "KIM" }, new[] { name.firstName, name.middleInitial, name.lastName });
            Address address = result.participant.contactInformation.contactInformation.addresses.Single();
            Assert.Equal(new[] { "STATEMENT", "1 SUNSET BLVD", "LOS ANGELES", "CA", "90028", "USA", null },
                new[] { address.addressType, address.addressLine1, address.city, address.stateProvince, address.postalCode, address.countryCode, address.companyName });
        }

        [Fact]
        public void RedeemPointsDebitsTheBalanceAndAnswersReferenceAndCustomValues()
        {
            decimal before = Balance;

            var result = Call<RedeemPointsSearchResult>("RedeemPoints", Redeem("4521", "6001", 250.5m, "42"));

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            Assert.Matches("^[0-9]+$", result.transactionInformation.transactionReferenceCode);
            Assert.Equal(CustomValues, result.redemptionDetails.redemptionInformation.redeemParms.Select(p => p.parmName + "=" + p.parmValue));
            Assert.Equal(before - 250.5m, Balance);
        }

        [Fact]
        public void CancelPointsCreditsTheRedemptionBack()
        {
            decimal before = Balance;
            string reference = Call<RedeemPointsSearchResult>("RedeemPoints", Redeem("4521", "6002", 100m, "42")).transactionInformation.transactionReferenceCode;

            var result = Call<CancelPointsSearchResult>("CancelPoints", Cancel("4521", "6002", reference), out string log);

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            // The reversal takes its own authorization code from the same counter, so it differs
            // from the redemption's.
            Assert.NotEqual(reference, result.transactionInformation.transactionReferenceCode);
            Assert.Equal(CustomValues, result.cancelDetails.cancelInformation.cancelParms.Select(p => p.parmName + "=" + p.parmValue));
            // A 100 debit followed by a 100 credit leaves the balance where it started.
            Assert.Equal(before, Balance);
            var request = LoggedRequest(log);
            Assert.Equal(new[] { "STL", "C", reference, "6002", "0000000042" },
                new[] { "LK-MRTZ-PROCESS-REQUEST", "LK-MRTZ-TRAN-FLAG", "LK-MRTZ-AUTH-CODE", "LK-MRTZ-ORDER-NUM", "LK-MRTZ-CLIENT-TRAN" }.Select(f => Fields(request, f).Single()));
        }

        [Fact]
        public void ReturnPointsCreditsTheRedemptionBack()
        {
            decimal before = Balance;
            string reference = Call<RedeemPointsSearchResult>("RedeemPoints", Redeem("4521", "6003", 75m, "42")).transactionInformation.transactionReferenceCode;

            var result = Call<ReturnPointsSearchResult>("ReturnPoints", Return("4521", "6003", reference));

            Assert.Equal("SUCCESS", result.status.StatusMessage);
            Assert.Matches("^[0-9]+$", result.transactionInformation.transactionReferenceCode);
            Assert.Equal(CustomValues, result.returnDetails.returnInformation.returnParms.Select(p => p.parmName + "=" + p.parmValue));
            // The return is credited back in full, so the balance matches the value captured
            // before the redemption.
            Assert.Equal(before, Balance);
        }
    }
}
