// Stand-in for the host's entity library (Obvifen.MMS.Entities.*), which no registry serves: plain
// classes holding only the types and members that the plug-in uses, so XmlSerializer can write and
// read them.
namespace Obvifen.MMS.Entities
{
    using System.Collections.ObjectModel;

    public class ServiceStatus
    {
        public int StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public Collection<string> DetailedMessage { get; set; }
        public string DisplayMessage { get; set; }
    }
}

namespace Obvifen.MMS.Entities.Core
{
    using System.Collections.ObjectModel;
    using Obvifen.MMS.Entities.Billing;

    public class AccountParm
    {
        public string parmName { get; set; }
        public string parmGroupName { get; set; }
        public string parmValue { get; set; }
    }

    public class Item
    {
        public ItemInformation itemInformation { get; set; }
        public CatalogInformation catalogInformation { get; set; }
        public PricingInformation pricingInformation { get; set; }
    }

    public class ItemInformation
    {
        public string orderItemLineNumber { get; set; }
        public string quantity { get; set; }
    }

    public class CatalogInformation
    {
        public string catalogItemNumber { get; set; }
        public string catalogItemDescription { get; set; }
        public string sourceCode { get; set; }
    }
}

namespace Obvifen.MMS.Entities.Billing
{
    using System.Collections.ObjectModel;

    public class PricingInformation
    {
        public Collection<BillableComponent> billableComponents { get; set; }
    }

    public class BillableComponent
    {
        public string componentName { get; set; }
        public string componentValue { get; set; }
    }
}

namespace Obvifen.MMS.Entities.Participant
{
    using System.Collections.ObjectModel;

    public class IndividualInformation
    {
        public ParticipantDemographics contactInformation { get; set; }
    }

    public class ParticipantDemographics
    {
        public ContactName contactName { get; set; }
        public Collection<Address> addresses { get; set; }
    }

    public class ContactName
    {
        public string firstName { get; set; }
        public string middleInitial { get; set; }
        public string lastName { get; set; }
    }

    public class Address
    {
        public string addressType { get; set; }
        public string companyName { get; set; }
        public string addressLine1 { get; set; }
        public string city { get; set; }
        public string stateProvince { get; set; }
        public string postalCode { get; set; }
        public string countryCode { get; set; }
    }
}

namespace Obvifen.MMS.Entities.PointsBank
{
    using System.Collections.ObjectModel;
    using Obvifen.MMS.Entities.Core;
    using Obvifen.MMS.Entities.Participant;

    public class ParticipantIdentity
    {
        public string accountIdentifier { get; set; }
        public Collection<AccountParm> accountParms { get; set; }
    }

    public class Participant
    {
        public ParticipantIdentity participantIdentity { get; set; }
        public ParticipantPointBalance pointBalance { get; set; }
        public ParticipantConfigurations participantConfigurations { get; set; }
        public IndividualInformation contactInformation { get; set; }
    }

    public class ParticipantPointBalance
    {
        public string pointBalance { get; set; }
        public decimal pointConversionRate { get; set; }
    }

    public class ParticipantConfigurations
    {
        public string accountName { get; set; }
        public bool anonymousParticipant { get; set; }
        public bool allowLogin { get; set; }
        public bool allowRedemption { get; set; }
        public bool accountSuspended { get; set; }
    }

    public class OrderInformation
    {
        public string currentOrderId { get; set; }
        public string originalOrderId { get; set; }
    }

    public class TransactionInformation
    {
        public string transactionReferenceCode { get; set; }
    }

    public class RedemptionInformation
    {
        public decimal? pointAmount { get; set; }
        public string invoiceId { get; set; }
        public Collection<AccountParm> redeemParms { get; set; }
    }

    public class CancelInformation
    {
        public decimal? pointAmount { get; set; }
        public string invoiceId { get; set; }
        public string originalTransactionReferenceCode { get; set; }
        public Collection<AccountParm> cancelParms { get; set; }
    }

    public class ReturnInformation
    {
        public decimal? pointAmount { get; set; }
        public string invoiceId { get; set; }
        public string originalTransactionReferenceCode { get; set; }
        public Collection<AccountParm> returnParms { get; set; }
    }

    public class RedemptionDetails
    {
        public OrderInformation orderInformation { get; set; }
        public RedemptionInformation redemptionInformation { get; set; }
        public Collection<Item> items { get; set; }
    }

    public class CancelDetails
    {
        public OrderInformation cancelOrderInformation { get; set; }
        public CancelInformation cancelInformation { get; set; }
        public Collection<Item> items { get; set; }
    }

    public class ReturnDetails
    {
        public OrderInformation returnOrderInformation { get; set; }
        public ReturnInformation returnInformation { get; set; }
        public Collection<Item> items { get; set; }
    }

    public class RedeemPointsSearchOptions
    {
        public ParticipantIdentity participantIdentity { get; set; }
        public RedemptionDetails redemptionDetails { get; set; }
    }

    public class CancelPointsSearchOptions
    {
        public ParticipantIdentity participantIdentity { get; set; }
        public CancelDetails cancelDetails { get; set; }
    }

    public class ReturnPointsSearchOptions
    {
        public ParticipantIdentity participantIdentity { get; set; }
        public ReturnDetails returnDetails { get; set; }
    }

    public class ReversePointsSearchOptions { }
    public class IssuePointsSearchOptions { }
    public class TransactionSearchOptions { }
    public class HoldPointsSearchOptions { }
    public class ServiceStatusCheckSearchOptions { }

    public class SearchResult
    {
        public ServiceStatus status { get; set; }
    }

    public class PointBalanceSearchResult : SearchResult
    {
        public Participant participant { get; set; }
    }

    public class AccountInfoSearchResult : SearchResult
    {
        public Participant participant { get; set; }
    }

    public class DemographicsSearchResult : SearchResult
    {
        public Participant participant { get; set; }
    }

    public class RedeemPointsSearchResult : SearchResult
    {
        public TransactionInformation transactionInformation { get; set; }
        public RedemptionDetails redemptionDetails { get; set; }
    }

    public class CancelPointsSearchResult : SearchResult
    {
        public TransactionInformation transactionInformation { get; set; }
        public CancelDetails cancelDetails { get; set; }
    }

    public class ReturnPointsSearchResult : SearchResult
    {
        public TransactionInformation transactionInformation { get; set; }
        public ReturnDetails returnDetails { get; set; }
    }

    public class ReversePointsSearchResult : SearchResult { }
    public class IssuePointsSearchResult : SearchResult { }
    public class TransactionSearchResult : SearchResult { }
    public class HoldPointsSearchResult : SearchResult { }
    public class ServiceStausSearchResult : SearchResult { }
}

namespace Obvifen.MMS.Entities.Performance
{
    using System;
    using Obvifen.MMS.Entities.Performance.Interfaces;

    public enum Mode { Start, Success, Error }

    public enum Severity { Information, Error }

    public class MMSEvent : IEvent
    {
        public IEvent ParentEvent { get; set; }
        public Guid EventID { get; set; }
        public Guid TransactionID { get; set; }
        public int ServiceID { get; set; }
        public string ClientName { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public Mode Mode { get; set; }
    }
}

namespace Obvifen.MMS.Entities.Performance.Interfaces
{
    using System;
    using Obvifen.MMS.Entities.Performance;

    public interface IEvent
    {
        IEvent ParentEvent { get; set; }
        Guid EventID { get; set; }
        Guid TransactionID { get; set; }
        int ServiceID { get; set; }
        string ClientName { get; set; }
        DateTime StartDateTime { get; set; }
        DateTime EndDateTime { get; set; }
        Mode Mode { get; set; }
    }
}
