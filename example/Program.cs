// A small host: the host framework's part and no more. It reads the operation's input from an XML
// file into the entity type its root element names, wraps it with a new event and application
// data, calls the plug-in's operation by name as the host does, and prints the result as XML.
namespace Example
{
    using System;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using MarsFramework;
    using MarsFramework.Entities;
    using Obvifen.MMS.Entities.Performance;
    using Obvifen.MMS.Entities.PointsBank;
    using Selderix;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono Example.exe OPERATION INPUT.xml");
                return 2;
            }
            object methodData;
            using (XmlReader reader = XmlReader.Create(args[1]))
            {
                reader.MoveToContent();
                Type type = typeof(ParticipantIdentity).Assembly.GetTypes().Single(t => t.Name == reader.LocalName);
                methodData = new XmlSerializer(type).Deserialize(reader);
            }
            var data = new ImplementationDataObject
            {
                MethodData = methodData,
                appData = new ApplicationData(),
                iEvent = new MMSEvent { EventID = Guid.NewGuid(), TransactionID = Guid.NewGuid(), ClientName = "Example", StartDateTime = DateTime.Now, Mode = Mode.Start }
            };
            var provider = new SelderixPointBankService();
            object result = provider.GetType().GetMethod(args[0], new[] { typeof(ImplementationDataObject) }).Invoke(provider, new object[] { data });
            new XmlSerializer(result.GetType()).Serialize(Console.Out, result);
            Console.WriteLine();
            return 0;
        }
    }
}
