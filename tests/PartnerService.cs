/*
 * Runs a SelderixService over WCF inside the test process, at the address of the first client
 * endpoint in App.config, so the plug-in's own client reaches it. The constructor opens the host
 * and Dispose closes it. Instead briefly puts another service, or none, on that address. Call
 * invokes a SelderixPointBankService operation by reflection while capturing standard error, and
 * LoggedRequest and Fields read the logged request XML from that capture.
 */
namespace Selderix.Tests
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Configuration;
    using System.Xml.Linq;
    using MarsFramework;
    using MarsFramework.Entities;
    using global::Obvifen.MMS.Entities.Performance;
    using SelderixServer;
    using Xunit;

    /// <summary>
    /// The partner's service stand-in, hosted in the test process on the address that the client
    /// endpoint of App.config names, with the stand-in's own accounts.
    /// </summary>
    public sealed class PartnerService : IDisposable
    {
        public static readonly string AccountsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
        /// <summary>
        /// Field initializers run before the constructor body, so the address is set when the host
        /// opens; only the first client endpoint is read.
        /// </summary>
        private readonly string address = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0].Address.ToString();
        private ServiceHost host;

        public PartnerService()
        {
            Service = new SelderixService(AccountsFile, "AFDUSER", "Points4All");
            host = SelderixService.Open(Service, address);
        }

        public SelderixService Service { get; }

        /// <summary>Runs the action with another service (or none) on the address.</summary>
        public void Instead(SelderixService other, Action action)
        {
            // The default host is closed first so that the other service's host can listen on the
            // address.
            host.Close();
            ServiceHost otherHost = other == null ? null : SelderixService.Open(other, address);
            try
            {
                action();
            }
            finally
            {
                otherHost?.Close();
                // This runs in finally, so the default service listens again even when the action
                // throws.
                host = SelderixService.Open(Service, address);
            }
        }

        public void Dispose()
        {
            host.Close();
        }

        /// <summary>Calls an operation by name as the host does and returns what the plug-in logged.</summary>
        public static T Call<T>(string operation, object methodData, out string log)
        {
            // Each call gets fresh event and transaction GUIDs and an empty ApplicationData.
            var data = new ImplementationDataObject
            {
                MethodData = methodData,
                appData = new ApplicationData(),
                iEvent = new MMSEvent { EventID = Guid.NewGuid(), TransactionID = Guid.NewGuid(), ClientName = "Tests", StartDateTime = DateTime.Now, Mode = Mode.Start }
            };
            TextWriter error = Console.Error;
            var capture = new StringWriter();
            // The plug-in's standard-error output goes into capture; the previous writer is
            // restored in finally.
            Console.SetError(capture);
            try
            {
                return (T)typeof(SelderixPointBankService).GetMethod(operation, new[] { typeof(ImplementationDataObject) }).Invoke(new SelderixPointBankService(), new object[] { data });
            }
            finally
            {
                Console.SetError(error);
                log = capture.ToString();
            }
        }

        public static T Call<T>(string operation, object methodData)
        {
            return Call<T>(operation, methodData, out _);
        }

        /// <summary>The request as the plug-in logged it.</summary>
        public static XElement LoggedRequest(string log)
        {
            int start = log.IndexOf("<ObvifenRequest>", StringComparison.Ordinal);
            Assert.True(start >= 0, log);
            string end = "</ObvifenRequest>";
            // The slice runs from the first opening tag to the end of the first closing tag after
            // it; the Assert above fails, showing the whole log, when there is no opening tag.
            return XElement.Parse(log.Substring(start, log.IndexOf(end, start, StringComparison.Ordinal) + end.Length - start));
        }

        public static string[] Fields(XElement element, string name)
        {
            // Matching is on the local name only, so namespaces are ignored, and every match is
            // returned in document order; an empty element yields "".
            return element.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToArray();
        }
    }

    /// <summary>
    /// xUnit creates one PartnerService for every class in this collection and disposes it after
    /// them; tests in one collection don't run in parallel, so Instead never swaps the host under
    /// another test.
    /// </summary>
    [CollectionDefinition("partner")]
    public class PartnerCollection : ICollectionFixture<PartnerService>
    {
    }
}
