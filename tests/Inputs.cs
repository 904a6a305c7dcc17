/*
 * Builds the input objects the host hands to each plug-in operation, so tests can send them as
 * MethodData. Identity is the shared building block: Redeem, Cancel and Return each wrap the
 * account in a ParticipantIdentity without parameters, then add the order, invoice and reference
 * fields for that operation. Item builds an order line that can be passed to Redeem.
 */
namespace Selderix.Tests
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using global::Obvifen.MMS.Entities.Billing;
    using global::Obvifen.MMS.Entities.Core;
    using global::Obvifen.MMS.Entities.PointsBank;

    /// <summary>The host's inputs for each operation.</summary>
    internal static class Inputs
    {
        /// <summary>
        /// With no parameter names, accountParms stays null rather than an empty collection. Each
        /// given name becomes an AccountParm with parmValue "1". For example, Identity("4521")
        /// gives accountIdentifier "4521" and null parms.
        /// </summary>
        public static ParticipantIdentity Identity(string account, params string[] parmNames)
        {
            return new ParticipantIdentity
            {
                accountIdentifier = account,
                accountParms = parmNames.Length == 0 ? null : new Collection<AccountParm>(parmNames.Select(n => new AccountParm { parmName = n, parmValue = "1" }).ToList())
            };
        }

        /// <summary>An order item; components are name, value pairs.</summary>
        public static Item Item(string line, string number, params string[] components)
        {
            // Components are read as name, value pairs, so their count must be even: ("points",
            // "250") gives one BillableComponent named points with value 250. With no components,
            // pricingInformation stays null. Quantity is always "1".
            var item = new Item
            {
                itemInformation = new ItemInformation { orderItemLineNumber = line, quantity = "1" },
                catalogInformation = new CatalogInformation { catalogItemNumber = number }
            };
            if (components.Length > 0)
            {
                item.pricingInformation = new PricingInformation { billableComponents = new Collection<BillableComponent>() };
                for (int i = 0; i < components.Length; i += 2)
                {
                    item.pricingInformation.billableComponents.Add(new BillableComponent { componentName = components[i], componentValue = components[i + 1] });
                }
            }
            return item;
        }

        /// <summary>
        /// The points amount and invoice go into redemptionInformation, and the order id becomes
        /// currentOrderId. Items are copied into a new collection, so calling with none gives an
        /// empty collection, not null.
        /// </summary>
        public static RedeemPointsSearchOptions Redeem(string account, string orderId, decimal points, string invoice, params Item[] items)
        {
            return new RedeemPointsSearchOptions
            {
                participantIdentity = Identity(account),
                redemptionDetails = new RedemptionDetails
                {
                    orderInformation = new OrderInformation { currentOrderId = orderId },
                    redemptionInformation = new RedemptionInformation { pointAmount = points, invoiceId = invoice },
                    items = new Collection<Item>(items.ToList())
                }
            };
        }

        /// <summary>
        /// The order id becomes originalOrderId, and reference should be the
        /// transactionReferenceCode of an earlier redemption. The invoice is fixed at "42"; the
        /// cancel test expects it in the logged request as "0000000042". pointAmount is left null.
        /// </summary>
        public static CancelPointsSearchOptions Cancel(string account, string orderId, string reference)
        {
            return new CancelPointsSearchOptions
            {
                participantIdentity = Identity(account),
                cancelDetails = new CancelDetails
                {
                    cancelOrderInformation = new OrderInformation { originalOrderId = orderId },
                    cancelInformation = new CancelInformation { invoiceId = "42", originalTransactionReferenceCode = reference }
                }
            };
        }

        /// <summary>
        /// Built like Cancel, but with no invoice and no point amount: only the original order id
        /// and the reference are set.
        /// </summary>
        public static ReturnPointsSearchOptions Return(string account, string orderId, string reference)
        {
            return new ReturnPointsSearchOptions
            {
                participantIdentity = Identity(account),
                returnDetails = new ReturnDetails
                {
                    returnOrderInformation = new OrderInformation { originalOrderId = orderId },
                    returnInformation = new ReturnInformation { originalTransactionReferenceCode = reference }
                }
            };
        }
    }
}
