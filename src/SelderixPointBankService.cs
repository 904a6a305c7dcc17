/*
 * Serves points-bank requests for a framework host by translating them into calls to the Selderix
 * SOAP service and turning each reply into a result object carrying a ServiceStatus. Every public
 * overload that takes an ImplementationDataObject unpacks its payload and hands it to a typed
 * business method. For balance, account info, demographics, redeem, cancel and return, that method
 * validates, builds an ObvifenRequest with credentials from configuration, invokes the SOAP client
 * while logging a masked request and recording provider events, and maps the reply. Issue,
 * reverse, history, hold and status check answer NOT_IMPLEMENTED. The marsEvent and providerEvent
 * fields carry state between these steps within one call.
 */
namespace Selderix
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using global::Obvifen.MMS.Entities.Performance;
    using global::Obvifen.MMS.Entities;
    using global::Obvifen.MMS.Entities.PointsBank;
    using global::Obvifen.MMS.Entities.Core;
    using MarsFramework;
    using MarsFramework.Interfaces;
    using MarsFramework.Helpers;
    using System.Configuration;
    using MarsFramework.Cryptography;
    using MarsFramework.Entities;
    using global::Obvifen.MMS.Entities.Performance.Interfaces;
    using global::Obvifen.MMS.Entities.Participant;
    using global::Obvifen.MMS.Entities.Billing;

    /// <summary>
    /// This class is used to get the information related to Point Bank Service
    /// </summary>
    [Serializable]
    public class SelderixPointBankService : MarshalByRefObject, IPointsBankImpl, IImpl, IDisposable
    {
        /// <summary>
        /// The caller's event for the current operation. Each business method stores its iEvent
        /// here on entry, then the wrapper catch blocks log against it and InitializeProviderEvent
        /// reads its ClientName. It therefore holds whatever the latest call on this instance
        /// stored, and it is null before the first call.
        /// </summary>
        private IEvent marsEvent;

        /// <summary>
        /// The event of the current call to the provider
        /// </summary>
        private IEvent providerEvent;

        /// <summary>
        /// Indicates whether the instance has been disposed
        /// </summary>
        private bool disposed;

        #region IPointsBankImpl Members
		#region IPointbank
		// This snippet is added to route all incoming requests to the right methods for reference internal code.
		// Issue is MarsFramework is looking for one method named AccountInfo that takes in ImplementationDataObject, 
		// so we add this to route the calls.
		public AccountInfoSearchResult AccountInfo( ImplementationDataObject data )
		{
			// Stays null unless the typed call below returns, which is what the catch block relies
			// on.
			AccountInfoSearchResult aAccountInfoResponse = null;
			try
			{
				// The "as" cast turns a payload of any other type into null instead of throwing
				// here. The business method then meets that null, and any exception it raises
				// lands in the catch below.
				aAccountInfoResponse = AccountInfo( data.MethodData as ParticipantIdentity, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				// This block runs only when the inner call threw before its assignment, so the
				// variable is still null and a fresh result is built. PROCESS_FAILURE then becomes
				// the status, and the exception is logged against marsEvent, which the inner
				// method set on entry.
				if ( aAccountInfoResponse == null )
				{
					aAccountInfoResponse = new AccountInfoSearchResult ();
				}
				// ErrorCode is filled with the numeric prefix of the PROCESS_FAILURE string as
				// GetStatusCodeFromErrorMessage parses it. PopulateStatus replaces each key that
				// appears in the detail part of that same string with its value.
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aAccountInfoResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				// The exception is logged here and not rethrown, so callers of the
				// framework-facing overloads see a failure only through the returned status.
				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aAccountInfoResponse;
			}
			return aAccountInfoResponse;
		}
		public CancelPointsSearchResult CancelPoints( ImplementationDataObject data )
		{
			// Same shape as the AccountInfo wrapper: null until the typed call returns, rebuilt
			// with a PROCESS_FAILURE status if it throws.
			CancelPointsSearchResult aCancelPointsResponse = null;
			try
			{
				// A payload that is not CancelPointsSearchOptions arrives as null. CancelPoints
				// reads its participantIdentity before anything else, so that null surfaces as an
				// exception handled just below.
				aCancelPointsResponse = CancelPoints( data.MethodData as CancelPointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aCancelPointsResponse == null )
				{
					aCancelPointsResponse = new CancelPointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aCancelPointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aCancelPointsResponse;
			}
			return aCancelPointsResponse;
		}
		public DemographicsSearchResult Demographics( ImplementationDataObject data )
		{
			DemographicsSearchResult aDemographicsResponse = null;
			try
			{
				// Demographics sends the same balance request as AccountInfo; only the mapping of
				// the reply differs.
				aDemographicsResponse = Demographics( data.MethodData as ParticipantIdentity, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aDemographicsResponse == null )
				{
					aDemographicsResponse = new DemographicsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aDemographicsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aDemographicsResponse;
			}
			return aDemographicsResponse;
		}
		public IssuePointsSearchResult IssuePoints( ImplementationDataObject data )
		{
			IssuePointsSearchResult aIssuePointsResponse = null;
			try
			{
				// The typed IssuePoints is a stub that returns NOT_IMPLEMENTED, so this catch is
				// reached only if building that status or logging it throws.
				aIssuePointsResponse = IssuePoints( data.MethodData as IssuePointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aIssuePointsResponse == null )
				{
					aIssuePointsResponse = new IssuePointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aIssuePointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aIssuePointsResponse;
			}
			return aIssuePointsResponse;
		}
		public PointBalanceSearchResult PointBalance( ImplementationDataObject data )
		{
			PointBalanceSearchResult aPointBalanceResponse = null;
			try
			{
				// The payload is a ParticipantIdentity, the same type AccountInfo and Demographics
				// take.
				aPointBalanceResponse = PointBalance( data.MethodData as ParticipantIdentity, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aPointBalanceResponse == null )
				{
					aPointBalanceResponse = new PointBalanceSearchResult ();
				}
				var aParameters = new Dictionary<string, string> { { "ExternalServiceCallName", "Selderix" }, { "ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString () }, { "ErrorDescription", "ProcessingError" } };
				aPointBalanceResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

			    EventServiceHelper.MakeLogEntry ("ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
				return aPointBalanceResponse;
			}
			return aPointBalanceResponse;
		}
		public RedeemPointsSearchResult RedeemPoints( ImplementationDataObject data )
		{
			RedeemPointsSearchResult aRedeemPointsResponse = null;
			try
			{
				// A redeem payload of the wrong type reaches BuildRedeemPointsRequest as null,
				// which skips every field and leaves the request without credentials or body.
				aRedeemPointsResponse = RedeemPoints( data.MethodData as RedeemPointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aRedeemPointsResponse == null )
				{
					aRedeemPointsResponse = new RedeemPointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aRedeemPointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aRedeemPointsResponse;
			}
			return aRedeemPointsResponse;
		}
		public ReturnPointsSearchResult ReturnPoints( ImplementationDataObject data )
		{
			ReturnPointsSearchResult aReturnPointsResponse = null;
			try
			{
				// Return payloads go through BuildReturnPointsRequest, which, unlike the redeem
				// and cancel builders, accepts an empty item list.
				aReturnPointsResponse = ReturnPoints( data.MethodData as ReturnPointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aReturnPointsResponse == null )
				{
					aReturnPointsResponse = new ReturnPointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aReturnPointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aReturnPointsResponse;
			}
			return aReturnPointsResponse;
		}
		public ReversePointsSearchResult ReversePoints( ImplementationDataObject data )
		{
			ReversePointsSearchResult aReversePointsResponse = null;
			try
			{
				// ReversePoints resolves to the public stub further down and only reports
				// NOT_IMPLEMENTED.
				aReversePointsResponse = ReversePoints( data.MethodData as ReversePointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aReversePointsResponse == null )
				{
					aReversePointsResponse = new ReversePointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aReversePointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aReversePointsResponse;
			}
			return aReversePointsResponse;
		}
		public TransactionSearchResult TransactionHistory( ImplementationDataObject data )
		{
			TransactionSearchResult aTransactionHistoryResponse = null;
			try
			{
				// TransactionHistory, like reverse, issue, hold and status check, is served by a
				// stub that makes no external call.
				aTransactionHistoryResponse = TransactionHistory( data.MethodData as TransactionSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aTransactionHistoryResponse == null )
				{
					aTransactionHistoryResponse = new TransactionSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aTransactionHistoryResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aTransactionHistoryResponse;
			}
			return aTransactionHistoryResponse;
		}
		public HoldPointsSearchResult HoldPoints( ImplementationDataObject data )
		{
			HoldPointsSearchResult aHoldPointsResponse = null;
			try
			{
				// HoldPoints maps to a stub that sets NOT_IMPLEMENTED and logs the result against
				// marsEvent.
				aHoldPointsResponse = HoldPoints( data.MethodData as HoldPointsSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aHoldPointsResponse == null )
				{
					aHoldPointsResponse = new HoldPointsSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aHoldPointsResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aHoldPointsResponse;
			}
			return aHoldPointsResponse;
		}
		public ServiceStausSearchResult ServiceStatusCheck( ImplementationDataObject data )
		{
			ServiceStausSearchResult aServiceStatusCheckResponse = null;
			try
			{
				// ServiceStatusCheck returns a ServiceStausSearchResult, with that spelling, whose
				// status is NOT_IMPLEMENTED.
				aServiceStatusCheckResponse = ServiceStatusCheck( data.MethodData as ServiceStatusCheckSearchOptions, data.appData, data.iEvent );
			}
			catch ( Exception ex )
			{
				if ( aServiceStatusCheckResponse == null )
				{
					aServiceStatusCheckResponse = new ServiceStausSearchResult ();
				}
				var aParameters = new Dictionary<string, string> {{"ExternalServiceCallName", "Selderix"}, {"ErrorCode", this.GetStatusCodeFromErrorMessage (ErrorFields.PROCESS_FAILURE).ToString ()}, {"ErrorDescription", "ProcessingError"}};
				aServiceStatusCheckResponse.status = this.PopulateStatus (ErrorFields.PROCESS_FAILURE, aParameters, true);

				EventServiceHelper.MakeLogEntry( "ProcessingError", marsEvent, ex, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
				return aServiceStatusCheckResponse;
			}
			return aServiceStatusCheckResponse;
		}
		#endregion

        #region IPointbank BusinessLogic
        /// <summary>
        /// This method is used to get the point balance for the given participant
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private PointBalanceSearchResult PointBalance(ParticipantIdentity participantIdentity, ApplicationData appData, IEvent iEvent)
        {
            PointBalanceSearchResult pointBalanceResponse;

            try
            {
                // Stored first so that provider events and log entries created in later steps are
                // tied to this call's event.
                marsEvent = iEvent;

                pointBalanceResponse = this.InitializePointBalanceResponse();

                ObvifenRequest selderixRequest = null;
                // The validator inspects nothing and returns the SUCCESS status, so the
                // build-and-process branch is the one that runs unless the validator throws.
                ServiceStatus aStatusMessage = this.ValidatePointBalanceRequest();
                
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Balance uses the same request builder as AccountInfo and Demographics; the
                    // three operations differ only in which parts of the reply they copy out.
                    selderixRequest = this.BuildAccountInfoRequest( participantIdentity, appData );
                    // The result built by ProcessPointBalanceResponse replaces the freshly
                    // initialized one, status included.
                    pointBalanceResponse= this.ProcessPointBalanceResponse( selderixRequest, participantIdentity, appData );
                }
                else
                {
                    // Populate Status
                    pointBalanceResponse.status = aStatusMessage;
                    return pointBalanceResponse;
                }
                return pointBalanceResponse;
            }
            catch
            {
                // A bare throw rethrows with the original stack, leaving handling to the
                // ImplementationDataObject wrapper, which turns any exception into
                // PROCESS_FAILURE.
                throw;
            }
        }

        /// <summary>
        /// Takes no arguments and checks nothing. It returns PopulateStatus for SUCCESS with the
        /// detail part filled in, and the caller compares only its code.
        /// </summary>
        private ServiceStatus ValidatePointBalanceRequest()
        {
            ServiceStatus serviceStatus = null;

            try
            {
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
                return serviceStatus;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// InitializePointBalanceResponse
        /// </summary>
        private PointBalanceSearchResult InitializePointBalanceResponse()
        {
            // Gives the caller an object to hang a status on when validation fails; on the success
            // path it is discarded.
            PointBalanceSearchResult pointBalanceResponse = null;

            try
            {
                pointBalanceResponse = new PointBalanceSearchResult();
            }
            catch
            {
                throw;
            }
            return pointBalanceResponse;
        }

        /// <summary>
        /// This method is to process the results got from Selderix service call and build the response
        /// </summary>
        /// <param name="pPointBalanceRequest"></param>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <returns></returns>
        private PointBalanceSearchResult ProcessPointBalanceResponse(ObvifenRequest pPointBalanceRequest, ParticipantIdentity participantIdentity, ApplicationData appData)
        {
            // Assigned through the out parameter of the invoke method, which sets it on every path
            // that returns normally.
            ServiceStatus aStatusMessage;            
            ObvifenOutput aObvifenResult = null;
            PointBalanceSearchResult pointBalanceResponse = new PointBalanceSearchResult();           
            

            try
            {
                // Transport failures come back as a TIMEOUT or SUBSYTEM_EXCEPTION status with a
                // null result instead of an exception, which is why the status is checked before
                // the result.
                aObvifenResult = this.InvokeSelderixForAccountInfo(pPointBalanceRequest, out aStatusMessage);                
                
                // Both sides of this comparison come from the same ErrorFields string, one parsed
                // as int and one as long.
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {                    
                    // A call that returned but produced no output area is reported as
                    // UNKNOWN_ERROR with no detail lines, since there is nothing to map.
                    if (aObvifenResult != null && aObvifenResult.LKRESPOUTPUTAREA != null)
                    {
                        //Check if status is success
                        if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A")
                        {
                            // A reply counts as successful only when the communication status is
                            // "SUCCESS" and the response code is "A". Any other combination,
                            // including "A" with a different communication status, goes to
                            // GetMarsStatusFromSelderixResponse.
                            pointBalanceResponse.participant = new global::Obvifen.MMS.Entities.PointsBank.Participant();
                            pointBalanceResponse.participant.pointBalance = new ParticipantPointBalance();

                            // The balance is passed on as text exactly as its ToString renders it,
                            // with no scaling, and stays null when the reply has none.
                            pointBalanceResponse.participant.pointBalance.pointBalance = aObvifenResult.LKRESPOUTPUTAREA.LKRESPPOINTBALANCE != null ? aObvifenResult.LKRESPOUTPUTAREA.LKRESPPOINTBALANCE.ToString() : null;
                            // Fixed at 1, so callers treat points and the reported balance one to
                            // one.
                            pointBalanceResponse.participant.pointBalance.pointConversionRate = 1;
                            // The status object from the invoke step is reused. It was built
                            // without a detail message, so after the next line DetailedMessage
                            // holds the single entry "ResponseCode: A".
                            pointBalanceResponse.status = aStatusMessage;
                            pointBalanceResponse.status.DetailedMessage.Add("ResponseCode: " + aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Rejections keep the service's response code, error code and
                            // description in the detail lines of the mapped status.
                            pointBalanceResponse.status = GetMarsStatusFromSelderixResponse(aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORCODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORDESC);
                        }
                    }
                    else
                    {
                        pointBalanceResponse.status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return pointBalanceResponse;
                    }
                }
                else
                {
                    // The transport status passes through unchanged, with its detail text from
                    // PopulateStatus.
                    pointBalanceResponse.status = aStatusMessage;
                }
                return pointBalanceResponse;
            }
            catch
            {
                throw;
            }
        }



        /// <summary>
        /// This method is used to get the information for the given participant
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private AccountInfoSearchResult AccountInfo( ParticipantIdentity participantIdentity, ApplicationData appData, IEvent iEvent )
        {
            AccountInfoSearchResult aAccountInfoSearchResult = null;
            try
            {
                // Recorded before any other step so the wrapper's catch and the provider event
                // both see this call's event.
                marsEvent = iEvent;

                aAccountInfoSearchResult = this.InitializeAccountInfoResponse();
                // Like the other validators, this returns SUCCESS without looking at the request.
                var aStatusMessage = this.ValidateAccountInfoRequest();

                ObvifenRequest selderixRequest = null;                
                if ( aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage( ErrorFields.SUCCESS ) )
                {
                    // Builds the BAL request, with a random client transaction number and zero
                    // amounts.
                    selderixRequest = this.BuildAccountInfoRequest( participantIdentity, appData );
                    // The participant identity is passed along so the reply mapping can echo the
                    // requested account identifier back.
                    aAccountInfoSearchResult = this.ProcessAccountInfoResponse( selderixRequest, participantIdentity, appData );
                }
                else
                {
                    // Populate Status
                    aAccountInfoSearchResult.status = aStatusMessage;
                    return aAccountInfoSearchResult;
                }
                return aAccountInfoSearchResult;                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// InitializeAccountInfoResponse
        /// </summary>
        /// <returns></returns>
        private AccountInfoSearchResult InitializeAccountInfoResponse()
        {
            AccountInfoSearchResult accountInfoResponse = null;

            try
            {
                // The object only carries a status when validation fails; success replaces it
                // entirely.
                accountInfoResponse = new AccountInfoSearchResult();
            }
            catch
            {
                throw;
            }
            return accountInfoResponse;
        }

        /// <summary>
        /// ValidateAccountInfoRequest
        /// </summary>
        /// <returns></returns>
        private ServiceStatus ValidateAccountInfoRequest()
        {
            ServiceStatus serviceStatus = null;

            try
            {
                // No field is examined, so an empty or null participant identity still passes
                // here.
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
            }
            catch
            {
                throw;
            }
            return serviceStatus;
        }

        /// <summary>
        /// This method is to build the balance inquiry request for the service call to Selderix
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <returns></returns>
        private ObvifenRequest BuildAccountInfoRequest(ParticipantIdentity participantIdentity, ApplicationData appData)
        {
            // Fields that are not set stay at their defaults, for example when participantIdentity
            // is null.
            ObvifenRequest accountInfoRequest = new ObvifenRequest();

            // Seeded from a new Guid, not the clock, so two lookups in the same tick differ.
            Random random = new Random(Guid.NewGuid().GetHashCode());
            // Two values in 0 to 99999 are multiplied as long to avoid int overflow. The largest
            // product, 9999800001, has ten digits. For instance 12345 times 678 gives 8369910,
            // padded to "0008369910", and a zero draw gives "0000000000".
            string randomNumber = ((long)random.Next(0, 100000) * random.Next(0, 100000)).ToString().PadLeft(10, '0');
            try
            {
                var aObvifen = new Obvifen();
                aObvifen.ObvifenInput = new ObvifenInput();
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER = new ObvifenInputLKMARITZINPUTPARAMETER();

                // With a null identity neither the account number nor the client id is set, and
                // the request goes out with only the fixed fields below.
                if (participantIdentity != null)
                {
                    if (participantIdentity.accountIdentifier != null)
                    {
                        // Left-padded to eight characters, so "12345" becomes "00012345"; a longer
                        // identifier is sent unchanged.
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZACCOUNTNUM = participantIdentity.accountIdentifier.PadLeft(8, '0');
                    }
                    if (participantIdentity.accountParms != null)
                    {
                        // Any account parameter named "ProxyId", compared ignoring case under the
                        // current culture, selects "1FS_AFD". A missing or empty parameter list
                        // selects "1FS_AFD_INT". An entry with a null parmName throws here.
                        if (participantIdentity.accountParms.Any(ap => ap.parmName.Equals("ProxyId", StringComparison.CurrentCultureIgnoreCase)))
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD";
                        }
                        else
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                        }
                    }
                    else
                    {
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                    }
                }

                // The client transaction number is the random value above, not anything taken from
                // the caller.
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTTRAN = randomNumber;
                // A balance request carries no items, so the count, the fourteen-digit amount and
                // the order number are all zero-filled or zero.
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZNUMITEMS = "000";
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERAMOUNT = "00000000000000";
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERNUM = 0;
                // Process code "BAL" with flag "S" is what separates this request from the "STL"
                // requests built for redeem, cancel and return.
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZPROCESSREQUEST = "BAL";
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZTRANFLAG = "S";

                // Credentials are read from configuration and decrypted again for every request;
                // nothing is cached.
                accountInfoRequest.zAuthPwd = this.GetAuthenticationDetails();
                accountInfoRequest.Obvifen = aObvifen;
            }
            catch
            {
                throw;
            }

            return accountInfoRequest;
        }

        /// <summary>
        /// This method is to process the results got from Selderix service call and build the response
        /// </summary>
        /// <param name="pParticipantInfoRequest"></param>
        /// <param name="participantIdentity"></param>
        /// <param name="appData"></param>
        /// <returns></returns>
        private AccountInfoSearchResult ProcessAccountInfoResponse( ObvifenRequest pParticipantInfoRequest, ParticipantIdentity participantIdentity, ApplicationData appData )
        {
            // Filled by the invoke step's out parameter before it is read.
            ServiceStatus aStatusMessage;            
            ObvifenOutput aObvifenResult = null;
            AccountInfoSearchResult aAccountInfoSearchResult = new AccountInfoSearchResult();
            

            try
            {
                // Errors from the SOAP call come back in aStatusMessage; only exceptions from the
                // mapping below reach the catch.
                aObvifenResult = this.InvokeSelderixForAccountInfo( pParticipantInfoRequest, out aStatusMessage );                                
                if ( aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage( ErrorFields.SUCCESS ) )
                {
                    if ( aObvifenResult != null && aObvifenResult.LKRESPOUTPUTAREA != null )
                    {
                        //Check if status is success
                        if ( aObvifenResult.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A" )
                        {
                            // Balance mapping matches ProcessPointBalanceResponse; this method
                            // adds identity, configuration flags, a parsed name and an address.
                            aAccountInfoSearchResult.participant = new global::Obvifen.MMS.Entities.PointsBank.Participant();
                            aAccountInfoSearchResult.participant.pointBalance = new ParticipantPointBalance();
                            
                            aAccountInfoSearchResult.participant.pointBalance.pointBalance = aObvifenResult.LKRESPOUTPUTAREA.LKRESPPOINTBALANCE != null ? aObvifenResult.LKRESPOUTPUTAREA.LKRESPPOINTBALANCE.ToString() : null;
                            aAccountInfoSearchResult.participant.pointBalance.pointConversionRate = 1;
                            aAccountInfoSearchResult.participant.participantIdentity = new global::Obvifen.MMS.Entities.PointsBank.ParticipantIdentity ();
                            // The identifier comes from the request, not the reply. A null
                            // participantIdentity therefore throws here even after a successful
                            // call, and the wrapper reports PROCESS_FAILURE.
                            aAccountInfoSearchResult.participant.participantIdentity.accountIdentifier = participantIdentity.accountIdentifier;
                            aAccountInfoSearchResult.participant.participantConfigurations = new global::Obvifen.MMS.Entities.PointsBank.ParticipantConfigurations(); 
                            // The account name is kept whole here and also split into name parts
                            // below.
                            aAccountInfoSearchResult.participant.participantConfigurations.accountName = aObvifenResult.LKRESPOUTPUTAREA.LKRESPACCOUNTNAME;                            
                            // These four flags are constants and do not come from the reply.
                            aAccountInfoSearchResult.participant.participantConfigurations.anonymousParticipant = false;
                            aAccountInfoSearchResult.participant.participantConfigurations.allowLogin = true;
                            aAccountInfoSearchResult.participant.participantConfigurations.allowRedemption = true;
                            aAccountInfoSearchResult.participant.participantConfigurations.accountSuspended = false;
                            // Without an account name, no contactName is created; the block after
                            // this one still ensures there is a contact record for the address.
                            if ( !string.IsNullOrEmpty ( aObvifenResult.LKRESPOUTPUTAREA.LKRESPACCOUNTNAME ))
                            {                            
                                char delimiter = ' ';
                                // Words are split on single spaces only, so every space, including
                                // a repeated one, starts a new word.
                                string[] nameWords = aObvifenResult.LKRESPOUTPUTAREA.LKRESPACCOUNTNAME.Split(delimiter);
                                aAccountInfoSearchResult.participant.contactInformation = new IndividualInformation();
                                aAccountInfoSearchResult.participant.contactInformation.contactInformation = new ParticipantDemographics();
                                aAccountInfoSearchResult.participant.contactInformation.contactInformation.contactName = new ContactName();
                                if ( nameWords != null )
                                {
                                    int wordIndex = 0;
                                    // With one word there is no first name. "CHER" gives only
                                    // lastName "CHER", because wordIndex stays 0.
                                    if ( nameWords.Length >= 2 )
                                    {
                                        aAccountInfoSearchResult.participant.contactInformation.contactInformation.contactName.firstName = nameWords[0];
                                        wordIndex = 1;
                                    }
                                    // A second word counts as a middle initial only when it is one
                                    // character and at least three words exist. "JOHN Q SMITH"
                                    // gives first "JOHN", middle "Q" and last "SMITH".
                                    if ( nameWords.Length >= 3 && nameWords[1]!=null)
                                    {
                                        if(nameWords[1].Length==1)
                                        {
                                            aAccountInfoSearchResult.participant.contactInformation.contactInformation.contactName.middleInitial = nameWords[1];
                                            wordIndex = 2;
                                        }
                                    }
                                    // lastName starts at the first unused word, and the loop
                                    // appends every remaining word. "JOHN VAN DER BERG" gives
                                    // first "JOHN" and last "VAN DER BERG", since "VAN" is longer
                                    // than one character.
                                    aAccountInfoSearchResult.participant.contactInformation.contactInformation.contactName.lastName = nameWords[wordIndex];
                                    while ((++wordIndex) < nameWords.Length)
                                    {
                                        aAccountInfoSearchResult.participant.contactInformation.contactInformation.contactName.lastName += " " + nameWords[wordIndex];
                                    }                                      
                                }
                            }

                            // Needed when the account name was empty, so the address below has a
                            // demographics object to attach to.
                            if ( aAccountInfoSearchResult.participant.contactInformation == null )
                            {
                                aAccountInfoSearchResult.participant.contactInformation = new IndividualInformation();
                                aAccountInfoSearchResult.participant.contactInformation.contactInformation = new ParticipantDemographics();
                            }
                            // Exactly one address is produced, typed "STATEMENT" with country
                            // "USA". Its street, city, state and zip are copied from the reply
                            // even when they are null.
                            aAccountInfoSearchResult.participant.contactInformation.contactInformation.addresses = new Collection<Address>();
                            var address = new Address();
                            address.addressLine1 = aObvifenResult.LKRESPOUTPUTAREA.LKRESPADDRSTREET;
                            address.addressType = "STATEMENT";
                            address.city = aObvifenResult.LKRESPOUTPUTAREA.LKRESPADDRCITY;                            
                            address.stateProvince = aObvifenResult.LKRESPOUTPUTAREA.LKRESPADDRSTATE;
                            address.postalCode = aObvifenResult.LKRESPOUTPUTAREA.LKRESPADDRZIP;
                            address.countryCode = "USA";
                            aAccountInfoSearchResult.participant.contactInformation.contactInformation.addresses.Add(address);
                            // The reused SUCCESS status gains the single detail line
                            // "ResponseCode: A".
                            aAccountInfoSearchResult.status = aStatusMessage;
                            aAccountInfoSearchResult.status.DetailedMessage.Add("ResponseCode: " + aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Mapping rejections here gives account info the same status
                            // categories as the other operations.
                            aAccountInfoSearchResult.status = this.GetMarsStatusFromSelderixResponse( aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORCODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORDESC );
                        }
                    }
                    else
                    {
                        // A null result or output area after a successful transport status is
                        // reported without detail lines.
                        aAccountInfoSearchResult.status = this.PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return aAccountInfoSearchResult;
                    }
                }
                else
                {
                    aAccountInfoSearchResult.status = aStatusMessage;
                }
                return aAccountInfoSearchResult;                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to access the service call and return the results got from Selderix
        /// </summary>
        /// <param name="aAccountInfoRequest"></param>
        /// <param name="serviceCallStatus"></param>
        /// <returns></returns>
        private ObvifenOutput InvokeSelderixForAccountInfo( ObvifenRequest aAccountInfoRequest, out ServiceStatus serviceCallStatus )
        {
            // Stays null on every failure path, which is how callers know there is no reply to
            // read.
            ObvifenOutput aObvifenResult = null;
            UTNTMARITZSoapClient aObvifenSoapClient = null;
            // Replaced on each path below, so the empty status is only seen if an exception
            // escapes the catch blocks themselves.
            serviceCallStatus = new ServiceStatus();
            
            try
            {
                // Must run after marsEvent is set, because it copies that event's ClientName. It
                // also records a start entry for the provider call.
                this.InitializeProviderEvent (marsEvent, "Obvifen");
                // A new client is created per call, and its configuration comes from the
                // application's service model settings.
                aObvifenSoapClient = new UTNTMARITZSoapClient();

                // Write Request Xml
                EventServiceHelper.MakeLogEntry("Sending UserInformationRequest to Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, this.MaskSensitiveInfo (SerializeObject (aAccountInfoRequest)), Severity.Information);
                // Reset after the request is serialized, masked and logged, so the recorded
                // duration covers only the SOAP call and the steps after it.
                providerEvent.StartDateTime = DateTime.Now;                
                // The credentials and the request body travel as two separate arguments of the
                // single Obvifen operation.
                aObvifenResult = aObvifenSoapClient.Obvifen(aAccountInfoRequest.zAuthPwd, aAccountInfoRequest.Obvifen);                

                // Write Response Xml
                this.UpdateProviderEvent (Mode.Success);
                // The response is logged as the object itself, without the masking applied to the
                // request.
                EventServiceHelper.MakeLogEntry ("Received UserInformationResponse from Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, aObvifenResult, Severity.Information);
                // Success carries no detail message; the process methods add the response code
                // line to it.
                serviceCallStatus = this.PopulateStatus( ErrorFields.SUCCESS, null, false );                
            }
            catch ( TimeoutException timeOutException )
            {
                // TimeoutException is caught before the general handler, so timeouts are reported
                // as TIMEOUT rather than SUBSYTEM_EXCEPTION.
                this.UpdateProviderEvent( Mode.Error );
                serviceCallStatus = this.PopulateStatus( ErrorFields.TIMEOUT, new Dictionary<string, string>(), true );
                EventServiceHelper.MakeLogEntry( "ProcessingError", providerEvent, timeOutException, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
            }
            catch ( Exception exception )
            {
                // Any other failure, including faults raised by the SOAP stack, becomes
                // SUBSYTEM_EXCEPTION. UpdateProviderEvent closes the provider event with
                // Mode.Error before the exception is logged.
                this.UpdateProviderEvent( Mode.Error );
                serviceCallStatus = this.PopulateStatus( ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true );
                EventServiceHelper.MakeLogEntry( "ProcessingError", providerEvent, exception, AppDomain.CurrentDomain.FriendlyName, Severity.Error );
            }
            finally
            {
                // Only the local reference is cleared; the client object is not closed or disposed
                // here.
                aObvifenSoapClient = null;
            }
            return aObvifenResult;
        }
        #endregion

        #region IPointbankDemoGraphics BusinessLogic
        /// <summary>
        /// This method is used to get the information for the given participant
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <param name="applicationData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private DemographicsSearchResult Demographics(ParticipantIdentity participantIdentity, ApplicationData applicationData, IEvent iEvent)
        {
            DemographicsSearchResult demographicsSearchResult = null;
            try
            {
                // Set before validation so the provider event created during the call can read its
                // ClientName.
                marsEvent = iEvent;

                demographicsSearchResult = this.InitializeDemographicsResponse();
                var aStatusMessage = this.ValidateDemographicRequest();

                ObvifenRequest selderixRequest = null;
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Same BAL request as AccountInfo and PointBalance, with the same random
                    // client transaction number.
                    selderixRequest = this.BuildAccountInfoRequest(participantIdentity, applicationData);
                    // The identity is passed through so the mapped participant can carry the
                    // requested account identifier.
                    demographicsSearchResult = this.ProcessDemographicsResponse(selderixRequest,participantIdentity,applicationData);
                }
                else
                {
                    // Populate Status
                    demographicsSearchResult.status = aStatusMessage;
                    return demographicsSearchResult;
                }
                return demographicsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ValidateDemographicRequest
        /// </summary>
        /// <returns></returns>
        private ServiceStatus ValidateDemographicRequest()
        {
            ServiceStatus serviceStatus = null;

            try
            {
                // Returns SUCCESS with its detail text and checks nothing.
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
                return serviceStatus;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// InitializeDemographicsResponse
        /// </summary>
        private DemographicsSearchResult InitializeDemographicsResponse()
        {
            DemographicsSearchResult demographicsResponse = null;

            try
            {
                // Only its status is used, when validation fails.
                demographicsResponse = new DemographicsSearchResult();
            }
            catch
            {
                throw;
            }
            return demographicsResponse;
        }


        /// <summary>
        /// This method is to process the results got from Selderix service call and build the response
        /// </summary>
        /// <param name="selderixDemographicsRequest"></param>
        /// <param name="participantIdentity"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private DemographicsSearchResult ProcessDemographicsResponse(ObvifenRequest selderixDemographicsRequest, ParticipantIdentity participantIdentity, ApplicationData applicationData)
        {
            // Set through the out parameter of InvokeSelderixForAccountInfo.
            ServiceStatus aStatusMessage;
            ObvifenOutput selderixResults = null;
            DemographicsSearchResult demographicsSearchResult = new DemographicsSearchResult();


            try
            {
                // Uses the account-info invoke method, so it is logged as a user information
                // request and shares the "Selderix.Obvifen" provider event code.
                selderixResults = this.InvokeSelderixForAccountInfo(selderixDemographicsRequest, out aStatusMessage);
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Without an output area there is nothing to map, and the result gets
                    // UNKNOWN_ERROR.
                    if (selderixResults != null && selderixResults.LKRESPOUTPUTAREA != null)
                    {
                        //Check if status is success
                        if (selderixResults.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && selderixResults.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A")
                        {
                            // Demographics returns identity, name and address only; the balance
                            // and configuration flags set by ProcessAccountInfoResponse are left
                            // out.
                            demographicsSearchResult.participant = new global::Obvifen.MMS.Entities.PointsBank.Participant();
                            demographicsSearchResult.participant.participantIdentity = new global::Obvifen.MMS.Entities.PointsBank.ParticipantIdentity();
                            // Taken from the request; a null participantIdentity throws here and
                            // the wrapper reports PROCESS_FAILURE.
                            demographicsSearchResult.participant.participantIdentity.accountIdentifier = participantIdentity.accountIdentifier;
                            

                            // Name splitting follows the same rules as in
                            // ProcessAccountInfoResponse: optional first name, a middle initial
                            // only for a one-character second word among three or more, and every
                            // remaining word joined into the last name.
                            if (!string.IsNullOrEmpty(selderixResults.LKRESPOUTPUTAREA.LKRESPACCOUNTNAME))
                            { 
                                char delimiter = ' ';
                                string[] nameWords = selderixResults.LKRESPOUTPUTAREA.LKRESPACCOUNTNAME.Split(delimiter);
                                demographicsSearchResult.participant.contactInformation = new IndividualInformation();
                                demographicsSearchResult.participant.contactInformation.contactInformation = new ParticipantDemographics();
                                demographicsSearchResult.participant.contactInformation.contactInformation.contactName = new ContactName();
                                if (nameWords != null)
                                {
                                    int wordIndex = 0;
                                    if (nameWords.Length >= 2)
                                    {
                                        demographicsSearchResult.participant.contactInformation.contactInformation.contactName.firstName = nameWords[0];
                                        wordIndex = 1;
                                    }
                                    if (nameWords.Length >= 3 && nameWords[1] != null)
                                    {
                                        if (nameWords[1].Length == 1)
                                        {
                                            demographicsSearchResult.participant.contactInformation.contactInformation.contactName.middleInitial = nameWords[1];
                                            wordIndex = 2;
                                        }
                                    }
                                    demographicsSearchResult.participant.contactInformation.contactInformation.contactName.lastName = nameWords[wordIndex];
                                    while ((++wordIndex) < nameWords.Length)
                                    {
                                        demographicsSearchResult.participant.contactInformation.contactInformation.contactName.lastName += " " + nameWords[wordIndex];
                                    }
                                }
                            }
                            

                            // Ensures an address can be attached when the reply had no account
                            // name.
                            if (demographicsSearchResult.participant.contactInformation == null)
                            {
                                demographicsSearchResult.participant.contactInformation = new IndividualInformation();
                                demographicsSearchResult.participant.contactInformation.contactInformation = new ParticipantDemographics();
                            }
                            // The address is built with an initializer. Like ProcessAccountInfoResponse,
                            // it is typed "STATEMENT" with country "USA".
                            demographicsSearchResult.participant.contactInformation.contactInformation.addresses = new Collection<Address>()
                            {
                                new Address()
                                {
                                    addressLine1 = selderixResults.LKRESPOUTPUTAREA.LKRESPADDRSTREET,
                                    addressType = "STATEMENT",
                                    city = selderixResults.LKRESPOUTPUTAREA.LKRESPADDRCITY,
                                    countryCode="USA",
                                    postalCode = selderixResults.LKRESPOUTPUTAREA.LKRESPADDRZIP,
                                    stateProvince = selderixResults.LKRESPOUTPUTAREA.LKRESPADDRSTATE                                    
                                }
                            };

                            // The reused SUCCESS status ends with one detail line holding the
                            // response code.
                            demographicsSearchResult.status = aStatusMessage;
                            demographicsSearchResult.status.DetailedMessage.Add("ResponseCode: " + selderixResults.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Non-success replies go through the shared response-code mapping.
                            demographicsSearchResult.status = this.GetMarsStatusFromSelderixResponse(selderixResults.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, selderixResults.LKRESPOUTPUTAREA.LKRESPERRORCODE, selderixResults.LKRESPOUTPUTAREA.LKRESPERRORDESC);

                        }
                    }
                    else
                    {
                        // Reported without detail lines because no reply fields are available.
                        demographicsSearchResult.status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return demographicsSearchResult;
                    }
                }
                else
                {
                    demographicsSearchResult.status = aStatusMessage;
                }
                return demographicsSearchResult;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region IPointbankRedemption transaction BusinessLogic

        /// <summary>
        /// This method is to redeem points for the participant by calling the Selderix service 
        /// </summary>
        /// <param name="redeemPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private RedeemPointsSearchResult RedeemPoints(RedeemPointsSearchOptions redeemPointsRequest, ApplicationData applicationData, IEvent iEvent)
        {
            RedeemPointsSearchResult redeemPointsSearchResult = null;
            try
            {
                // Recorded first, as in every business method, for logging and provider events.
                marsEvent = iEvent;

                redeemPointsSearchResult = this.InitializeRedeemPointsResponse();
                // Returns SUCCESS without inspecting redeemPointsRequest.
                var aStatusMessage = this.ValidateRedeemPointsRequest();

                ObvifenRequest selderixRequest = null;
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Builds an "STL" request with flag "S", item details and the order amount in
                    // scaled points.
                    selderixRequest = this.BuildRedeemPointsRequest(redeemPointsRequest, applicationData);
                    // The original options are passed along but not read by the processing step.
                    redeemPointsSearchResult = this.ProcessRedeemPointsResponse(selderixRequest, redeemPointsRequest, applicationData);
                }
                else
                {
                    redeemPointsSearchResult.status = aStatusMessage;
                    return redeemPointsSearchResult;
                }
                return redeemPointsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to allowcate the memory for a new response object
        /// </summary>
        /// <returns></returns>
        private RedeemPointsSearchResult InitializeRedeemPointsResponse()
        {
            RedeemPointsSearchResult redeemPointsSearchResult = null;

            try
            {
                // Used only to return a failed validation status.
                redeemPointsSearchResult = new RedeemPointsSearchResult();
            }
            catch
            {
                throw;
            }
            return redeemPointsSearchResult;
        }
        /// <summary>
        /// This method is to  validate the incoming request
        /// </summary>
        /// <returns></returns>
        private ServiceStatus ValidateRedeemPointsRequest()
        {
            ServiceStatus serviceStatus = null;

            try
            {
                // No checks are made; the method only builds the SUCCESS status.
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
                return serviceStatus;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to build the input request for the service call to selderix
        /// </summary>
        /// <param name="redeemPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private ObvifenRequest BuildRedeemPointsRequest(RedeemPointsSearchOptions redeemPointsRequest, ApplicationData applicationData)
        {
            // A null redeemPointsRequest skips the whole block below, so this object is returned
            // without credentials or request body.
            ObvifenRequest selderixRequest = new ObvifenRequest();

            try
            {
                var aObvifen = new Obvifen();
                aObvifen.ObvifenInput = new ObvifenInput();
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER = new ObvifenInputLKMARITZINPUTPARAMETER();

                #region build participantIdentity
                if (redeemPointsRequest != null)
                {
                    if (redeemPointsRequest.participantIdentity != null)
                    {

                        // Client id selection matches BuildAccountInfoRequest, but only runs when
                        // participantIdentity is present.
                        if (redeemPointsRequest.participantIdentity.accountParms != null)
                        {
                            if (redeemPointsRequest.participantIdentity.accountParms.Any(ap => ap.parmName.Equals("ProxyId", StringComparison.CurrentCultureIgnoreCase)))
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD";
                            }
                            else
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                            }
                        }
                        else
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                        }
                        if (redeemPointsRequest.participantIdentity.accountIdentifier != null)
                        {
                            // Padded to eight characters with leading zeros, as in the balance
                            // request.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZACCOUNTNUM = redeemPointsRequest.participantIdentity.accountIdentifier.PadLeft(8, '0');
                        }
                    }
                    if (redeemPointsRequest.redemptionDetails != null)
                    {
                        if (redeemPointsRequest.redemptionDetails.orderInformation != null)
                        {
                            // The current order id is converted with Convert.ToInt64. A
                            // non-numeric value throws, and the wrapper then reports
                            // PROCESS_FAILURE.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERNUM = redeemPointsRequest.redemptionDetails.orderInformation.currentOrderId != null ? Convert.ToInt64(redeemPointsRequest.redemptionDetails.orderInformation.currentOrderId) : 0;
                        }
                        #endregion

                        if (redeemPointsRequest.redemptionDetails.redemptionInformation != null)
                        {
                            // The point amount is scaled by 100 and padded to fourteen digits. For
                            // instance 12.5 becomes 1250 and then "00000000001250"; with no amount
                            // the field is all zeros.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERAMOUNT = redeemPointsRequest.redemptionDetails.redemptionInformation.pointAmount != null ? SelderixPointFormat(redeemPointsRequest.redemptionDetails.redemptionInformation.pointAmount.ToString()).PadLeft(14, '0') : "00000000000000";
                            if (redeemPointsRequest.redemptionDetails.redemptionInformation.invoiceId != null)
                            {
                                // Invoice ids of up to ten characters are left-padded with zeros
                                // ("INV123" becomes "0000INV123"). Longer ones keep their last ten
                                // characters ("ABCDEFGHIJKLM" becomes "DEFGHIJKLM").
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTTRAN = redeemPointsRequest.redemptionDetails.redemptionInformation.invoiceId.Length <= 10 ? redeemPointsRequest.redemptionDetails.redemptionInformation.invoiceId.PadLeft(10, '0') : redeemPointsRequest.redemptionDetails.redemptionInformation.invoiceId.Substring(redeemPointsRequest.redemptionDetails.redemptionInformation.invoiceId.Length - 10);
                            }
                        }
                        // Redeem uses process code "STL" with flag "S"; cancel and return use
                        // "STL" with "C".
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZPROCESSREQUEST = "STL";
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZTRANFLAG = "S";
                        // With no items, the detail array and the item count stay unset.
                        if (redeemPointsRequest.redemptionDetails.items != null && redeemPointsRequest.redemptionDetails.items.Count > 0)
                        {
                            // lstItemDetails collects one entry per accepted item, and
                            // lstLineitems records which order line numbers already have an entry.
                            var lstItemDetails = new List<ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL>();
                            var lstLineitems = new List<string>();

                            foreach (var item in redeemPointsRequest.redemptionDetails.items)
                            {
                                // Counts the items that share this item's order line number and
                                // carry a "P_ITEMSELL" billable component. The grouping yields at
                                // most one group, so the count is 0 when none match.
                                var lstOrderLines = from ita in redeemPointsRequest.redemptionDetails.items
                                                    where ita.pricingInformation != null &&
                                                          ita.pricingInformation.billableComponents != null &&
                                                          ita.pricingInformation.billableComponents.Any(bc => bc!=null && bc.componentName == "P_ITEMSELL") &&
                                                          ita.itemInformation.orderItemLineNumber == item.itemInformation.orderItemLineNumber
                                                    group ita by ita.itemInformation.orderItemLineNumber
                                                    into grouped
                                                    select new { lineItemCount = grouped.Count() };
                                // FirstOrDefault returns 0 when the query produced no group.
                                int orderCount = lstOrderLines.Select(ol => ol.lineItemCount).FirstOrDefault();
                                
                                if (orderCount == 0)
                                {
                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;
                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                else
                                {
                                    // These checks skip items on a P_ITEMSELL line that lack the
                                    // component themselves, so a priced sibling represents the
                                    // line.
                                    if (item.pricingInformation == null || item.pricingInformation.billableComponents == null)
                                        continue;
                                    
                                    if (!item.pricingInformation.billableComponents.Any(bc => bc != null && bc.componentName == "P_ITEMSELL"))
                                        continue;
                                    
                                    // A second item with P_ITEMSELL on the same line is dropped,
                                    // keeping the line to a single detail.
                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;
                                    
                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                // Cost and points are accumulated in these four values and written
                                // after the component loop.
                                var itemDetail = new ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL();
                                decimal C_ITEMSELL = 0;
                                decimal B_FUND = 0;
                                decimal P_ITEMSELL = 0;
                                decimal P_TSH = 0;

                                if (item.pricingInformation != null && item.pricingInformation.billableComponents != null)
                                {
                                    foreach (var component in item.pricingInformation.billableComponents)
                                    {

                                        // Fee and shipping fields are set from the component value
                                        // scaled by 100 and padded to seven digits. If a name
                                        // repeats, the last value wins.
                                        if (component.componentName == "C_ADVFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMADV = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        // An unparsable value counts as 0. A repeated component
                                        // replaces the earlier value rather than adding to it.
                                        if (component.componentName == "C_ITEMSELL")
                                            C_ITEMSELL = decimal.TryParse(component.componentValue, out C_ITEMSELL) ? C_ITEMSELL : 0;

                                        if (component.componentName == "B_FUND")
                                            B_FUND = decimal.TryParse(component.componentValue, out B_FUND) ? B_FUND : 0;

                                        if (component.componentName == "C_RDMPTFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMFFEE = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        if (component.componentName == "P_ITEMSELL")
                                            P_ITEMSELL = decimal.TryParse(component.componentValue, out P_ITEMSELL) ? P_ITEMSELL : 0;

                                        if (component.componentName == "P_TSH")
                                            P_TSH = decimal.TryParse(component.componentValue, out P_TSH) ? P_TSH : 0;

                                        if (component.componentName == "C_SHIPPING" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMSHIP = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }
                                    }
                                }

                                // Cost is C_ITEMSELL plus B_FUND scaled by 100 and padded to seven
                                // digits. For instance "10.00" and "2.50" give 12.50, then 1250,
                                // then "0001250".
                                itemDetail.LKMRTZITEMCOST = SelderixPointFormat((C_ITEMSELL + B_FUND).ToString()).PadLeft(7, '0');
                                // Points are P_ITEMSELL plus P_TSH scaled by 100 and padded to
                                // nine digits. For instance 1500 and 25 give 1525, then 152500,
                                // then "000152500".
                                itemDetail.LKMRTZITEMPOINTS = SelderixPointFormat((P_ITEMSELL + P_TSH).ToString()).PadLeft(9, '0');

                                if (item.catalogInformation != null)
                                {
                                    // Catalog number, description and source are copied unchanged
                                    // and stay unset when catalogInformation is null.
                                    itemDetail.LKMRTZITEMNUM = item.catalogInformation.catalogItemNumber;
                                    itemDetail.LKMRTZITEMDESC = item.catalogInformation.catalogItemDescription;
                                    itemDetail.LKMRTZITEMSOURCE = item.catalogInformation.sourceCode;
                                }

                                if (item.itemInformation != null && item.itemInformation.quantity != null)
                                {
                                    // Quantity is padded to five characters, so "2" becomes
                                    // "00002".
                                    itemDetail.LKMRTZITEMQTY = item.itemInformation.quantity.PadLeft(5, '0');
                                }

                                lstItemDetails.Add(itemDetail);
                            }
                            // The item count is the number of kept details padded to three digits,
                            // which can be fewer than the number of incoming items because of the
                            // per-line filtering.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZITEMDETAIL = lstItemDetails.ToArray();
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZNUMITEMS = lstItemDetails.Count.ToString().PadLeft(3, '0');
                        }

                    }

                    
                    // Set inside the null check, so only a non-null request gets credentials and a
                    // body.
                    selderixRequest.zAuthPwd = this.GetAuthenticationDetails();
                    selderixRequest.Obvifen = aObvifen;
                }
            }
            catch
            {
                throw;
            }

            return selderixRequest;
        }

        /// <summary>
        /// This method is used to process the response received from Selderix
        /// </summary>
        /// <param name="aRedeemPointsRequest"></param>
        /// <param name="redeemPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private RedeemPointsSearchResult ProcessRedeemPointsResponse(ObvifenRequest aRedeemPointsRequest, RedeemPointsSearchOptions redeemPointsRequest, ApplicationData applicationData)
        {
            // Set by InvokeSelderixForRedeemPoints through its out parameter.
            ServiceStatus aStatusMessage;
            ObvifenOutput aObvifenResult = null;
            RedeemPointsSearchResult aRedeemPointsSearchResult = new RedeemPointsSearchResult();

            try
            {
                aObvifenResult = this.InvokeSelderixForRedeemPoints(aRedeemPointsRequest, out aStatusMessage);
                // Created before the status check but attached to the result only on a successful
                // reply.
                var parmValues = new Collection<AccountParm>();
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    if (aObvifenResult != null && aObvifenResult.LKRESPOUTPUTAREA != null)
                    {
                        //Check if status is success
                        if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A")
                        {
                            // A transaction reference is produced only when the reply carries an
                            // authorization code.
                            if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE != null)
                            {
                                aRedeemPointsSearchResult.transactionInformation = new TransactionInformation();
                                aRedeemPointsSearchResult.transactionInformation.transactionReferenceCode = aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE.ToString();
                            }
                            // Redemption details are returned even when no authorization code
                            // arrived.
                            aRedeemPointsSearchResult.redemptionDetails = new RedemptionDetails();
                            aRedeemPointsSearchResult.redemptionDetails.redemptionInformation = new RedemptionInformation();

                            // The three reply fields branch id, distributor id and level are
                            // passed on as "CUSTOM VALUE1" to "CUSTOM VALUE3" in the "PAYMENT
                            // CUSTOM VALUES" group, in that fixed order.
                            var parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE1";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPBRANCHID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE2";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPDISTID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE3";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPPRPLEVEL;
                            parmValues.Add(parmValue);

                            // These parameters are the only content of redemptionInformation in
                            // the result.
                            aRedeemPointsSearchResult.redemptionDetails.redemptionInformation.redeemParms = parmValues;
                            aRedeemPointsSearchResult.status = aStatusMessage;
                            // Adds the single response code line to the reused SUCCESS status.
                            aRedeemPointsSearchResult.status.DetailedMessage.Add("ResponseCode: " + aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Rejected redemptions get no redemption details or transaction
                            // information, only the mapped status.
                            aRedeemPointsSearchResult.status = this.GetMarsStatusFromSelderixResponse(aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORCODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORDESC);
                        }
                    }
                    else
                    {
                        aRedeemPointsSearchResult.status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return aRedeemPointsSearchResult;
                    }

                }
                else
                {
                    // A TIMEOUT or SUBSYTEM_EXCEPTION status from the invoke step is returned as
                    // is.
                    aRedeemPointsSearchResult.status = aStatusMessage;
                }
            }
            catch
            {
                throw;
            }

            return aRedeemPointsSearchResult;

        }

        /// <summary>
        ///  This method is used to invoke the Selderix service for the redeem points operation
        /// </summary>
        /// <param name="aRedeemPointsRequest"></param>
        /// <param name="serviceCallStatus"></param>
        /// <returns></returns>
        private ObvifenOutput InvokeSelderixForRedeemPoints(ObvifenRequest aRedeemPointsRequest, out ServiceStatus serviceCallStatus)
        {
            // Same structure as InvokeSelderixForAccountInfo: transport failures become TIMEOUT or
            // SUBSYTEM_EXCEPTION with a null result.
            ObvifenOutput aObvifenResult = null;
            UTNTMARITZSoapClient aObvifenSoapClient = null;
            serviceCallStatus = new ServiceStatus();

            try
            {
                // Creates and records the start entry of the provider event, reading ClientName
                // from marsEvent.
                InitializeProviderEvent(marsEvent, "Obvifen");
                aObvifenSoapClient = new UTNTMARITZSoapClient();

                // Write Request Xml
                EventServiceHelper.MakeLogEntry("Sending  Redeem Points Request to Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, this.MaskSensitiveInfo(SerializeObject(aRedeemPointsRequest)), Severity.Information);
                // Timing starts after the request has been serialized, masked and logged.
                providerEvent.StartDateTime = DateTime.Now;
                aObvifenResult = aObvifenSoapClient.Obvifen(aRedeemPointsRequest.zAuthPwd, aRedeemPointsRequest.Obvifen);

                // Write Response Xml
                this.UpdateProviderEvent(Mode.Success);
                EventServiceHelper.MakeLogEntry("Received Redeem Points Response from Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, aObvifenResult, Severity.Information);
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUCCESS, null, false);
            }
            catch (TimeoutException timeOutException)
            {
                this.UpdateProviderEvent(Mode.Error);
                serviceCallStatus = this.PopulateStatus(ErrorFields.TIMEOUT, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, timeOutException, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            catch (Exception exception)
            {
                this.UpdateProviderEvent(Mode.Error);
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, exception, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            finally
            {
                aObvifenSoapClient = null;
            }

            return aObvifenResult;
        }
        #endregion

        #region IPointbankCancel transaction BusinessLogic

        /// <summary>
        /// This method is to cancel points for the participant by calling the Selderix service 
        /// </summary>
        /// <param name="cancelPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private CancelPointsSearchResult CancelPoints(CancelPointsSearchOptions cancelPointsRequest, ApplicationData applicationData,IEvent iEvent)
        {
            CancelPointsSearchResult cancelPointsSearchResult = null;
            try
            {
                // Set before validation and building, as in the other business methods.
                marsEvent = iEvent;

                cancelPointsSearchResult = this.InitializeCancelPointsResponse();
                // The participant identity is read here before any null check, so a null
                // cancelPointsRequest throws at this point and the wrapper reports
                // PROCESS_FAILURE. The validator then ignores the value it is given.
                var aStatusMessage = this.ValidateCancelPointsRequest(cancelPointsRequest.participantIdentity);

                ObvifenRequest selderixRequest = null;
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Builds an "STL" request with flag "C" that also carries the original
                    // authorization code.
                    selderixRequest = this.BuildCancelPointsRequest(cancelPointsRequest, applicationData);
                    cancelPointsSearchResult = this.ProcessCancelPointsResponse(selderixRequest, cancelPointsRequest, applicationData);
                }
                else
                {
                    // Populate Status
                    cancelPointsSearchResult.status = aStatusMessage;
                    return cancelPointsSearchResult;
                }
                return cancelPointsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to  validate the incoming request
        /// </summary>
        /// <param name="participantIdentity"></param>
        /// <returns></returns>
        private ServiceStatus ValidateCancelPointsRequest(ParticipantIdentity participantIdentity)
        {
            ServiceStatus serviceStatus = null;

            try
            {
                // Returns SUCCESS without looking at participantIdentity.
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
                return serviceStatus;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to allowcate the memory for a new response object
        /// </summary>
        /// <returns></returns>
        private CancelPointsSearchResult InitializeCancelPointsResponse()
        {
            CancelPointsSearchResult cancelPointsSearchResult = null;

            try
            {
                // Only its status is used, on a failed validation.
                cancelPointsSearchResult = new CancelPointsSearchResult();
            }
            catch
            {
                throw;
            }
            return cancelPointsSearchResult;
        }

        /// <summary>
        /// This method is to build the input request for the service call to selderix
        /// </summary>
        /// <param name="cancelPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private ObvifenRequest BuildCancelPointsRequest(CancelPointsSearchOptions cancelPointsRequest, ApplicationData applicationData)
        {
            // Unlike the redeem builder, credentials and body are attached after the null check,
            // so even a null request gets them.
            ObvifenRequest selderixRequest = new ObvifenRequest();

            try
            {
                var aObvifen = new Obvifen();
                aObvifen.ObvifenInput = new ObvifenInput();
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER = new ObvifenInputLKMARITZINPUTPARAMETER();
                #region build participantIdentity
                if (cancelPointsRequest != null)
                {
                    if (cancelPointsRequest.participantIdentity != null)
                    {
                        if (cancelPointsRequest.participantIdentity.accountIdentifier != null)
                        {
                            // The account number is padded to eight characters with leading zeros.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZACCOUNTNUM = cancelPointsRequest.participantIdentity.accountIdentifier.PadLeft(8, '0');
                        }
                        
                        // Client id selection follows the same "ProxyId" rule as the other
                        // builders.
                        if (cancelPointsRequest.participantIdentity.accountParms != null)
                        {
                            if (cancelPointsRequest.participantIdentity.accountParms.Any(ap => ap.parmName.Equals("ProxyId", StringComparison.CurrentCultureIgnoreCase)))
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD";
                            }
                            else
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                            }
                        }
                        else
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                        }
                    }
                    if (cancelPointsRequest.cancelDetails != null)
                    {
                        if (cancelPointsRequest.cancelDetails.cancelOrderInformation != null)
                        {
                            // The original order id is converted with Convert.ToInt64, and a
                            // non-numeric value throws into the wrapper.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERNUM = cancelPointsRequest.cancelDetails.cancelOrderInformation.originalOrderId != null ? Convert.ToInt64(cancelPointsRequest.cancelDetails.cancelOrderInformation.originalOrderId) : 0;
                        }
                        if (cancelPointsRequest.cancelDetails.cancelInformation != null)
                        {
                            if (cancelPointsRequest.cancelDetails.cancelInformation.invoiceId != null)
                            {
                                // Same ten-character rule as redeem: short invoice ids are
                                // left-padded with zeros, long ones keep their last ten
                                // characters.
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTTRAN = cancelPointsRequest.cancelDetails.cancelInformation.invoiceId.Length <= 10 ? cancelPointsRequest.cancelDetails.cancelInformation.invoiceId.PadLeft(10, '0') : cancelPointsRequest.cancelDetails.cancelInformation.invoiceId.Substring(cancelPointsRequest.cancelDetails.cancelInformation.invoiceId.Length - 10);
                            }
                            // Amount scaling matches redeem: value times 100, rounded, padded to
                            // fourteen digits.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERAMOUNT = cancelPointsRequest.cancelDetails.cancelInformation.pointAmount != null ? SelderixPointFormat(cancelPointsRequest.cancelDetails.cancelInformation.pointAmount.ToString()).PadLeft(14, '0') : "00000000000000";
                            // The original transaction reference is converted with Convert.ToInt32
                            // into the authorization code field. A null gives 0, and text that is
                            // not an int throws.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZAUTHCODE = cancelPointsRequest.cancelDetails.cancelInformation.originalTransactionReferenceCode != null ? Convert.ToInt32(cancelPointsRequest.cancelDetails.cancelInformation.originalTransactionReferenceCode) : 0;
                        }
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZPROCESSREQUEST = "STL";
                        // Flag "C" with "STL" is shared by cancel and return; redeem uses "S".
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZTRANFLAG = "C";
                        // An empty item list leaves the detail array and count unset, as in
                        // redeem.
                        if (cancelPointsRequest.cancelDetails.items != null && cancelPointsRequest.cancelDetails.items.Count > 0)
                        {
                            var lstItemDetails = new List<ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL>();
                            var lstLineitems = new List<string>();

                            foreach (var item in cancelPointsRequest.cancelDetails.items)
                            {
                                // Per-line filtering is the same as in BuildRedeemPointsRequest.
                                // Each order line number yields one detail, preferring the first
                                // item carrying "P_ITEMSELL" when the line has one.
                                var lstOrderLines = from ita in cancelPointsRequest.cancelDetails.items
                                                    where ita.pricingInformation != null &&
                                                          ita.pricingInformation.billableComponents != null &&
                                                          ita.pricingInformation.billableComponents.Any(bc => bc != null && bc.componentName == "P_ITEMSELL") &&
                                                          ita.itemInformation.orderItemLineNumber == item.itemInformation.orderItemLineNumber
                                                    group ita by ita.itemInformation.orderItemLineNumber
                                                        into grouped
                                                        select new { lineItemCount = grouped.Count() };
                                int orderCount = lstOrderLines.Select(ol => ol.lineItemCount).FirstOrDefault();

                                if (orderCount == 0)
                                {
                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;
                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                else
                                {
                                    if (item.pricingInformation == null || item.pricingInformation.billableComponents == null)
                                        continue;

                                    if (!item.pricingInformation.billableComponents.Any(bc => bc != null && bc.componentName == "P_ITEMSELL"))
                                        continue;

                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;

                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                var itemDetail = new ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL();
                                decimal C_ITEMSELL = 0;
                                decimal B_FUND = 0;
                                decimal P_ITEMSELL = 0;
                                decimal P_TSH = 0;

                                if (item.pricingInformation != null && item.pricingInformation.billableComponents != null)
                                {
                                    // Component handling is identical to redeem: fees and shipping
                                    // are scaled and padded, and sell, fund and points values are
                                    // parsed for the sums below.
                                    foreach (var component in item.pricingInformation.billableComponents)
                                    {

                                        if (component.componentName == "C_ADVFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMADV = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        if (component.componentName == "C_ITEMSELL")
                                            C_ITEMSELL = decimal.TryParse(component.componentValue, out C_ITEMSELL) ? C_ITEMSELL : 0;

                                        if (component.componentName == "B_FUND")
                                            B_FUND = decimal.TryParse(component.componentValue, out B_FUND) ? B_FUND : 0;

                                        if (component.componentName == "C_RDMPTFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMFFEE = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        if (component.componentName == "P_ITEMSELL")
                                            P_ITEMSELL = decimal.TryParse(component.componentValue, out P_ITEMSELL) ? P_ITEMSELL : 0;

                                        if (component.componentName == "P_TSH")
                                            P_TSH = decimal.TryParse(component.componentValue, out P_TSH) ? P_TSH : 0;

                                        if (component.componentName == "C_SHIPPING" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMSHIP = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }
                                    }
                                }

                                // Cost and points use the same sums and paddings as the redeem
                                // request.
                                itemDetail.LKMRTZITEMCOST = SelderixPointFormat((C_ITEMSELL + B_FUND).ToString()).PadLeft(7, '0');
                                itemDetail.LKMRTZITEMPOINTS = SelderixPointFormat((P_ITEMSELL + P_TSH).ToString()).PadLeft(9, '0');

                                if (item.catalogInformation != null)
                                {
                                    itemDetail.LKMRTZITEMNUM = item.catalogInformation.catalogItemNumber;
                                    itemDetail.LKMRTZITEMDESC = item.catalogInformation.catalogItemDescription;
                                    itemDetail.LKMRTZITEMSOURCE = item.catalogInformation.sourceCode;
                                }

                                if (item.itemInformation != null && item.itemInformation.quantity != null)
                                {
                                    itemDetail.LKMRTZITEMQTY = item.itemInformation.quantity.PadLeft(5, '0');
                                }

                                lstItemDetails.Add(itemDetail);
                            }
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZITEMDETAIL = lstItemDetails.ToArray();
                            // The count reflects kept details after filtering, padded to three
                            // digits.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZNUMITEMS = lstItemDetails.Count.ToString().PadLeft(3, '0');
                        }

                    }
                }
                #endregion
                selderixRequest.zAuthPwd = this.GetAuthenticationDetails();
                selderixRequest.Obvifen = aObvifen;
            }
            catch
            {
                throw;
            }

            return selderixRequest;
        }

        /// <summary>
        /// This method is to process the respone from Selderix service call
        /// </summary>
        /// <param name="aCancelPointsRequest"></param>
        /// <param name="cancelPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private CancelPointsSearchResult ProcessCancelPointsResponse(ObvifenRequest aCancelPointsRequest, CancelPointsSearchOptions cancelPointsRequest, ApplicationData applicationData)
        {
            ServiceStatus aStatusMessage;
            ObvifenOutput aObvifenResult = null;
            CancelPointsSearchResult aCancelPointsSearchResult = new CancelPointsSearchResult();            

            try
            {
                // Set before the call, so every returned cancel result has a
                // transactionInformation object, empty unless a successful reply carries an
                // authorization code.
                aCancelPointsSearchResult.transactionInformation = new TransactionInformation();              
                // Transport failures come back through aStatusMessage with a null result.
                aObvifenResult = this.InvokeSelderixForCancelPoints(aCancelPointsRequest, out aStatusMessage);

                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    if (aObvifenResult != null && aObvifenResult.LKRESPOUTPUTAREA != null)
                    {
                        var parmValues = new Collection<AccountParm>();
                        //Identify if the Selderix service call is success
                        if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A")
                        {
                            // Replaces the placeholder object only when an authorization code is
                            // present.
                            if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE != null)
                            {
                                aCancelPointsSearchResult.transactionInformation = new TransactionInformation();
                                aCancelPointsSearchResult.transactionInformation.transactionReferenceCode = aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE.ToString();


                            }
                            aCancelPointsSearchResult.cancelDetails = new CancelDetails();
                            aCancelPointsSearchResult.cancelDetails.cancelInformation = new CancelInformation();

                            // The custom values mirror redeem, taken from branch id, distributor
                            // id and level into cancelParms.
                            var parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE1";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPBRANCHID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE2";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPDISTID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE3";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPPRPLEVEL;
                            parmValues.Add(parmValue);

                            aCancelPointsSearchResult.cancelDetails.cancelInformation.cancelParms = parmValues;
                            //Populate the StatusMessage object with success values
                            aCancelPointsSearchResult.status = aStatusMessage;
                            aCancelPointsSearchResult.status.DetailedMessage.Add("ResponseCode: " + aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Rejections keep the empty transactionInformation set earlier
                            // alongside the mapped status.
                            aCancelPointsSearchResult.status = this.GetMarsStatusFromSelderixResponse(aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORCODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORDESC);
                        }
                    }
                    else
                    {
                        // Reported as UNKNOWN_ERROR without detail lines.
                        aCancelPointsSearchResult.status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return aCancelPointsSearchResult;
                    }
                }
                else
                {
                    aCancelPointsSearchResult.status = aStatusMessage;
                }
                return aCancelPointsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to access the service call and return the results got from Selderix
        /// </summary>
        /// <param name="aCancelPointsRequest"></param>
        /// <param name="serviceCallStatus"></param>
        /// <returns></returns>
        private ObvifenOutput InvokeSelderixForCancelPoints(ObvifenRequest aCancelPointsRequest, out ServiceStatus serviceCallStatus)
        {
            // Identical in flow to the other invoke methods; only the log messages name the cancel
            // operation.
            ObvifenOutput aObvifenResult = null;
            UTNTMARITZSoapClient aObvifenSoapClient = null;
            serviceCallStatus = new ServiceStatus();

            try
            {
                // Needs marsEvent to be set, which CancelPoints does on entry.
                InitializeProviderEvent(marsEvent, "Obvifen");
                aObvifenSoapClient = new UTNTMARITZSoapClient();

                // Write Request Xml
                EventServiceHelper.MakeLogEntry("Sending  Cancel Points Request to Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, this.MaskSensitiveInfo(SerializeObject(aCancelPointsRequest)), Severity.Information);
                // Recorded after request logging so the provider event measures the SOAP call.
                providerEvent.StartDateTime = DateTime.Now;
                aObvifenResult = aObvifenSoapClient.Obvifen(aCancelPointsRequest.zAuthPwd, aCancelPointsRequest.Obvifen);

                // Write Response Xml
                this.UpdateProviderEvent(Mode.Success);
                EventServiceHelper.MakeLogEntry("Received Cancel Points Response from Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, aObvifenResult, Severity.Information);
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUCCESS, null, false);
            }
            catch (TimeoutException timeOutException)
            {
                this.UpdateProviderEvent(Mode.Error);
                // A timeout gets its own status code, separate from other exceptions.
                serviceCallStatus = this.PopulateStatus(ErrorFields.TIMEOUT, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, timeOutException, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            catch (Exception exception)
            {
                this.UpdateProviderEvent(Mode.Error);
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, exception, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            finally
            {
                aObvifenSoapClient = null;
            }
            return aObvifenResult;
        }
        #endregion

        #region IPointbankReturn transaction BusinessLogic

        /// <summary>
        /// This method is to return Points for the participant by calling the Selderix service 
        /// </summary>
        /// <param name="returnPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        private ReturnPointsSearchResult ReturnPoints(ReturnPointsSearchOptions returnPointsRequest, ApplicationData applicationData, IEvent iEvent)
        {
            ReturnPointsSearchResult returnPointsSearchResult = null;
            try
            {
                // Stored on entry for the provider event and the wrapper's error log.
                marsEvent = iEvent;

                returnPointsSearchResult = this.InitializeReturnPointsResponse();
                // Returns SUCCESS without examining returnPointsRequest.
                var aStatusMessage = this.ValidateReturnPointsRequest();

                ObvifenRequest selderixRequest = null;
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {
                    // Builds an "STL" request with flag "C", like cancel, from returnDetails.
                    selderixRequest = this.BuildReturnPointsRequest(returnPointsRequest, applicationData);
                    returnPointsSearchResult = this.ProcessReturnPointsResponse(selderixRequest, returnPointsRequest, applicationData);
                }
                else
                {
                    // Populate Status
                    returnPointsSearchResult.status = aStatusMessage;
                    return returnPointsSearchResult;
                }
                return returnPointsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to allowcate the memory for a new response object
        /// </summary>
        /// <returns></returns>
        private ReturnPointsSearchResult InitializeReturnPointsResponse()
        {
            ReturnPointsSearchResult returnPointsSearchResult = null;

            try
            {
                // Carries a status only when validation fails.
                returnPointsSearchResult = new ReturnPointsSearchResult();
            }
            catch
            {
                throw;
            }
            return returnPointsSearchResult;
        }

        /// <summary>
        /// This method is to validate the incoming request
        /// </summary>
        /// <returns></returns>
        private ServiceStatus ValidateReturnPointsRequest()
        {
            ServiceStatus serviceStatus = null;

            try
            {
                // No validation is performed beyond creating the SUCCESS status.
                serviceStatus = PopulateStatus(ErrorFields.SUCCESS, null, true);
                return serviceStatus;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is to make the inputs required to  make a service call to Selderix
        /// </summary>
        /// <param name="returnPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private ObvifenRequest BuildReturnPointsRequest(ReturnPointsSearchOptions returnPointsRequest, ApplicationData applicationData)
        {
            // Credentials and body are attached after the null check, so every return request
            // carries them.
            ObvifenRequest selderixRequest = new ObvifenRequest();

            try
            {
                var aObvifen = new Obvifen();
                aObvifen.ObvifenInput = new ObvifenInput();
                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER = new ObvifenInputLKMARITZINPUTPARAMETER();
                #region build participantIdentity
                if (returnPointsRequest != null)
                {
                    if (returnPointsRequest.participantIdentity != null)
                    {
                        if (returnPointsRequest.participantIdentity.accountIdentifier != null)
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZACCOUNTNUM = returnPointsRequest.participantIdentity.accountIdentifier.PadLeft(8, '0');
                        }
                        if (returnPointsRequest.participantIdentity.accountParms != null)
                        {
                            if (returnPointsRequest.participantIdentity.accountParms.Any(ap => ap.parmName.Equals("ProxyId", StringComparison.CurrentCultureIgnoreCase)))
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD";
                            }
                            else
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                            }
                        }
                        else
                        {
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTID = "1FS_AFD_INT";
                        }
                    }
                    if (returnPointsRequest.returnDetails != null)
                    {
                        if (returnPointsRequest.returnDetails.returnOrderInformation != null)
                        {
                            // The original order id is converted with Convert.ToInt64, and
                            // non-numeric text throws into the wrapper.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERNUM = returnPointsRequest.returnDetails.returnOrderInformation.originalOrderId != null ? Convert.ToInt64(returnPointsRequest.returnDetails.returnOrderInformation.originalOrderId) : 0;
                        }
                        if (returnPointsRequest.returnDetails.returnInformation != null)
                        {
                            // Same scaling as cancel, so a point amount of 12.5 is sent as
                            // "00000000001250".
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZORDERAMOUNT = returnPointsRequest.returnDetails.returnInformation.pointAmount != null ? SelderixPointFormat(returnPointsRequest.returnDetails.returnInformation.pointAmount.ToString()).PadLeft(14, '0') : "00000000000000";
                            if (returnPointsRequest.returnDetails.returnInformation.invoiceId != null)
                            {
                                aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZCLIENTTRAN = returnPointsRequest.returnDetails.returnInformation.invoiceId.Length <= 10 ? returnPointsRequest.returnDetails.returnInformation.invoiceId.PadLeft(10, '0') : returnPointsRequest.returnDetails.returnInformation.invoiceId.Substring(returnPointsRequest.returnDetails.returnInformation.invoiceId.Length - 10);
                            }
                            // The original transaction reference becomes the authorization code
                            // through Convert.ToInt32, or 0 when absent.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZAUTHCODE = returnPointsRequest.returnDetails.returnInformation.originalTransactionReferenceCode != null ? Convert.ToInt32(returnPointsRequest.returnDetails.returnInformation.originalTransactionReferenceCode) : 0;
                        }
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZPROCESSREQUEST = "STL";
                        aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZTRANFLAG = "C";
                        // Unlike redeem and cancel, only null is checked here. An empty list
                        // produces an empty detail array and an item count of "000".
                        if (returnPointsRequest.returnDetails.items != null)
                        {
                            var lstItemDetails = new List<ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL>();
                            var lstLineitems = new List<string>();

                            foreach (var item in returnPointsRequest.returnDetails.items)
                            {
                                // Same one-detail-per-order-line selection as the redeem and
                                // cancel builders.
                                var lstOrderLines = from ita in returnPointsRequest.returnDetails.items
                                                    where ita.pricingInformation != null &&
                                                          ita.pricingInformation.billableComponents != null &&
                                                          ita.pricingInformation.billableComponents.Any(bc => bc != null && bc.componentName == "P_ITEMSELL") &&
                                                          ita.itemInformation.orderItemLineNumber == item.itemInformation.orderItemLineNumber
                                                    group ita by ita.itemInformation.orderItemLineNumber
                                                        into grouped
                                                        select new { lineItemCount = grouped.Count() };
                                int orderCount = lstOrderLines.Select(ol => ol.lineItemCount).FirstOrDefault();

                                if (orderCount == 0)
                                {
                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;
                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                else
                                {
                                    if (item.pricingInformation == null || item.pricingInformation.billableComponents == null)
                                        continue;

                                    if (!item.pricingInformation.billableComponents.Any(bc => bc != null && bc.componentName == "P_ITEMSELL"))
                                        continue;

                                    if (lstLineitems.Any(vl => vl == item.itemInformation.orderItemLineNumber))
                                        continue;

                                    lstLineitems.Add(item.itemInformation.orderItemLineNumber);
                                }
                                var itemDetail = new ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL();
                                decimal C_ITEMSELL = 0;
                                decimal B_FUND = 0;
                                decimal P_ITEMSELL = 0;
                                decimal P_TSH = 0;

                                if (item.pricingInformation != null && item.pricingInformation.billableComponents != null)
                                {
                                    foreach (var component in item.pricingInformation.billableComponents)
                                    {

                                        if (component.componentName == "C_ADVFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMADV = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        if (component.componentName == "C_ITEMSELL")
                                            C_ITEMSELL = decimal.TryParse(component.componentValue, out C_ITEMSELL) ? C_ITEMSELL : 0;

                                        if (component.componentName == "B_FUND")
                                            B_FUND = decimal.TryParse(component.componentValue, out B_FUND) ? B_FUND : 0;

                                        if (component.componentName == "C_RDMPTFEE" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMFFEE = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }

                                        if (component.componentName == "P_ITEMSELL")
                                            P_ITEMSELL = decimal.TryParse(component.componentValue, out P_ITEMSELL) ? P_ITEMSELL : 0;

                                        if (component.componentName == "P_TSH")
                                            P_TSH = decimal.TryParse(component.componentValue, out P_TSH) ? P_TSH : 0;

                                        if (component.componentName == "C_SHIPPING" && component.componentValue != null)
                                        {
                                            itemDetail.LKMRTZITEMSHIP = SelderixPointFormat(component.componentValue).PadLeft(7, '0');
                                        }
                                    }
                                }

                                // Cost and points are built from the parsed components exactly as
                                // in redeem and cancel.
                                itemDetail.LKMRTZITEMCOST = SelderixPointFormat((C_ITEMSELL + B_FUND).ToString()).PadLeft(7, '0');
                                itemDetail.LKMRTZITEMPOINTS = SelderixPointFormat((P_ITEMSELL + P_TSH).ToString()).PadLeft(9, '0');

                                if (item.catalogInformation != null)
                                {
                                    itemDetail.LKMRTZITEMNUM = item.catalogInformation.catalogItemNumber;
                                    itemDetail.LKMRTZITEMDESC = item.catalogInformation.catalogItemDescription;
                                    itemDetail.LKMRTZITEMSOURCE = item.catalogInformation.sourceCode;
                                }

                                if (item.itemInformation != null && item.itemInformation.quantity != null)
                                {
                                    itemDetail.LKMRTZITEMQTY = item.itemInformation.quantity.PadLeft(5, '0');
                                }

                                lstItemDetails.Add(itemDetail);
                            }
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZITEMDETAIL = lstItemDetails.ToArray();
                            // The item count is padded to three digits from the number of kept
                            // details.
                            aObvifen.ObvifenInput.LKMARITZINPUTPARAMETER.LKMRTZNUMITEMS = lstItemDetails.Count.ToString().PadLeft(3, '0');
                        }
                    }
                }
                #endregion
                selderixRequest.zAuthPwd = this.GetAuthenticationDetails();
                selderixRequest.Obvifen = aObvifen;
            }
            catch
            {
                throw;
            }

            return selderixRequest;
        }

        /// <summary>
        /// This method is to process the response recieved from Selderix
        /// </summary>
        /// <param name="aReturnPointsRequest"></param>
        /// <param name="returnPointsRequest"></param>
        /// <param name="applicationData"></param>
        /// <returns></returns>
        private ReturnPointsSearchResult ProcessReturnPointsResponse(ObvifenRequest aReturnPointsRequest, ReturnPointsSearchOptions returnPointsRequest, ApplicationData applicationData)
        {
            ServiceStatus aStatusMessage;
            ObvifenOutput aObvifenResult = null;
            // Returned with only a status on failure paths; returnDetails is set only on success.
            ReturnPointsSearchResult aReturnPointsSearchResult = new ReturnPointsSearchResult();            

            try
            {
                aObvifenResult = this.InvokeSelderixForReturnPoints(aReturnPointsRequest, out aStatusMessage);                
                
                if (aStatusMessage.StatusCode == GetStatusCodeFromErrorMessage(ErrorFields.SUCCESS))
                {                    
                    if (aObvifenResult != null && aObvifenResult.LKRESPOUTPUTAREA != null)
                    {
                        // Filled only on a successful reply and attached as returnParms.
                        var parmValues = new Collection<AccountParm>();                        
                        //Identify if the Selderix service call is success
                        if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPCOMMSTATUS == "SUCCESS" && aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE == "A")
                        {
                            // The transaction reference is produced only when an authorization
                            // code arrives.
                            if (aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE != null)
                            {
                                aReturnPointsSearchResult.transactionInformation = new TransactionInformation();
                                aReturnPointsSearchResult.transactionInformation.transactionReferenceCode = aObvifenResult.LKRESPOUTPUTAREA.LKRESPAUTHCODE.ToString();
                            }
                            aReturnPointsSearchResult.returnDetails = new ReturnDetails();
                            aReturnPointsSearchResult.returnDetails.returnInformation = new ReturnInformation();
                            // Branch id, distributor id and level map to "CUSTOM VALUE1" to
                            // "CUSTOM VALUE3", as in redeem and cancel.
                            var parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE1";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPBRANCHID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE2";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPDISTID;
                            parmValues.Add(parmValue);

                            parmValue = new AccountParm();
                            parmValue.parmName = "CUSTOM VALUE3";
                            parmValue.parmGroupName = "PAYMENT CUSTOM VALUES";
                            parmValue.parmValue = aObvifenResult.LKRESPOUTPUTAREA.LKRESPPRPLEVEL;
                            parmValues.Add(parmValue);

                            aReturnPointsSearchResult.returnDetails.returnInformation.returnParms = parmValues;
                            //Populate the StatusMessage object with success values
                            aReturnPointsSearchResult.status = aStatusMessage;
                            aReturnPointsSearchResult.status.DetailedMessage.Add("ResponseCode: " + aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE);
                        }
                        else
                        {
                            // Rejections are mapped through the shared response-code table.
                            aReturnPointsSearchResult.status = this.GetMarsStatusFromSelderixResponse(aObvifenResult.LKRESPOUTPUTAREA.LKRESPRESPONSECODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORCODE, aObvifenResult.LKRESPOUTPUTAREA.LKRESPERRORDESC);
                        }
                    }
                    else
                    {
                        // No reply to map, so UNKNOWN_ERROR is set without detail lines.
                        aReturnPointsSearchResult.status = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        return aReturnPointsSearchResult;                        
                    }
                }
                else
                {
                    aReturnPointsSearchResult.status = aStatusMessage;
                }
                return aReturnPointsSearchResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// THis method is to access the service call and return the results got from Selderix
        /// </summary>
        /// <param name="aReturnPointsRequest"></param>
        /// <param name="serviceCallStatus"></param>
        /// <returns></returns>
        private ObvifenOutput InvokeSelderixForReturnPoints(ObvifenRequest aReturnPointsRequest, out ServiceStatus serviceCallStatus)
        {
            // Follows the same pattern as InvokeSelderixForAccountInfo, with return-specific log
            // messages.
            ObvifenOutput aObvifenResult = null;
            UTNTMARITZSoapClient aObvifenSoapClient = null;
            serviceCallStatus = new ServiceStatus();

            try
            {
                // Starts the provider event under the service code "Selderix.Obvifen".
                InitializeProviderEvent(marsEvent, "Obvifen");
                aObvifenSoapClient = new UTNTMARITZSoapClient();

                // Write Request Xml
                EventServiceHelper.MakeLogEntry("Sending  Return Points Request to Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, this.MaskSensitiveInfo(SerializeObject(aReturnPointsRequest)), Severity.Information);
                // The start time is reset here so the provider event excludes serialization and
                // masking.
                providerEvent.StartDateTime = DateTime.Now;
                aObvifenResult = aObvifenSoapClient.Obvifen(aReturnPointsRequest.zAuthPwd, aReturnPointsRequest.Obvifen);

                // Write Response Xml
                this.UpdateProviderEvent(Mode.Success);
                EventServiceHelper.MakeLogEntry("Received Return Points Response from Selderix", providerEvent, AppDomain.CurrentDomain.FriendlyName, aObvifenResult, Severity.Information);
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUCCESS, null, false);
            }
            catch (TimeoutException timeOutException)
            {
                this.UpdateProviderEvent(Mode.Error);
                // Timeouts become TIMEOUT with an empty parameter dictionary, leaving the detail
                // text as stored in ErrorFields.
                serviceCallStatus = this.PopulateStatus(ErrorFields.TIMEOUT, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, timeOutException, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            catch (Exception exception)
            {
                this.UpdateProviderEvent(Mode.Error);
                // Every other exception maps to SUBSYTEM_EXCEPTION and is logged against the
                // provider event.
                serviceCallStatus = this.PopulateStatus(ErrorFields.SUBSYTEM_EXCEPTION, new Dictionary<string, string>(), true);
                EventServiceHelper.MakeLogEntry("ProcessingError", providerEvent, exception, AppDomain.CurrentDomain.FriendlyName, Severity.Error);
            }
            finally
            {
                aObvifenSoapClient = null;
            }
            return aObvifenResult;
        }
        #endregion
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Finalizes an instance of the SelderixPointBankService class.
        /// </summary>
        ~SelderixPointBankService()
        {
            // Runs only if Dispose was not called, since Dispose suppresses finalization.
            this.Dispose( false );
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // The instance holds no handles, so disposing only sets the flag.
            this.Dispose( true );
            // Skips the finalizer once Dispose has run.
            System.GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposeManagedResources">if set to <c>true</c> [dispose managed resources].</param>
        protected virtual void Dispose( bool disposeManagedResources )
        {
            // Setting the flag is the only effect; repeated calls do nothing further.
            if ( !disposed )
            {
                disposed = true;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// This method is used to get the error code 
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private long GetStatusCodeFromErrorMessage( string errorMessage )
        {
            // Parses the part before the first "|" as a long. For "200|x|y" it returns 200. It
            // returns 0 for null, blank or non-numeric input, because TryParse writes 0 on
            // failure.
            long statusCode = 0;

            try
            {
                if ( !string.IsNullOrWhiteSpace( errorMessage ) )
                {
                    string[] status = errorMessage.Split( new char[] { '|' } );
                    if ( status.Length > 0 )
                    {
                        long.TryParse( status[0], out statusCode );
                    }
                }
            }
            catch
            {
                throw;
            }

            return statusCode;
        }

        /// <summary>
        /// This method is to populate the error messages into ServiceStatus object
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <param name="parameters"></param>
        /// <param name="populateDetailedMessage"></param>
        /// <returns></returns>
        private ServiceStatus PopulateStatus( string errorMessage, Dictionary<string, string> parameters, bool populateDetailedMessage )
        {
            // Splits an ErrorFields string of the form code, detail and message separated by "|".
            // The message part at index 2 is always read, so the string needs at least three
            // parts.
            int statusCode = 0;
            string detailedMessage;
            ServiceStatus serviceStatus = null;
            try
            {
                serviceStatus = new ServiceStatus();
                serviceStatus.DetailedMessage = new Collection<string>();
                // A null errorMessage throws here, and the exception propagates to the wrapper.
                string[] status = errorMessage.Split( new char[] { '|' } );

                if ( status.Length > 0 )
                {
                    // The code is parsed as int and falls back to 0 when the prefix does not
                    // parse.
                    serviceStatus.StatusCode = int.TryParse( status[0], out statusCode ) ? statusCode : 0;

                    if ( populateDetailedMessage )
                    {
                        // The detail part is added only when requested. Calls with false leave
                        // DetailedMessage empty for callers to append to.
                        detailedMessage = status[1];
                        if ( parameters != null )
                        {
                            foreach ( var eachParm in parameters )
                            {
                                // Each key found in the detail text is replaced by its value, and
                                // braces are then removed. A detail such as
                                // "{ExternalServiceCallName} failed" becomes "Selderix failed".
                                detailedMessage = detailedMessage.Replace( eachParm.Key, eachParm.Value );
                                detailedMessage = detailedMessage.Replace( "{", "" );
                                detailedMessage = detailedMessage.Replace( "}", "" );
                            }
                        }
                        serviceStatus.DetailedMessage.Add( detailedMessage );
                    }
                    // StatusMessage is taken from the third part whether or not a detail was
                    // added.
                    serviceStatus.StatusMessage = status[2];
                }
            }
            catch
            {
                throw;
            }

            return serviceStatus;
        }

        /// <summary>
        /// This method is to populate the message recieved from Selderix into the ServiceStatus message
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <param name="parameters"></param>
        /// <param name="populateDetailedMessage"></param>
        /// <param name="displayMessage"></param>
        /// <returns></returns>
        private ServiceStatus PopulateStatus( string errorMessage, Dictionary<string, string> parameters, bool populateDetailedMessage, string displayMessage )
        {
            ServiceStatus serviceStatus = null;
            try
            {
                // Builds the status with the three-argument overload, then sets DisplayMessage on
                // the result.
                serviceStatus = this.PopulateStatus( errorMessage, parameters, populateDetailedMessage );
                serviceStatus.DisplayMessage = displayMessage;
            }
            catch
            {
                throw;
            }

            return serviceStatus;
        }

        /// <summary>
        /// This method is used to map the response code to the exception msg
        /// </summary>
        /// <param name="responseCode"></param>
        /// <param name="errorCode"></param>
        /// <param name="errorDescription"></param>
        /// <returns></returns>
        private ServiceStatus GetMarsStatusFromSelderixResponse(string responseCode, string errorCode, string errorDescription)
        {
            // The status category is chosen by the response code alone; the error code and
            // description only go into the detail lines.
            ServiceStatus aStatusMessage = null;

            try
            {
                // A null response code falls through to the default case, as do unlisted codes and
                // "A".
                switch (responseCode)
                {
                    //Participant Errors
                    case "1":
                    case "B":
                    case "C":
                    case "I":
                    case "O":
                    case "P":
                    case "Q":
                    case "4":
                    case "S":
                    case "N":
                    case "Z":
                        // Participant errors get three detail lines: the response code, the error
                        // code, and the description from the reply or, when that is empty, from
                        // the resource table.
                        aStatusMessage = PopulateStatus(ErrorFields.PARTICIPANT_ERROR, null, false);
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);
                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;
                    // Payment Errors
                    case "2":
                    case "3":
                    case "M":
                    case "M1":
                    case "M2":
                    case "M3":
                    case "M4":
                    case "M5":
                    case "M6":
                    case "Y":
                        // Payment errors include the multi-character codes "M1" to "M6" as well as
                        // "M".
                        aStatusMessage = PopulateStatus(ErrorFields.PAYMENT_ERROR, null, false);
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);
                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;
                    case "J":
                    case "K":
                    case "L":
                        // "J", "K" and "L" get their own PAYMENT_POINTS_ERROR category instead of
                        // the general payment one.
                        aStatusMessage = PopulateStatus(ErrorFields.PAYMENT_POINTS_ERROR, null, false);
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);
                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;
                    // Order Errors
                    case "5":
                    case "E":
                    case "F":
                    case "G":
                    case "H":
                    case "R":
                    case "T":
                    case "U":
                    case "V":
                    case "W":
                    case "X":
                        // Order errors take their code from INVALID_ORDER_NUMBER, but
                        // StatusMessage is then replaced with "ORDER_ERROR".
                        aStatusMessage = PopulateStatus(ErrorFields.INVALID_ORDER_NUMBER, null, false);
                        aStatusMessage.StatusMessage = "ORDER_ERROR";
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);

                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;

                    // Invalid Request Errors
                    case "D":
                    case "Z1":
                    case "Z2":
                        // Invalid request errors take their status from INVALID_REQUEST and carry
                        // the same three detail lines.
                        aStatusMessage = PopulateStatus(ErrorFields.INVALID_REQUEST, null, false);
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);
                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;
                    default:
                        // Unlisted codes keep the same detail lines, so the raw response code is
                        // never lost.
                        aStatusMessage = PopulateStatus(ErrorFields.UNKNOWN_ERROR, null, false);
                        aStatusMessage.DetailedMessage.Add("ResponseCode: " + responseCode);
                        aStatusMessage.DetailedMessage.Add("ErrorCode: " + errorCode);
                        if (!string.IsNullOrEmpty(errorDescription))
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + errorDescription);
                        }
                        else
                        {
                            aStatusMessage.DetailedMessage.Add("ErrorDesc: " + this.GetSelderixErrorDescrFromSelderixResponse(responseCode));
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }

            return aStatusMessage;
        }

        /// <summary>
        /// This method is used to map the Selderix response code to correct exception msg
        /// </summary>
        /// <param name="responseCode"></param>
        /// <returns></returns>
        private string GetSelderixErrorDescrFromSelderixResponse(string responseCode)
        {
            try
            {
                // Looks the code up by name in the SelderixResponseCodes resources. A missing key
                // gives null, which then appears as an empty description after "ErrorDesc: ".
                return SelderixResponseCodes.ResourceManager.GetString(responseCode);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is used to get the authentication details for calling the Selderix service
        /// </summary>
        /// <returns></returns>
        private zAuthPwd GetAuthenticationDetails()
        {
            // Built fresh on each call, so configuration changes apply to the next request.
            var authenticationCredentials = new zAuthPwd();
            // ConfigurationManager.AppSettings returns null for a missing key, so a missing
            // setting throws here and surfaces through the wrapper as PROCESS_FAILURE.
            authenticationCredentials.UserId = ConfigurationManager.AppSettings["UserId"].ToString();
            // The setting holds Base64 text, which is decoded to bytes and passed to
            // AESEncryptionDecryption.DecryptStringFromBytes_Aes.
            authenticationCredentials.Password = AESEncryptionDecryption.DecryptStringFromBytes_Aes(Convert.FromBase64String(ConfigurationManager.AppSettings["Password"].ToString()));
            return authenticationCredentials;
        }

        /// <summary>
        /// This method is used to format to the Selderix Required point format
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string SelderixPointFormat(string number)
        {
            // Turns a decimal string into a whole count of hundredths. For instance "12.34"
            // becomes "1234", and anything unparsable becomes "0".
            decimal d;
            if (!decimal.TryParse(number, out d))
                d = 0;
            else
                d = decimal.Parse(number) * 100;
            // Math.Round on a decimal rounds half to even, so 1234.5 becomes 1234 and 1235.5
            // becomes 1236.
            decimal rounded = Math.Round(d);
            return rounded.ToString();
        }
        /// <summary>
        /// This method is used to mask sensitive data, from being logged.
        /// </summary>
        /// <param name="message">Actual message string that needs to be masked.</param>
        /// <returns>Masked Message, ready to log</returns>
        private string MaskSensitiveInfo( string message )
        {
            // Blanks configured XML elements in a serialized request before it is logged.
            string sensitiveInfo = string.Empty;
            string[] arfilter = null;
            string[] arvalues = null;
            string namespaceUri = string.Empty;
            string nodepath = string.Empty;
            string depth = string.Empty;
            string action = string.Empty;
            string returnMessage = string.Empty;
            try
            {
                if ( !string.IsNullOrWhiteSpace( message ) )
                {
                    // Text that does not parse as XML is returned unmasked.
                    XElement xDoc;
                    try
                    {
                        // Create the XDocument.
                        xDoc = XElement.Parse( message );
                    }
                    catch
                    {
                        return message;
                    }
                    //Read a XML file
                    XmlReader xReader = XmlReader.Create( new StringReader( message ) );
                    // The "SensitiveInfo" setting is read on every call.
                    if ( ConfigurationManager.AppSettings["SensitiveInfo"] != null )
                    {
                        sensitiveInfo = ConfigurationManager.AppSettings["SensitiveInfo"];
                    }
                    //Check for nodes to be masked
                    if ( !string.IsNullOrWhiteSpace( sensitiveInfo ) && xReader != null )
                    {
                        XmlNameTable nt = xReader.NameTable;
                        XmlNamespaceManager xnm = new XmlNamespaceManager( nt );
                        // Entries are separated by ";". Each entry holds a namespace URI, an
                        // element path, a depth and an action, separated by "|".
                        arfilter = sensitiveInfo.Split( new char[] { ';' } );
                        //Loop through list of nodes to be masked
                        if ( arfilter != null && arfilter.Length > 0 )
                        {
                            foreach ( string sfilter in arfilter )
                            {
                                arvalues = sfilter.Split( new char[] { '|' } );

                                // Entries with fewer than four parts are skipped.
                                if ( arvalues != null && arvalues.Length > 3 )
                                {
                                    //Get Values
                                    namespaceUri = arvalues[0];
                                    nodepath = arvalues[1];
                                    depth = arvalues[2];
                                    action = arvalues[3];
                                    // Entries whose depth is not an integer are skipped without
                                    // touching the document.
                                    if ( int.TryParse( depth, out int n ) )
                                    {
                                        //Set Namespace
                                        xnm.AddNamespace( "a", namespaceUri );
                                        //Set the format as required by GetElements
                                        nodepath = nodepath.Replace( "/", "/a:" );
                                        //Get Node to be masked
                                        var matches = xDoc.XPathSelectElements(  "//a:" + nodepath, xnm );
                                        // The path is made relative to the prefix "a". A path
                                        // "zAuthPwd/Password" becomes "//a:zAuthPwd/a:Password",
                                        // and with depth 3 only matches whose element plus
                                        // ancestors number three are masked, the root counting as
                                        // 1.
                                        if ( matches != null )
                                        {
                                            //Check if the node is to be masked
                                            foreach ( var match in matches.Where( ( xe ) => xe.AncestorsAndSelf().Count().Equals( n ) ) )
                                            {
                                                // "CLEAR" is the only action acted on; other values
                                                // leave the element untouched.
                                                if ( match != null && action == "CLEAR" )
                                                {
                                                    this.Clear( match );
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //Set the Return Value
                        returnMessage = xDoc.ToString();
                    }
                }
            }
            catch
            {
            }
            // Any exception during masking is swallowed, and the value reached so far is returned.
            return returnMessage;
        }
        /// <summary>
        /// This method is used to mask the sensitive data from the request XML before being logged.
        /// </summary>
        /// <param name="node">This attribute let us know which node is going to be masked.</param>
        private void Clear( XElement node )
        {
            // Setting Value replaces all content, child elements included, with empty text.
            if ( node != null )
                node.Value = string.Empty;
        }

        #region Serialize and Deserialize

        /// <summary>
        /// This method is used to covert the object to the XML as a string
        /// </summary>
        /// <param name="objToSerialize"></param>
        /// <returns></returns>
        private static string SerializeObject( object objToSerialize )
        {
            // Produces the XML text that MaskSensitiveInfo parses, using the runtime type of the
            // object.
            XmlSerializer serializer = null;
            StringWriter stringWriter = null;
            XmlSerializerNamespaces xns = null;
            string value = string.Empty;

            try
            {
                // A null object gives an empty string.
                if ( objToSerialize != null )
                {
                    serializer = new XmlSerializer( objToSerialize.GetType() );
                    xns = new XmlSerializerNamespaces();

                    // Mapping the empty prefix to the empty namespace keeps XmlSerializer from
                    // adding its default xsi and xsd declarations to the root element.
                    xns.Add( "", "" );

                    stringWriter = new StringWriter();
                    // The StringWriter is not disposed; it holds only in-memory text.
                    serializer.Serialize( stringWriter, objToSerialize, xns );
                    value = stringWriter.ToString();

                    // StringWriter reports UTF-16, so the output starts with the declaration
                    // <?xml version="1.0" encoding="utf-16"?> and a line break, "\r\n" or "\n"
                    // by platform. Cutting at the next '<' drops exactly that.
                    value = value.Substring( value.IndexOf( '<', 1 ) );
                }
            }
            catch
            {
                throw;
            }

            return value;
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// This event sets the event Id 
        /// </summary>
        /// <returns></returns>
        private IEvent InitializeEvent(string serviceCode, string clientName, IEvent parentEvent)
        {
            // Creates a child event for one external call, linked to the caller's event.
            IEvent childEvent = null;

            try
            {
                // The concrete MMSEvent type is used because the parent link and
                // EventServiceHelper.CreateEvent both work with MMSEvent.
                childEvent = new global::Obvifen.MMS.Entities.Performance.MMSEvent();
                childEvent.ParentEvent = parentEvent as global::Obvifen.MMS.Entities.Performance.MMSEvent;
                childEvent.EventID = Guid.NewGuid();
                // The transaction id is inherited so the caller's event and the provider event
                // share one transaction. A null parent throws here.
                childEvent.TransactionID = parentEvent.TransactionID;
                // The service code, for example "Selderix.Obvifen", is resolved to a service id by
                // EventServiceHelper.
                childEvent.ServiceID = EventServiceHelper.GetServiceIdFromServiceCode(serviceCode);
                childEvent.ClientName = clientName;
                childEvent.StartDateTime = DateTime.Now;
                childEvent.Mode = Mode.Start;

            }
            catch
            {
                throw;
            }

            return childEvent;
        }

        /// <summary>
        /// This event sets the event Id for the providing the information
        /// </summary>
        /// <param name="parentEvent"></param>
        /// <param name="operationName"></param>
        private void InitializeProviderEvent(IEvent parentEvent, string operationName)
        {
            try
            {
                var serviceCode = "Selderix";
                // The service code is "Selderix.Obvifen", resolved to a service id by
                // EventServiceHelper. marsEvent must be set, or ClientName throws.
                providerEvent = this.InitializeEvent(serviceCode + "." + operationName, marsEvent.ClientName, parentEvent);

                // The event is recorded as soon as it starts; UpdateProviderEvent records it again
                // when the call ends.
                global::Obvifen.MMS.Entities.Performance.MMSEvent mmsEvent = providerEvent as global::Obvifen.MMS.Entities.Performance.MMSEvent;
                EventServiceHelper.CreateEvent(mmsEvent);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This event helps in updating the event Id with the return information
        /// </summary>        
        private void UpdateProviderEvent(Mode mode)
        {
            try
            {
                // Stamps the end time and mode, then records the event again, so each provider
                // call produces a start entry and an end entry.
                providerEvent.EndDateTime = DateTime.Now;
                providerEvent.Mode = mode;

                global::Obvifen.MMS.Entities.Performance.MMSEvent mmsEvent = providerEvent as global::Obvifen.MMS.Entities.Performance.MMSEvent;
                EventServiceHelper.CreateEvent(mmsEvent);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Not in Scope for this release
        /// <summary>
        /// This method is not implemented
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public ReversePointsSearchResult ReversePoints(ReversePointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            // Makes no external call and only reports NOT_IMPLEMENTED.
            ReversePointsSearchResult reversePointsSearchResult = null;

            try
            {
                marsEvent = iEvent;
                reversePointsSearchResult = new ReversePointsSearchResult();
                // The detail part of NOT_IMPLEMENTED is included because populateDetailedMessage
                // is true.
                reversePointsSearchResult.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);
                // The result object is logged against the caller's event, stored in marsEvent just
                // above.
                EventServiceHelper.MakeLogEntry("ReversePointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, reversePointsSearchResult, Severity.Information);
            }
            catch
            {
                throw;
            }

            return reversePointsSearchResult;
        }
        /// <summary>
        /// This method is not implemented
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public IssuePointsSearchResult IssuePoints(IssuePointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            // The issue request is not read; the result holds only a NOT_IMPLEMENTED status.
            IssuePointsSearchResult issuePointsSearchResult = null;

            try
            {
                marsEvent = iEvent;
                issuePointsSearchResult = new IssuePointsSearchResult();
                issuePointsSearchResult.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);
                EventServiceHelper.MakeLogEntry("IssuePointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, issuePointsSearchResult, Severity.Information);
            }
            catch
            {
                throw;
            }

            return issuePointsSearchResult;
        }
        /// <summary>
        /// This method is not implemented
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public TransactionSearchResult TransactionHistory(TransactionSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            // The search options are ignored, and the response carries only the NOT_IMPLEMENTED
            // status with its detail text.
            TransactionSearchResult aTransactionHistoryResponse = null;

            try
            {
                marsEvent = iEvent;
                aTransactionHistoryResponse = new TransactionSearchResult();
                aTransactionHistoryResponse.status = this.PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);
                EventServiceHelper.MakeLogEntry("TransactionHistoryResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, aTransactionHistoryResponse, Severity.Information);
            }
            catch
            {
                throw;
            }

            return aTransactionHistoryResponse;
        }

        /// <summary>
        /// This method is not implemented
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public HoldPointsSearchResult HoldPoints(HoldPointsSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            // Only the status is set; the hold request is not inspected.
            HoldPointsSearchResult holdPointsSearchResult = null;

            try
            {
                marsEvent = iEvent;
                holdPointsSearchResult = new HoldPointsSearchResult();
                holdPointsSearchResult.status = PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);
                EventServiceHelper.MakeLogEntry("HoldPointsResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, holdPointsSearchResult, Severity.Information);
            }
            catch
            {
                throw;
            }

            return holdPointsSearchResult;
        }

        /// <summary>
        /// This method is not implemented
        /// </summary>
        /// <param name="searchOptions"></param>
        /// <param name="appData"></param>
        /// <param name="iEvent"></param>
        /// <returns></returns>
        public ServiceStausSearchResult ServiceStatusCheck(ServiceStatusCheckSearchOptions searchOptions, ApplicationData appData, IEvent iEvent)
        {
            // Returns NOT_IMPLEMENTED without contacting the service, so this check says nothing
            // about the service's availability.
            ServiceStausSearchResult serviceStatusCheckResponse = null;

            try
            {
                marsEvent = iEvent;
                serviceStatusCheckResponse = new ServiceStausSearchResult();
                serviceStatusCheckResponse.status = this.PopulateStatus(ErrorFields.NOT_IMPLEMENTED, null, true);
                EventServiceHelper.MakeLogEntry("ServiceStatusCheckResponse", marsEvent, AppDomain.CurrentDomain.FriendlyName, serviceStatusCheckResponse, Severity.Information);
            }
            catch
            {
                throw;
            }

            return serviceStatusCheckResponse;
        }
        #endregion
        #endregion

    }
}
