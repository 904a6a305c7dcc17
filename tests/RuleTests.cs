/*
 * Each test calls a plug-in operation through PartnerService.Call against the shared hosted
 * service and checks either the request the plug-in logged or the status it returned. Two tests
 * use Instead to put a service with other credentials, or nothing at all, on the address for one
 * call.
 */
namespace Selderix.Tests
{
    using System.Linq;
    using global::Obvifen.MMS.Entities;
    using global::Obvifen.MMS.Entities.PointsBank;
    using Xunit;
    using static Inputs;
    using static PartnerService;

    /// <summary>The rules, branches and error paths that the operations rest on.</summary>
    [Collection("partner")]
    public class RuleTests
    {
        /// <summary>
        /// This is the collection fixture, shared by every test in the "partner" collection.
        /// </summary>
        private readonly PartnerService partner;

        public RuleTests(PartnerService partner)
        {
            this.partner = partner;
        }

        [Fact]
        public void BalanceRequestPadsTheAccountPicksTheClientIdAndIsLoggedWithoutPassword()
        {
            // The same account is sent with three identities: "proxyID", "Other" and none.
            string[] clientIds = new[] { Identity("4521", "proxyID"), Identity("4521", "Other"), Identity("4521") }.Select(identity =>
            {
                Call<PointBalanceSearchResult>("PointBalance", identity, out string log);
                var request = LoggedRequest(log);
                // Account "4521" is left-padded with zeros to eight digits.
                Assert.Equal("00004521", Fields(request, "LK-MRTZ-ACCOUNT-NUM").Single());
                Assert.Equal("BAL", Fields(request, "LK-MRTZ-PROCESS-REQUEST").Single());
                Assert.Equal("AFDUSER", Fields(request, "UserId").Single());
                // The password element is present but is logged with an empty value.
                Assert.Equal("", Fields(request, "Password").Single());
                return Fields(request, "LK-MRTZ-CLIENT-ID").Single();
            }).ToArray();

            // Only "proxyID" gives "1FS_AFD"; both "Other" and no identity give "1FS_AFD_INT".
            Assert.Equal(new[] { "1FS_AFD", "1FS_AFD_INT", "1FS_AFD_INT" }, clientIds);
        }

        [Fact]
        public void RedemptionRequestSendsAmountInvoiceAndOneItemPerOrderLine()
        {
            var options = Redeem("4521", "6100", 1750.5m, "INV-20240000123",
                Item("1", "TV-WALL"),
                Item("1", "TV-100", "P_ITEMSELL", "1500", "P_TSH", "25", "C_ITEMSELL", "19.99", "B_FUND", "0.50", "C_SHIPPING", "3.5"),
                Item("2", "MUG-7", "C_ITEMSELL", "4", "C_RDMPTFEE", "1.25", "C_ADVFEE", "0.1"),
                Item("2", "MUG-8", "C_ITEMSELL", "9"));

            Call<RedeemPointsSearchResult>("RedeemPoints", options, out string log);

            var request = LoggedRequest(log);
            // The amount 1750.5 is sent as 175050, with two implied decimals, padded to fourteen
            // digits; the expected client-tran is the last ten characters of the invoice, and 002
            // counts the two order lines.
            Assert.Equal(new[] { "STL", "S", "6100", "00000000175050", "0240000123", "002" },
                new[] { "LK-MRTZ-PROCESS-REQUEST", "LK-MRTZ-TRAN-FLAG", "LK-MRTZ-ORDER-NUM", "LK-MRTZ-ORDER-AMOUNT", "LK-MRTZ-CLIENT-TRAN", "LK-MRTZ-NUM-ITEMS" }.Select(f => Fields(request, f).Single()));
            Assert.Equal(new[] { "TV-100", "MUG-7" }, Fields(request, "LK-MRTZ-ITEM-NUM"));
            // TV-100 has C_ITEMSELL 19.99 plus B_FUND 0.50, which is 20.49 and is sent as 0002049;
            // MUG-7's C_ITEMSELL 4 gives 0000400.
            Assert.Equal(new[] { "0002049", "0000400" }, Fields(request, "LK-MRTZ-ITEM-COST"));
            // TV-100's P_ITEMSELL 1500 plus P_TSH 25 is 1525.00, sent as 000152500 in nine digits;
            // MUG-7 has no P_ charge and gets zeros.
            Assert.Equal(new[] { "000152500", "000000000" }, Fields(request, "LK-MRTZ-ITEM-POINTS"));
            // An item without a given charge logs that field empty, so blanks are dropped here;
            // TV-100's 3.5 shipping becomes 0000350, and MUG-7's 1.25 C_RDMPTFEE and 0.1 C_ADVFEE
            // become 0000125 and 0000010.
            Assert.Equal(new[] { "0000350" }, Fields(request, "LK-MRTZ-ITEM-SHIP").Where(v => v != ""));
            Assert.Equal(new[] { "0000125" }, Fields(request, "LK-MRTZ-ITEM-FFEE").Where(v => v != ""));
            Assert.Equal(new[] { "0000010" }, Fields(request, "LK-MRTZ-ITEM-ADV").Where(v => v != ""));
        }

        [Fact]
        public void RefusalsMapToTheirStatusGroupsWithTheReplysDescription()
        {
            // There are three refusals: account "9999", a 500 redemption on account "42", and a
            // cancel naming order "999999".
            var unknown = Call<AccountInfoSearchResult>("AccountInfo", Identity("9999")).status;
            var tooFewPoints = Call<RedeemPointsSearchResult>("RedeemPoints", Redeem("42", "6200", 500m, "42")).status;
            var noOriginal = Call<CancelPointsSearchResult>("CancelPoints", Cancel("4521", "6201", "999999")).status;

            Assert.Equal("PARTICIPANT_ERROR", unknown.StatusMessage);
            // The detail lines carry the reply's response code, error code and description; the
            // description shows the account padded to 00009999.
            Assert.Equal(new[] { "ResponseCode: B", "ErrorCode: 1001", "ErrorDesc: Participant account 00009999 not found" }, unknown.DetailedMessage);
            Assert.Equal("PAYMENT_POINTS_ERROR", tooFewPoints.StatusMessage);
            Assert.Contains("ResponseCode: J", tooFewPoints.DetailedMessage);
            // Only the cancel case checks a numeric StatusCode, 430.
            Assert.Equal(430, noOriginal.StatusCode);
            Assert.Equal("ORDER_ERROR", noOriginal.StatusMessage);
            Assert.Contains("ResponseCode: E", noOriginal.DetailedMessage);
        }

        [Fact]
        public void InvalidRequestTakesItsDescriptionFromTheResource()
        {
            ServiceStatus status = null;

            // This service has the same user but password "another" rather than "Points4All". The
            // status is captured in the closure because Instead returns nothing, and it is checked
            // after the default host is back.
            partner.Instead(new SelderixServer.SelderixService(AccountsFile, "AFDUSER", "another"),
                () => status = Call<PointBalanceSearchResult>("PointBalance", Identity("4521")).status);

            Assert.Equal("INVALID_REQUEST", status.StatusMessage);
            Assert.Contains("ErrorDesc: Request refused: the credentials or the request type are not valid", status.DetailedMessage);
        }

        [Fact]
        public void NonNumericOrderIdIsAProcessFailure()
        {
            // The order id "ORD-1" is not numeric like "6100"; the expected detail is a single
            // line naming error 500.
            var status = Call<RedeemPointsSearchResult>("RedeemPoints", Redeem("4521", "ORD-1", 10m, "42")).status;

            Assert.Equal("PROCESS_FAILURE", status.StatusMessage);
            Assert.Equal(new[] { "Call to Selderix failed with error 500: ProcessingError" }, status.DetailedMessage);
        }

        [Fact]
        public void UnreachableServiceIsASubsystemException()
        {
            ServiceStatus status = null;

            // Passing null leaves no host on the address, so the plug-in's call has nothing to
            // connect to.
            partner.Instead(null, () => status = Call<PointBalanceSearchResult>("PointBalance", Identity("4521")).status);

            Assert.Equal("SUBSYTEM_EXCEPTION", status.StatusMessage);
        }
    }
}
