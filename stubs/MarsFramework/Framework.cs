// Stand-in for the host framework (MarsFramework.*) that loads the plug-in and calls it by name. No
// registry serves it, so this holds only what the plug-in uses: the call's data object, the status
// table, the interfaces the plug-in implements, a log that writes to standard error, and AES
// decryption with this stand-in's own key and IV.
namespace MarsFramework
{
    using Obvifen.MMS.Entities.Performance.Interfaces;
    using MarsFramework.Entities;

    public class ImplementationDataObject
    {
        public object MethodData { get; set; }
        public ApplicationData appData { get; set; }
        public IEvent iEvent { get; set; }
    }
}

namespace MarsFramework.Entities
{
    public class ApplicationData
    {
    }

    /// <summary>
    /// Each status is "code|detail template|status message".
    /// </summary>
    public static class ErrorFields
    {
        public const string SUCCESS = "0|Request processed successfully|SUCCESS";
        public const string INVALID_REQUEST = "400|The request was refused as invalid|INVALID_REQUEST";
        public const string PARTICIPANT_ERROR = "410|The participant account was refused|PARTICIPANT_ERROR";
        public const string PAYMENT_ERROR = "420|The payment was refused|PAYMENT_ERROR";
        public const string PAYMENT_POINTS_ERROR = "421|The points payment was refused|PAYMENT_POINTS_ERROR";
        public const string INVALID_ORDER_NUMBER = "430|The order number is not valid|INVALID_ORDER_NUMBER";
        public const string PROCESS_FAILURE = "500|Call to {ExternalServiceCallName} failed with error {ErrorCode}: {ErrorDescription}|PROCESS_FAILURE";
        public const string NOT_IMPLEMENTED = "501|The operation is not implemented by this provider|NOT_IMPLEMENTED";
        public const string SUBSYTEM_EXCEPTION = "502|The external service could not be reached|SUBSYTEM_EXCEPTION";
        public const string TIMEOUT = "504|The external service did not answer in time|TIMEOUT";
        public const string UNKNOWN_ERROR = "520|The external service gave an unknown answer|UNKNOWN_ERROR";
    }
}

namespace MarsFramework.Interfaces
{
    using Obvifen.MMS.Entities.PointsBank;

    public interface IImpl
    {
    }

    public interface IPointsBankImpl
    {
        PointBalanceSearchResult PointBalance(ImplementationDataObject data);
        AccountInfoSearchResult AccountInfo(ImplementationDataObject data);
        DemographicsSearchResult Demographics(ImplementationDataObject data);
        RedeemPointsSearchResult RedeemPoints(ImplementationDataObject data);
        CancelPointsSearchResult CancelPoints(ImplementationDataObject data);
        ReturnPointsSearchResult ReturnPoints(ImplementationDataObject data);
        ReversePointsSearchResult ReversePoints(ImplementationDataObject data);
        IssuePointsSearchResult IssuePoints(ImplementationDataObject data);
        TransactionSearchResult TransactionHistory(ImplementationDataObject data);
        HoldPointsSearchResult HoldPoints(ImplementationDataObject data);
        ServiceStausSearchResult ServiceStatusCheck(ImplementationDataObject data);
    }
}

namespace MarsFramework.Helpers
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using Obvifen.MMS.Entities.Performance;
    using Obvifen.MMS.Entities.Performance.Interfaces;

    /// <summary>
    /// Writes each log entry and event as one line to standard error.
    /// </summary>
    public static class EventServiceHelper
    {
        public static void MakeLogEntry(string message, IEvent iEvent, Exception exception, string source, Severity severity)
        {
            Write(message, iEvent, source, severity, exception.GetType().FullName + ": " + exception.Message);
        }

        public static void MakeLogEntry(string message, IEvent iEvent, string source, object data, Severity severity)
        {
            Write(message, iEvent, source, severity, data as string ?? ToXml(data));
        }

        public static void CreateEvent(MMSEvent mmsEvent)
        {
            Console.Error.WriteLine("EVENT {0} service={1} parent={2} transaction={3} client={4} mode={5} start={6:o} end={7:o}",
                mmsEvent.EventID, mmsEvent.ServiceID, mmsEvent.ParentEvent?.EventID, mmsEvent.TransactionID,
                mmsEvent.ClientName, mmsEvent.Mode, mmsEvent.StartDateTime, mmsEvent.EndDateTime);
        }

        /// <summary>
        /// Gives each service code the same id on every run.
        /// </summary>
        public static int GetServiceIdFromServiceCode(string serviceCode)
        {
            int id = 17;
            foreach (char c in serviceCode)
            {
                id = unchecked(id * 31 + c);
            }
            return id & int.MaxValue;
        }

        private static void Write(string message, IEvent iEvent, string source, Severity severity, string data)
        {
            Console.Error.WriteLine("{0} {1} event={2} transaction={3} source={4} {5}",
                severity, message, iEvent?.EventID, iEvent?.TransactionID, source, data);
        }

        private static string ToXml(object data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(data.GetType()).Serialize(writer, data);
            }
            return text.ToString();
        }
    }
}

namespace MarsFramework.Cryptography
{
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// AES-256, CBC, PKCS7 with this stand-in's own key and IV (the README shows how to encrypt a
    /// password for it).
    /// </summary>
    public static class AESEncryptionDecryption
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("MarsFrameworkStandInAesKey256bit");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("StandInAesIV16by");

        public static string DecryptStringFromBytes_Aes(byte[] cipherText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherText, 0, cipherText.Length));
            }
        }
    }
}
