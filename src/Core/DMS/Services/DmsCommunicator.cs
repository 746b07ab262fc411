/*
 * Builds requests for a DMS document entity service, sends each one through a CommunicationObject
 * bound to the DMS configuration key, and turns the replies into a DmsInfo, a URL, a version id or
 * a list of DmsDocumentInfo. Every public method runs the same sequence. It fills an
 * entDocumentRequest with entity Document, one operation and its payload item, and may add
 * namespace prefixes. It then sets the client user name and the expected response choice type and
 * element on the communication object, serializes, calls InterfaceResponseHelper.HandleResponse
 * with a callback that captures co.ResponseData, and finally checks and casts the reply item. A
 * local method string records the step reached, so the single catch in each method can wrap any
 * failure with the operation name and that step. Calls share no state; private helpers read the
 * generic metadata of list results, build an invocation client and run XmlSerializer round trips.
 */
using NORSATIX.Isor.Core.Common.Utils;
using NORSATIX.Isor.Integration.IntegrationServices.Communication;
using NORSATIX.Isor.Integration.IntegrationServices.Constants;
using NORSATIX.Isor.Integration.IntegrationServices.Enums;
using NORSATIX.Isor.Integration.IntegrationServices.Utils;
using NORSATIX.Isor.Integration.TIFCommunication;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Core.DMS.Services
	{
	/// <summary>
	/// DMS communicator
	/// </summary>
	public class DmsCommunicator
		{
		#region Public methods

		/// <summary>
		/// Exports file from IDK2 directory to DMS
		/// </summary>
		/// <param name="info">Required informations</param>
		/// <param name="clientUserAuthName">Client user authentication name</param>
		/// <returns>Ok - returned DmsInfo objet is not null.<br />
		/// Not Ok - throws Exception.</returns>
		public static DmsInfo EntDocument_CreateExternal(ManagerDocumentInfo info, string clientUserAuthName, ref string aXmlRequest, ExportRequest exportRequest)
			{
			// Holds the name of the step in progress for the catch at the end. For example, a
			// throw from co.Serialize surfaces as "EntDocument_CreateExternal failed on Serialize
			// request", with the original exception as inner.
			string method = "Create request";

			try
				{
				// Create request
				entDocumentRequest request = new entDocumentRequest();
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opCreateExternal_1_1;

				opCreateExternal_1_1 opCreateExternal_1_1 = new opCreateExternal_1_1();
				// Each field comes from info when it is non-null and from exportRequest otherwise.
				// documentUri below always reads exportRequest, so exportRequest must be non-null
				// even when info is supplied.
				opCreateExternal_1_1.documentClass = info != null ? info.DocumentClass : exportRequest.DocumentClass;
				opCreateExternal_1_1.externalId = info != null ? info.ExternalId : exportRequest.DmsBarcode;

				opCreateExternal_1_1.metadata = new opCreateExternal_1_1Metadata();
				// The name has its diacritics removed and is then passed to CutString with 52 and
				// an empty string before it goes into the metadata.
				opCreateExternal_1_1.metadata.documentName = (info != null ? info.DocumentName : exportRequest.DocumentName).RemoveDiacritics().CutString(52, string.Empty);

				// The content location is taken only from exportRequest.SftpUrl, whichever source
				// supplies the other fields.
				opCreateExternal_1_1.documentUri = exportRequest.SftpUrl;

				opCreateExternal_1_1MetadataParty party = new opCreateExternal_1_1MetadataParty();
				party.partyId = info != null ? info.PartyId : exportRequest.PartyId;

				opCreateExternal_1_1MetadataPartyPartyMDItems partyMDItems = new opCreateExternal_1_1MetadataPartyPartyMDItems();
				// The party carries either the company name alone or the surname and name pair.
				// The test reads the same source, info or exportRequest, as the values it guards.
				if (!string.IsNullOrEmpty(info != null ? info.CompanyName : exportRequest.CompanyName))
					{
					opCreateExternal_1_1MetadataPartyPartyMDItemsItem companyName = new opCreateExternal_1_1MetadataPartyPartyMDItemsItem();
					companyName.code = opCreateExternal_1_1MetadataPartyPartyMDItemsItemCode.companyName;
					companyName.value = info != null ? info.CompanyName : exportRequest.CompanyName;

					partyMDItems.Items = new opCreateExternal_1_1MetadataPartyPartyMDItemsItem[] { companyName };
					party.partyMDItems = partyMDItems;
					}
				else
					{
					// When there is no company name, both person items are sent even if their
					// values are null or empty.
					opCreateExternal_1_1MetadataPartyPartyMDItemsItem clientSurname = new opCreateExternal_1_1MetadataPartyPartyMDItemsItem();
					clientSurname.code = opCreateExternal_1_1MetadataPartyPartyMDItemsItemCode.clientSurname;
					clientSurname.value = info != null ? info.ClientSurname : exportRequest.ClientSurname;

					opCreateExternal_1_1MetadataPartyPartyMDItemsItem clientName = new opCreateExternal_1_1MetadataPartyPartyMDItemsItem();
					clientName.code = opCreateExternal_1_1MetadataPartyPartyMDItemsItemCode.clientName;
					clientName.value = info != null ? info.ClientName : exportRequest.ClientName;

					partyMDItems.Items = new opCreateExternal_1_1MetadataPartyPartyMDItemsItem[] { clientSurname, clientName };
					party.partyMDItems = partyMDItems;
					}

				// The single party is always sent with role Client.
				party.role = opCreateExternal_1_1MetadataPartyRole.Client;

				opCreateExternal_1_1.metadata.parties = new opCreateExternal_1_1MetadataParty[] { party };

				// agreementNumber is always sent. localId is added only from info, so a call made
				// with info null never sends a localId.
				opCreateExternal_1_1MetadataGenericItem agreementNumber = new opCreateExternal_1_1MetadataGenericItem();
				agreementNumber.code = opCreateExternal_1_1MetadataGenericItemCode.agreementNumber;
				agreementNumber.value = info != null ? info.AgreementNumber : exportRequest.AgreementNumber;

				opCreateExternal_1_1MetadataGeneric generic = new opCreateExternal_1_1MetadataGeneric();
				// For example, info with IDKZ set gives two generic items, agreementNumber then
				// localId; info with an empty IDKZ gives one.
				if (info != null && !string.IsNullOrEmpty(info.IDKZ))
					{
					opCreateExternal_1_1MetadataGenericItem localId = new opCreateExternal_1_1MetadataGenericItem();
					localId.code = opCreateExternal_1_1MetadataGenericItemCode.localId;
					localId.value = info.IDKZ;

					generic.Items = new object[] { agreementNumber, localId };
					}
				else
					{
					generic.Items = new object[] { agreementNumber };
					}
				opCreateExternal_1_1.metadata.generic = generic;

				// The payload becomes the choice item of entityService; the operation enum set
				// above has to name the same operation as this payload type.
				request.entityService.Item = opCreateExternal_1_1;

				method = "Get TIF CommunicationObject";
				// The DMS constant selects the configured service operation. No namespace prefixes
				// are passed here, unlike in the content and create methods below.
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_CreateExternal_1_1, request, "cs-CZ");
				co.ClientUserName = clientUserAuthName;
				// The reply's response.Item is a choice element. These settings name that element
				// and the type it is read as, and the cast further down assumes exactly
				// opCreateExternal_1_1_res.
				co.ResponseWithChoice = true;
				co.ResponseChoiceType = typeof(opCreateExternal_1_1_res);
				co.ResponseChoiceXmlElement = "opCreateExternal_1_1";

				method = "Serialize request";
				// resultCode is fixed at 0 and handed to HandleResponse. response stays null
				// unless the callback runs, and additionalInformation can receive text through the
				// ref argument.
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				// The serialized request text goes back to the caller through aXmlRequest. Because
				// it is assigned before HandleResponse, the caller keeps it even when a later step
				// throws.
				aXmlRequest = co.Serialize(false);

				method = "HandleResponse";
				// This lambda is the only place where response is assigned.
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null || ((opCreateExternal_1_1_res)response.response.Item).documentId == null)
					{
					// A message collected in additionalInformation is preferred over the generic
					// text. Either way the catch wraps it as "EntDocument_CreateExternal failed on
					// HandleResponse".
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("CreateExternal_1_1Response is null or empty");
					}

				method = "Return dmsinfo";
				opCreateExternal_1_1_res createExternal_1_1Response = (opCreateExternal_1_1_res)response.response.Item;

				// Only documentId and versionId from the reply are carried into the result; the
				// check above guarantees documentId is non-null, but versionId is not checked.
				DmsInfo result = new DmsInfo()
				{
					DocumentId = createExternal_1_1Response.documentId,
					VersionId = createExternal_1_1Response.versionId
				};
				return result;
				}
			catch (Exception ex)
				{
				throw new Exception("EntDocument_CreateExternal failed on " + method, ex);
				}
			}

		/// <summary>
		/// Je volána pro udělání URI ze současného dokumentu.
		/// </summary>
		/// <param name="documentId">Unikátní identifikátor dokumentu</param>
		/// <param name="version">Konkrétní verze dokumentu</param>
		/// <param name="clientUserAuthName">Clinet auth name</param>
		/// <returns>URI dokumentu</returns>
		public static string EntDocument_GetContentUrl(string documentId, string version, string clientUserAuthName, ref string aXmlRequest)
			{
			// Step name used by the catch, as in EntDocument_CreateExternal.
			string method = "Create request";

			try
				{
				// Create request
				entDocumentRequest request = new entDocumentRequest();
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opGetContentUrl_1_0;

				// The document is addressed by id and version; neither value is checked here
				// before it is sent.
				GetContentUrl_1_0Request getContentUrl10Request = new GetContentUrl_1_0Request();
				getContentUrl10Request.documentID = documentId;
				getContentUrl10Request.versionID = version;

				request.entityService.Item = getContentUrl10Request;

				/// Namespaces (IM-13645)
				XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
				// These prefix-to-namespace pairs are passed to the communication object
				// constructor below and shape the element prefixes in the serialized request.
				xmlns.Add("opgetcontenturl_1_0", "http://rb.cz/services/entityService/document/GetContentUrl_1_0");
				xmlns.Add("entdocument", "http://rb.cz/services/entityService/document/1.0");
				xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

				method = "Get TIF CommunicationObject";
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_GetContentUrl_1_0, request, "cs-CZ", xmlns);
				co.ClientUserName = clientUserAuthName;
				co.ResponseWithChoice = true;
				// The cast at the end relies on this choice type matching the reply's
				// opGetContentUrl_1_0 element.
				co.ResponseChoiceType = typeof(GetContentUrl_1_0Response);
				co.ResponseChoiceXmlElement = "opGetContentUrl_1_0";

				method = "Serialize request";
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				// The request text reaches the caller through aXmlRequest before the service reply
				// is handled.
				aXmlRequest = co.Serialize(false);

				method = "HandleResponse";
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null || ((GetContentUrl_1_0Response)response.response.Item).documentContentUrl == null)
					{
					// A reply whose documentContentUrl is null is treated the same as a missing
					// reply, so a non-null URL is the only successful outcome.
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("GetContentUrl_1_0Response is null or empty");
					}

				method = "Return documentContentUrl";
				// The URL is returned as the service sent it; it may be empty but not null.
				return ((GetContentUrl_1_0Response)response.response.Item).documentContentUrl;
				}
			catch (Exception ex)
				{
				// Wraps any failure with the step held in method. For example, a null reply
				// surfaces as "EntDocument_GetContentUrl failed on HandleResponse".
				throw new Exception("EntDocument_GetContentUrl failed on " + method, ex);
				}
			}
		/// <summary>
		/// Sends a SetContent 1.0 request that attaches the content at uri, in the given format, to
		/// documentId, and returns the version id from the reply; the serialized request goes out
		/// through aXmlRequest.
		/// </summary>
		public static string EntDocument_SetContent10(string documentId, string uri, string format, VersionFlag versionFlag, string clientUserAuthName, ref string aXmlRequest)
			{
			string method = "Create request";

			try
				{
				// Create request
				entDocumentRequest request = new entDocumentRequest();
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opSetContent_1_0;

				SetContent_1_0Request setContent10Request = new SetContent_1_0Request();
				setContent10Request.content = new SetContent_1_0RequestContent();
				setContent10Request.content.format = format;
				setContent10Request.content.uri = uri;

				setContent10Request.documentID = documentId;

				// versionFlag and both Specified switches are set to true on every call, whatever
				// VersionFlag is passed. Under the XmlSerializer Specified convention, these
				// switches make the optional elements appear in the XML.
				setContent10Request.versionFlag = true;
				setContent10Request.versionFlagSpecified = true;

				setContent10Request.versionSpecified = true;

				// Minor maps to E_Version.Minor and any other value maps to Major; for example
				// VersionFlag.None sends Major.
				setContent10Request.version = versionFlag == VersionFlag.Minor ? E_Version.Minor : E_Version.Major;

				/// Namespaces (IM-13681)
				XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
				xmlns.Add("opsetcontent_1_0", "http://rb.cz/services/entityService/document/SetContent_1_0");
				xmlns.Add("entdocument", "http://rb.cz/services/entityService/document/1.0");
				xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

				// The payload is attached after the namespaces are prepared; both must be in place
				// before the communication object is built.
				request.entityService.Item = setContent10Request;
				method = "Get TIF CommunicationObject";
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_SetContent_1_0, request, "cs-CZ", xmlns);
				co.ClientUserName = clientUserAuthName;
				co.ResponseWithChoice = true;
				co.ResponseChoiceType = typeof(SetContent_1_0Response);
				co.ResponseChoiceXmlElement = "opSetContent_1_0";

				method = "Serialize request";
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				// The serialized text is handed back through aXmlRequest before HandleResponse
				// runs.
				aXmlRequest = co.Serialize(false);

				method = "HandleResponse";
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null)
					{
					// Only a missing item fails here. The versionID read below is returned as it
					// arrives and can be null.
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("SetContent_1_0Response is null or empty");
					}

				method = "Return";
				return ((SetContent_1_0Response)response.response.Item).versionID;
				}
			catch (Exception ex)
				{
				// Wraps failures with the step name held in method, for example "failed on
				// Serialize request".
				throw new Exception("EntDocument_SetContent failed on " + method, ex);
				}
			}
		/// <summary>
		/// Sets content through operation 1.1. Content, version and the new document state are each
		/// sent only when given, and the method returns the version id from the reply.
		/// </summary>
		public static string EntDocument_SetContent11(string documentId, string uri, string format, string documentState, VersionFlag versionFlag, string clientUserAuthName)
			{
			string method = "Create request";

			try
				{
				// Create request
				entDocumentRequest request = new entDocumentRequest();
				// channelCode EBX is set on this request, as it is for EntDocument_Create and
				// EntDocument_GetList.
				request.channelCode = "EBX";
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opSetContent_1_1;

				opSetContent_1_1 setContent11Request = new opSetContent_1_1();
				setContent11Request.documentId = documentId;

				// With an empty uri no content element is built and format is ignored, so the call
				// can change only the version or the state.
				if (!string.IsNullOrEmpty(uri))
					{
					setContent11Request.content = new opSetContent_1_1Content();
					setContent11Request.content.format = format;
					setContent11Request.content.uri = uri;
					}

				// With VersionFlag.None none of the version fields are set here. Minor sends
				// opSetContent_1_1Version.Minor and Major sends Major.
				if (versionFlag != VersionFlag.None)
					{
					setContent11Request.versionFlag = true;
					setContent11Request.versionFlagSpecified = true;
					setContent11Request.versionSpecified = true;

					setContent11Request.version = versionFlag == VersionFlag.Minor ? opSetContent_1_1Version.Minor : opSetContent_1_1Version.Major;
					}

				// A non-empty documentState travels as a single newDocumentState item in the
				// generic metadata; when it is empty, no metadata element is built.
				if (!string.IsNullOrEmpty(documentState))
					{
					setContent11Request.metadata = new opSetContent_1_1Metadata();
					setContent11Request.metadata.generic = new opSetContent_1_1MetadataGeneric();
					opSetContent_1_1MetadataGenericItem newDocumentState = new opSetContent_1_1MetadataGenericItem();
					newDocumentState.code = opSetContent_1_1MetadataGenericItemCode.newDocumentState;
					newDocumentState.value = documentState;
					setContent11Request.metadata.generic.Items = new opSetContent_1_1MetadataGenericItem[] { newDocumentState };
					}

				/// Namespaces (IM-13681)
				XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
				xmlns.Add("opsetcontent_1_1", "http://rb.cz/services/entityService/document/SetContent_1_1");
				xmlns.Add("entdocument", "http://rb.cz/services/entityService/document/1.0");
				xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

				request.entityService.Item = setContent11Request;
				method = "Get TIF CommunicationObject";
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_SetContent_1_1, request, "cs-CZ", xmlns);
				co.ClientUserName = clientUserAuthName;
				co.ResponseWithChoice = true;
				co.ResponseChoiceType = typeof(opSetContent_1_1_res);
				co.ResponseChoiceXmlElement = "opSetContent_1_1";

				method = "Serialize request";
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				// The serialized text is not returned, since this method has no aXmlRequest
				// parameter.
				co.Serialize(false);

				method = "HandleResponse";
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null)
					{
					// As in the other methods, the service text takes precedence over the fixed
					// message.
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("SetContent_1_1Response is null or empty");
					}

				method = "Return";
				// versionId is returned without a null check.
				return ((opSetContent_1_1_res)response.response.Item).versionId;
				}
			catch (Exception ex)
				{
				// This message prefix is the same as in EntDocument_SetContent10, so only the
				// inner exception and the stack distinguish the two methods.
				throw new Exception("EntDocument_SetContent failed on " + method, ex);
				}
			}
		/// <summary>
		/// Creates a stored document that carries bank custody data, taking every value from
		/// exportRequest, including the client user name. A null exportRequest fails at the first
		/// field read.
		/// </summary>
		public static DmsInfo EntDocument_Create(ExportRequest exportRequest)
			{
			string method = "Create request";

			try
				{
				/// Create request
				entDocumentRequest request = new entDocumentRequest();
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opCreate_1_1;
				request.channelCode = "EBX";

				opCreate_1_1 opCreate_1_1 = new opCreate_1_1();
				opCreate_1_1.documentClass = exportRequest.DocumentClass;
				opCreate_1_1.externalId = exportRequest.DmsBarcode;

				opCreate_1_1.metadata = new opCreate_1_1Metadata();
				// The name is prepared the same way as in EntDocument_CreateExternal: diacritics
				// removed, then CutString with 52.
				opCreate_1_1.metadata.documentName = exportRequest.DocumentName.RemoveDiacritics().CutString(52, string.Empty);

				// processing is set to store for every document created here.
				opCreate_1_1.processing = opCreate_1_1Processing.store;

				opCreate_1_1MetadataParty party = new opCreate_1_1MetadataParty();
				party.partyId = exportRequest.PartyId;

				opCreate_1_1MetadataPartyPartyMDItems partyMDItems = new opCreate_1_1MetadataPartyPartyMDItems();
				// A list is used because the item count varies from one to three. The party gets a
				// company name, or else the surname and name pair, plus an optional remark; for
				// example, no company name with a remark gives surname, name, remark.
				List<opCreate_1_1MetadataPartyPartyMDItemsItem> partyMDItemItems = new List<opCreate_1_1MetadataPartyPartyMDItemsItem>();
				if (!string.IsNullOrEmpty(exportRequest.CompanyName))
					{
					opCreate_1_1MetadataPartyPartyMDItemsItem companyName = new opCreate_1_1MetadataPartyPartyMDItemsItem();
					companyName.code = opCreate_1_1MetadataPartyPartyMDItemsItemCode.companyName;
					companyName.value = exportRequest.CompanyName;
					partyMDItemItems.Add(companyName);
					}
				else
					{
					opCreate_1_1MetadataPartyPartyMDItemsItem clientSurname = new opCreate_1_1MetadataPartyPartyMDItemsItem();
					clientSurname.code = opCreate_1_1MetadataPartyPartyMDItemsItemCode.clientSurname;
					clientSurname.value = exportRequest.ClientSurname;
					partyMDItemItems.Add(clientSurname);

					opCreate_1_1MetadataPartyPartyMDItemsItem clientName = new opCreate_1_1MetadataPartyPartyMDItemsItem();
					clientName.code = opCreate_1_1MetadataPartyPartyMDItemsItemCode.clientName;
					clientName.value = exportRequest.ClientName;
					partyMDItemItems.Add(clientName);
					}

				// The client remark is added only when it is non-empty, after the name items.
				if (!string.IsNullOrEmpty(exportRequest.ClientRemark))
					{
					opCreate_1_1MetadataPartyPartyMDItemsItem clientRemark = new opCreate_1_1MetadataPartyPartyMDItemsItem();
					clientRemark.code = opCreate_1_1MetadataPartyPartyMDItemsItemCode.clientRemark;
					clientRemark.value = exportRequest.ClientRemark;
					partyMDItemItems.Add(clientRemark);
					}

				partyMDItems.Items = partyMDItemItems.ToArray();

				party.partyMDItems = partyMDItems;
				party.role = opCreate_1_1MetadataPartyRole.Client;

				opCreate_1_1.metadata.parties = new opCreate_1_1MetadataParty[] { party };

				// localId is always sent, even when LocalId is null or empty.
				opCreate_1_1MetadataGenericItem localId = new opCreate_1_1MetadataGenericItem();
				localId.code = opCreate_1_1MetadataGenericItemCode.localId;
				localId.value = exportRequest.LocalId;

				opCreate_1_1.metadata.generic = new opCreate_1_1MetadataGeneric();
				opCreate_1_1.metadata.generic.Items = new opCreate_1_1MetadataGenericItem[] { localId };

				// The bank custody block repeats data already in the metadata: the barcode as
				// externalDocumentId, the party id as provider, and the name fallback used for the
				// party items.
				bankCustody bankCustody = new bankCustody();
				bankCustody.technicalMetadata = new bankCustodyTechnicalMetadata();
				bankCustody.technicalMetadata.externalDocumentId = exportRequest.DmsBarcode;
				bankCustody.technicalMetadata.timestamp = new bankCustodyTechnicalMetadataTimestamp();
				// reportDate and reportTime are filled by two separate reads of the local clock.
				bankCustody.technicalMetadata.timestamp.reportDate = DateTime.Now;
				bankCustody.technicalMetadata.timestamp.reportTime = DateTime.Now;

				bankCustody.provider = new bankCustodyProvider();
				bankCustody.provider.partyId = exportRequest.PartyId;
				bankCustody.provider.commercialParty = new bankCustodyProviderCommercialParty();
				// Without a company name, the provider name is built as surname, a space, then
				// name. For example, surname X and name Y give "X Y"; with both null it becomes a
				// single space.
				if (!string.IsNullOrEmpty(exportRequest.CompanyName))
					{
					bankCustody.provider.commercialParty.companyName = exportRequest.CompanyName;
					}
				else
					{
					bankCustody.provider.commercialParty.companyName = exportRequest.ClientSurname + " " + exportRequest.ClientName;
					}
				bankCustody.provider.commercialParty.registrationNumber = exportRequest.ClientRegistrationNumber;

				bankCustody.collateralCard = new bankCustodyCollateralCard();
				// The collateral card id reuses LocalId, the same value sent as the localId
				// generic item.
				bankCustody.collateralCard.collateraCardId = exportRequest.LocalId;
				bankCustody.collateralCard.collateralGroup = exportRequest.CollateralGroup;
				bankCustody.collateralCard.collateralType = exportRequest.CollateralType;

				bankCustodyEmployee bankCustodyEmployee = new bankCustodyEmployee();
				bankCustodyEmployee.firstName = exportRequest.EmployeeFirstName;
				bankCustodyEmployee.lastName = exportRequest.EmployeeLastName;
				// Exactly one employee is sent, built from the employee name fields of
				// exportRequest.
				bankCustody.employees = new bankCustodyEmployee[] { bankCustodyEmployee };

				// bankCustody travels inside documentData of the create payload and is serialized
				// under the bc prefix registered below.
				opCreate_1_1.documentData = new documentData();
				opCreate_1_1.documentData.bankCustody = bankCustody;

				request.entityService.Item = opCreate_1_1;

				/// Namespaces (IM-13032)
				XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
				xmlns.Add("opcreate_1_1", "http://rb.cz/services/entityService/document/Create_1_1");
				xmlns.Add("entdocument", "http://rb.cz/services/entityService/document/1.0");
				xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				// The bc prefix covers the bank custody elements, which appear only in this
				// request.
				xmlns.Add("bc", "http://rb.cz/dms/dds/trf/bankCustody/1.0");

				method = "Get TIF CommunicationObject";
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_Create_1_1, request, "cs-CZ", xmlns);
				// The user name comes from exportRequest, since this method has no separate
				// parameter for it.
				co.ClientUserName = exportRequest.ClientUserAuthName;
				co.ResponseWithChoice = true;
				co.ResponseChoiceType = typeof(opCreate_1_1_res);
				co.ResponseChoiceXmlElement = "opCreate_1_1";

				method = "Serialize request";
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				// The serialized text is discarded here; this method returns no request text.
				co.Serialize(false);

				method = "HandleResponse";
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null || ((opCreate_1_1_res)response.response.Item).documentId == null)
					{
					// A reply without documentId fails, with the service text preferred when there
					// is one.
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("Create_1_1Response is null or empty");
					}

				method = "Return dmsinfo";
				opCreate_1_1_res create11Response = (opCreate_1_1_res)response.response.Item;

				DmsInfo result = new DmsInfo()
				{
					DocumentId = create11Response.documentId,
					VersionId = create11Response.versionId
					};
				// The result carries only the two identifiers from the reply.
				return result;
				}
			catch (Exception ex)
				{
				throw new Exception("EntDocument_Create failed on " + method, ex);
				}
			}
		/// <summary>
		/// Searches documents by id, or failing that by client party id, and maps each returned
		/// document into a DmsDocumentInfo with selected generic metadata.
		/// </summary>
		public static List<DmsDocumentInfo> EntDocument_GetList(string documentId, bool allVersions, string partyId, string clientUserAuthName)
			{
			string method = "Create request";

			try
				{
				/// Create request
				entDocumentRequest request = new entDocumentRequest();
				request.entityService = new entDocumentRequestEntityService();
				request.entityService.entity = entDocumentRequestEntityServiceEntity.Document;
				request.entityService.operation = entDocumentRequestEntityServiceOperation.opGetList_1_2;
				request.channelCode = "EBX";

				opGetList_1_2 getList12 = new opGetList_1_2();

				opGetList_1_2SearchingCriteria searchingCriteria = new opGetList_1_2SearchingCriteria();
				// documentId takes precedence. When it is set, partyId is ignored and the version
				// choice carries allVersions; the version choice is not set on a search by party.
				if (!string.IsNullOrEmpty(documentId))
					{
					searchingCriteria.documentIds = new string[] { documentId };
					opGetList_1_2SearchingCriteriaVersion version = new opGetList_1_2SearchingCriteriaVersion();
					version.Item = allVersions;
					searchingCriteria.version = version;
					}
				else if (!string.IsNullOrEmpty(partyId))
					{
					opGetList_1_2SearchingCriteriaMetadataParty metadataParty = new opGetList_1_2SearchingCriteriaMetadataParty();
					metadataParty.partyId = partyId;
					metadataParty.role = opGetList_1_2SearchingCriteriaMetadataPartyRole.Client;

					searchingCriteria.metadata = new opGetList_1_2SearchingCriteriaMetadata();
					searchingCriteria.metadata.parties = new opGetList_1_2SearchingCriteriaMetadataParty[] { metadataParty };
					}
				else
					{
					// Neither criterion was given. The exception is thrown inside the try, so the
					// caller receives it wrapped as "EntDocument_GetList failed on Create
					// request".
					throw new ArgumentNullException("Empty searchnig criteria! ");
					}

				// Documents in every state are requested, whichever criterion was chosen.
				searchingCriteria.documentState = opGetList_1_2SearchingCriteriaDocumentState.all;

				getList12.searchingCriteria = searchingCriteria;

				// Results are ordered by creation date, newest first, with null dates placed last.
				opGetList_1_2Sorting sorting = new opGetList_1_2Sorting();
				sorting.sortAttribute = opGetList_1_2SortingSortAttribute.creationDate;
				sorting.sortType = opGetList_1_2SortingSortType.Descending;
				sorting.nullValues = opGetList_1_2SortingNullValues.End;
				getList12.sorting = sorting;

				opGetList_1_2Paging paging = new opGetList_1_2Paging();
				// The paging values are strings. One call asks for up to 100 documents starting at
				// index 1, and no further page is requested, so the caller sees only this first
				// page.
				paging.startIndex = "1";
				paging.maxResults = "100";
				getList12.paging = paging;

				request.entityService.Item = getList12;

				method = "Get TIF CommunicationObject";
				// No namespace prefixes are passed for this operation.
				CommunicationObject<entDocumentRequest, entDocumentResponse> co = new CommunicationObject<entDocumentRequest, entDocumentResponse>(TIFServicesConfigurationManager.TifConfigurationKey_DMS, DmsIntegrationConstants.DMS_00008_EntDocument_GetList_1_2, request, "cs-CZ");
				co.ClientUserName = clientUserAuthName;
				co.ResponseWithChoice = true;
				co.ResponseChoiceType = typeof(opGetList_1_2_res);
				co.ResponseChoiceXmlElement = "opGetList_1_2";

				method = "Serialize request";
				const int resultCode = 0;
				entDocumentResponse response = null;
				string additionalInformation = null;
				co.Serialize(false);

				method = "HandleResponse";
				InterfaceResponseHelper.HandleResponse(resultCode, co, () =>
				{
					response = co.ResponseData;
				}, ref additionalInformation);

				// Nulový response
				if (response == null || response.response == null || response.response.Item == null || ((opGetList_1_2_res)response.response.Item).documents == null)
					{
					// A null documents array is treated as a failure, so an empty result reaches
					// the caller only when the reply carries an empty array.
					if (!string.IsNullOrEmpty(additionalInformation))
						{
						throw new Exception(additionalInformation);
						}
					throw new Exception("opGetList_1_2_res is null or empty");
					}

				method = "Return DmsDocumentInfo";
				opGetList_1_2_res getList_1_2Response = (opGetList_1_2_res)response.response.Item;
				List<DmsDocumentInfo> listOfDocumentInfo = new List<DmsDocumentInfo>();

				// Each document maps to one DmsDocumentInfo, in the order the service returned
				// them.
				foreach (opGetList_1_2_resDocument document in getList_1_2Response.documents)
					{
					DmsDocumentInfo documentInfo = new DmsDocumentInfo();

					documentInfo.DocumentId = document.documentId;
					// Every lookup scans document.metadata.generic.Items, so metadata, generic and
					// Items must be non-null for each document or the loop throws. A missing code
					// yields string.Empty.
					documentInfo.VersionId = GetDmsGenericItemAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericItemCode.versionId);
					documentInfo.DocumentClass = document.documentClass;
					documentInfo.DocumentName = document.metadata.documentName;
					documentInfo.DocumentState = GetDmsGenericItemAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericItemCode.documentState);
					documentInfo.EsdoState = GetDmsGenericItemAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericItemCode.esdoState);
					// Only the first party's id is kept, even if the document lists several.
					documentInfo.PartyId = GetDmsPartyId(document.metadata.parties);
					documentInfo.Author = GetDmsGenericItemAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericItemCode.author);
					// The three date lookups yield null when the code is absent from the generic
					// items.
					documentInfo.CreationDate = GetDmsGenericItemDateAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericDateItemCode.creationDate);
					documentInfo.DateOfLastChange = GetDmsGenericItemDateAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericDateItemCode.dateOfLastChange);
					documentInfo.ExpiryDate = GetDmsGenericItemDateAttribute(document.metadata.generic.Items, opGetList_1_2_resDocumentMetadataGenericDateItemCode.expiryDate);

					listOfDocumentInfo.Add(documentInfo);
					}
				return listOfDocumentInfo;
				}
			catch (Exception ex)
				{
				throw new Exception("EntDocument_GetList failed on " + method, ex);
				}
			}
		/// <summary>
		/// Returns the value of the first string-valued item whose code matches, or string.Empty
		/// when none does. Items mixes string and date item types, so each element is type-tested
		/// before its code is compared; for example, [creationDate date item, versionId item "2"]
		/// with code versionId returns "2".
		/// </summary>
		private static string GetDmsGenericItemAttribute(Object[] items, opGetList_1_2_resDocumentMetadataGenericItemCode code)
			{
			foreach (object item in items)
				{
				if (item is opGetList_1_2_resDocumentMetadataGenericItem && ((opGetList_1_2_resDocumentMetadataGenericItem)item).code == code)
					{
					return ((opGetList_1_2_resDocumentMetadataGenericItem)item).value;
					}
				}
			return string.Empty;
			}
		/// <summary>
		/// Date counterpart of the string lookup. It matches only date items by code and returns
		/// null when none matches, so callers can tell a missing date apart from a present one.
		/// </summary>
		private static DateTime? GetDmsGenericItemDateAttribute(Object[] items, opGetList_1_2_resDocumentMetadataGenericDateItemCode code)
			{
			foreach (object item in items)
				{
				if (item is opGetList_1_2_resDocumentMetadataGenericDateItem && ((opGetList_1_2_resDocumentMetadataGenericDateItem)item).code == code)
					{
					return ((opGetList_1_2_resDocumentMetadataGenericDateItem)item).value;
					}
				}
			return null;
			}
		/// <summary>
		/// Returns the partyId of the first party, or string.Empty for an empty array. A null array
		/// makes FirstOrDefault throw ArgumentNullException.
		/// </summary>
		private static string GetDmsPartyId(opGetList_1_2_resDocumentMetadataParty[] parties)
			{
			opGetList_1_2_resDocumentMetadataParty party = parties.FirstOrDefault();
			if (party != null)
				{
				return party.partyId;
				}
			return string.Empty;
			}
		/// <summary>
		/// Creates an instance of TIF invocation client
		/// </summary>
		private static TIF.Connector.Net3.InvocationClient GetInvocationClient(string aConfigFilePath)
			{
			try
				{
				// A new factory is created on each call and builds the client from the
				// configuration file at aConfigFilePath. Any failure is rethrown as
				// "CreateInvocationClient failed", with the cause as inner exception.
				TIF.Connector.Net3.InvocationClientFactory factory = TIF.Connector.Net3.InvocationClientFactory.NewInstance();
				TIF.Connector.Net3.InvocationClient invocationClient = factory.NewInvocationClient(aConfigFilePath);
				return invocationClient;
				}
			catch (Exception ex)
				{
				throw new Exception("CreateInvocationClient failed", ex);
				}
			}
		/// <summary>
		/// Serialize passed object to output string so we can pass it as a request data for service
		/// </summary>
		private static string Serialize<TRequestData>(TRequestData obj)
			{
			// XmlSerializer writes the object through an indenting XmlWriter into an in-memory
			// StringWriter; the root element follows the XML attributes of TRequestData.
			StringWriter stringWriter = new StringWriter();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			XmlWriter writer = XmlWriter.Create(stringWriter, settings);
			XmlSerializer ser = new XmlSerializer(typeof(TRequestData));
			ser.Serialize(writer, obj);
			// Close flushes the XmlWriter's buffer into stringWriter. Reading stringWriter before
			// this could give incomplete XML.
			writer.Close();
			return stringWriter.ToString();
			}
		/// <summary>
		/// Deserialize object from TIF response into strongly typed object which is TResponseData class
		/// </summary>
		private static TResponseData Deserialize<TResponseData>(XmlDocument xmlDoc)
			{
			// The document is read again from its OuterXml text. Its root element must match what
			// XmlSerializer expects for TResponseData, or Deserialize throws
			// InvalidOperationException.
			XmlReader reader = XmlReader.Create(new StringReader(xmlDoc.OuterXml));
			XmlSerializer ser = new XmlSerializer(typeof(TResponseData));
			TResponseData retVal = (TResponseData)ser.Deserialize(reader);
			// The reader is closed only on success; if Deserialize throws, the exception leaves
			// before this line.
			reader.Close();
			return retVal;
			}
		#endregion Public methods
		}
	}
