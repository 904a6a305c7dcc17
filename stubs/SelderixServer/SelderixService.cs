// Stand-in for the partner's points-bank SOAP service, which can't be had here. It hosts the
// plug-in's own Selderix.UTNTMARITZSoap contract with WCF on the address in its App.config, keeps
// the accounts of accounts.txt (account|name|street|city|state|zip|balance|branch|dist|PRP level)
// in memory, and answers BAL and STL (S charge, C reversal) requests until it is stopped.
namespace SelderixServer
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using Selderix;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SelderixService : UTNTMARITZSoap
    {
        public class Account
        {
            public string Name, Street, City, State, Zip, BranchId, DistId, PrpLevel;
            public decimal Balance;
        }

        private class Transaction
        {
            public int AuthCode;
            public long? OrderNumber;
            public Account Account;
            public decimal Amount;
            public bool Reversed;
        }

        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        private readonly List<Transaction> transactions = new List<Transaction>();
        private readonly string userId;
        private readonly string password;
        private int lastAuthCode = 100000;

        public SelderixService(string accountsFile, string userId, string password)
        {
            this.userId = userId;
            this.password = password;
            foreach (string line in File.ReadAllLines(accountsFile).Where(l => l.Trim().Length > 0))
            {
                string[] f = line.Split('|');
                Accounts[f[0]] = new Account
                {
                    Name = f[1], Street = f[2], City = f[3], State = f[4], Zip = f[5],
                    Balance = decimal.Parse(f[6], CultureInfo.InvariantCulture), BranchId = f[7], DistId = f[8], PrpLevel = f[9]
                };
            }
        }

        public static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            var service = new SelderixService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["Accounts"]), settings["UserId"], settings["Password"]);
            Open(service, settings["Address"]);
            Console.WriteLine("Selderix stand-in listening on " + settings["Address"]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static ServiceHost Open(SelderixService service, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(UTNTMARITZSoap), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        public ObvifenResponse Obvifen(ObvifenRequest request)
        {
            ObvifenInputLKMARITZINPUTPARAMETER input = request.Obvifen?.ObvifenInput?.LKMARITZINPUTPARAMETER;
            var output = new ObvifenOutputLKRESPOUTPUTAREA { LKRESPCOMMSTATUS = "SUCCESS" };
            // Mono's WCF leaves request.zAuthPwd null, so the header is read from the message.
            var headers = OperationContext.Current.IncomingMessageHeaders;
            int index = headers.FindHeader("zAuthPwd", "http://notused/");
            zAuthPwd auth = index < 0 ? null : headers.GetHeader<zAuthPwd>(index);
            string kind = input == null ? null : input.LKMRTZPROCESSREQUEST == "STL" ? "STL" + input.LKMRTZTRANFLAG : input.LKMRTZPROCESSREQUEST;
            Account account;

            if (auth == null || auth.UserId != userId || auth.Password != password || !new[] { "BAL", "STLS", "STLC" }.Contains(kind))
            {
                Refuse(output, "D", "9001", null);
            }
            else if (input.LKMRTZACCOUNTNUM == null || !Accounts.TryGetValue(input.LKMRTZACCOUNTNUM, out account))
            {
                Refuse(output, "B", "1001", "Participant account " + input.LKMRTZACCOUNTNUM + " not found");
            }
            else if (kind == "BAL")
            {
                Approve(output, account, null);
            }
            else if (kind == "STLS")
            {
                decimal amount = decimal.Parse(input.LKMRTZORDERAMOUNT ?? "0", CultureInfo.InvariantCulture) / 100;
                if (amount > account.Balance)
                {
                    Refuse(output, "J", "2001", "Not enough points: " + amount + " asked, " + account.Balance + " held");
                }
                else
                {
                    account.Balance -= amount;
                    output.LKRESPPOINTSPEND = amount;
                    Approve(output, account, ++lastAuthCode);
                    transactions.Add(new Transaction { AuthCode = lastAuthCode, OrderNumber = input.LKMRTZORDERNUM, Account = account, Amount = amount });
                }
            }
            else
            {
                Transaction original = transactions.FirstOrDefault(t => t.AuthCode == input.LKMRTZAUTHCODE && t.OrderNumber == input.LKMRTZORDERNUM);
                if (original == null || original.Reversed)
                {
                    Refuse(output, "E", "3001", "No open transaction " + input.LKMRTZAUTHCODE + " for order " + input.LKMRTZORDERNUM);
                }
                else
                {
                    original.Reversed = true;
                    original.Account.Balance += original.Amount;
                    Approve(output, original.Account, ++lastAuthCode);
                }
            }
            return new ObvifenResponse { ObvifenOutput = new ObvifenOutput { LKRESPOUTPUTAREA = output } };
        }

        private static void Approve(ObvifenOutputLKRESPOUTPUTAREA output, Account account, int? authCode)
        {
            output.LKRESPRESPONSECODE = "A";
            output.LKRESPAUTHCODE = authCode;
            output.LKRESPPOINTBALANCE = account.Balance;
            output.LKRESPACCOUNTNAME = account.Name;
            output.LKRESPADDRSTREET = account.Street;
            output.LKRESPADDRCITY = account.City;
            output.LKRESPADDRSTATE = account.State;
            output.LKRESPADDRZIP = account.Zip;
            output.LKRESPBRANCHID = account.BranchId;
            output.LKRESPDISTID = account.DistId;
            output.LKRESPPRPLEVEL = account.PrpLevel;
        }

        private static void Refuse(ObvifenOutputLKRESPOUTPUTAREA output, string responseCode, string errorCode, string description)
        {
            output.LKRESPRESPONSECODE = responseCode;
            output.LKRESPERRORCODE = errorCode;
            output.LKRESPERRORDESC = description;
        }
    }
}
