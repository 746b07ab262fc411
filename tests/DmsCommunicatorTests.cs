/*
 * Runs DmsCommunicator's calls end to end. Each test creates a document, changes it with
 * SetContent, and reads it back with GetList and GetContentUrl. Each test checks both the returned
 * values and the XML handed back through the ref argument. The assertions compare element texts by
 * local name, so namespaces and prefixes play no part in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NORSATIX.Isor.Core.DMS.Services;
using NORSATIX.Isor.Integration.IntegrationServices.Enums;
using Xunit;

public class DmsCommunicatorTests
{
	/// <summary>
	/// Fills every field the create calls read. A new GUID party id each time means a search by
	/// party matches only the documents created for this request.
	/// </summary>
	static ExportRequest Request()
	{
		return new ExportRequest { DocumentClass = "CUSTODY", DmsBarcode = "BC-1", DocumentName = "Úvěrová smlouva", PartyId = Guid.NewGuid().ToString(), ClientSurname = "Novák", ClientName = "Jan",
			AgreementNumber = "AG-7", SftpUrl = "file:///upload/7.pdf", ClientUserAuthName = "jnovak", LocalId = "L-7", CollateralGroup = "G", CollateralType = "T", EmployeeFirstName = "Eva", EmployeeLastName = "Malá" };
	}

	/// <summary>
	/// Matches LocalName over all descendants in document order. An element missing from the XML
	/// gives an empty array, which fails an Equal against a one-element array.
	/// </summary>
	static string[] Values(string xml, string element)
	{
		return XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == element).Select(e => e.Value).ToArray();
	}

	[Fact]
	public void CreateExternalRegistersTheDocumentFromManagerDocumentInfo()
	{
		string xml = null;
		ManagerDocumentInfo info = new ManagerDocumentInfo { DocumentClass = "CONTRACT_U1", ExternalId = "BAR-1", DocumentName = "Žluťoučký kůň - smlouva o úvěru se zástavou nemovitosti v katastru",
			PartyId = Guid.NewGuid().ToString(), CompanyName = "ACME s.r.o.", AgreementNumber = "AG-1", IDKZ = "KZ-1" };
		DmsInfo dms = DmsCommunicator.EntDocument_CreateExternal(info, "jnovak", ref xml, new ExportRequest { SftpUrl = "file:///upload/1.pdf" });

		Assert.Equal("1.0", dms.VersionId);
		// The expected name has its diacritics stripped and is cut to 52 characters mid-word, so
		// this one value checks both the transliteration and the length limit.
		Assert.Equal(new[] { "Zlutoucky kun - smlouva o uveru se zastavou nemovito" }, Values(xml, "documentName"));
		// With a ManagerDocumentInfo, the generic item codes are companyName, agreementNumber and
		// localId in that order. The next test, without info, expects client items taken from the
		// ExportRequest instead.
		Assert.Equal(new[] { "companyName", "agreementNumber", "localId" }, Values(xml, "code"));
		Assert.Equal(new[] { "BAR-1" }, Values(xml, "externalId"));
		// GetList by document id with allVersions false must give exactly one entry; Single fails
		// on none or on more.
		DmsDocumentInfo document = DmsCommunicator.EntDocument_GetList(dms.DocumentId, false, null, "jnovak").Single();
		Assert.Equal(("CONTRACT_U1", info.PartyId, "jnovak", "1.0"), (document.DocumentClass, document.PartyId, document.Author, document.VersionId));
		// The content URL of version 1.0 is the ExportRequest's SftpUrl, although all metadata
		// came from info.
		Assert.Equal("file:///upload/1.pdf", DmsCommunicator.EntDocument_GetContentUrl(dms.DocumentId, "1.0", "jnovak", ref xml));
	}

	[Fact]
	public void CreateExternalTakesTheMetadataFromTheExportRequestWithoutInfo()
	{
		string xml = null;
		ExportRequest request = Request();
		DmsInfo dms = DmsCommunicator.EntDocument_CreateExternal(null, "jnovak", ref xml, request);

		// Without info, the items come from the request: client surname, client name and agreement
		// number.
		Assert.Equal(new[] { "clientSurname", "clientName", "agreementNumber" }, Values(xml, "code"));
		// The item values keep their diacritics, unlike the document name checked below, which
		// comes back transliterated.
		Assert.Equal(new[] { "Novák", "Jan", "AG-7" }, Values(xml, "value"));
		DmsDocumentInfo document = DmsCommunicator.EntDocument_GetList(null, false, request.PartyId, "jnovak").Single();
		Assert.Equal((dms.DocumentId, "CUSTODY", "Uverova smlouva"), (document.DocumentId, document.DocumentClass, document.DocumentName));
	}

	[Fact]
	public void CreateStoresABankCustodyDocument()
	{
		ExportRequest request = Request();
		DmsInfo dms = DmsCommunicator.EntDocument_Create(request);

		DmsDocumentInfo document = DmsCommunicator.EntDocument_GetList(dms.DocumentId, true, null, "reader").Single();
		// Create takes only the request, so the author comes back as the request's
		// ClientUserAuthName, not as the reader user passed to GetList.
		Assert.Equal(("1.0", "CUSTODY", request.PartyId, "jnovak"), (document.VersionId, document.DocumentClass, document.PartyId, document.Author));
	}

	[Fact]
	public void SetContent10RaisesTheMinorOrMajorVersion()
	{
		string xml = null;
		DmsInfo dms = DmsCommunicator.EntDocument_CreateExternal(null, "jnovak", ref xml, Request());

		// From 1.0, Minor raises the second number to give 1.1, and the XML carries a version
		// element with Minor.
		Assert.Equal("1.1", DmsCommunicator.EntDocument_SetContent10(dms.DocumentId, "file:///upload/7b.pdf", "pdf", VersionFlag.Minor, "jnovak", ref xml));
		Assert.Equal(new[] { "Minor" }, Values(xml, "version"));
		// Major from 1.1 gives 2.0: the first number goes up and the minor number resets.
		Assert.Equal("2.0", DmsCommunicator.EntDocument_SetContent10(dms.DocumentId, "file:///upload/7c.pdf", "pdf", VersionFlag.Major, "jnovak", ref xml));
		// Each version keeps the URL it was set with, so 1.1 still answers its own file after 2.0
		// is added.
		Assert.Equal("file:///upload/7b.pdf", DmsCommunicator.EntDocument_GetContentUrl(dms.DocumentId, "1.1", "jnovak", ref xml));
		Assert.Equal("file:///upload/7c.pdf", DmsCommunicator.EntDocument_GetContentUrl(dms.DocumentId, "2.0", "jnovak", ref xml));
	}

	[Fact]
	public void SetContent11SetsTheStateAndTheVersion()
	{
		string xml = null;
		DmsInfo dms = DmsCommunicator.EntDocument_CreateExternal(null, "jnovak", ref xml, Request());

		// With VersionFlag.None and no content, only the state changes and the version stays 1.0.
		Assert.Equal("1.0", DmsCommunicator.EntDocument_SetContent11(dms.DocumentId, null, null, DmsDocumentState.PODEPSANO_KLIENTEM, VersionFlag.None, "jnovak"));
		Assert.Equal("2.0", DmsCommunicator.EntDocument_SetContent11(dms.DocumentId, "file:///upload/7d.pdf", "pdf", null, VersionFlag.Major, "jnovak"));
		List<DmsDocumentInfo> versions = DmsCommunicator.EntDocument_GetList(dms.DocumentId, true, null, "jnovak");
		// With allVersions true, the versions are listed newest first.
		Assert.Equal(new[] { "2.0", "1.0" }, versions.Select(v => v.VersionId));
		// The state belongs to the document, not to a version. Both versions report it, including
		// 2.0, which was written by a call that passed no state.
		Assert.All(versions, v => Assert.Equal(DmsDocumentState.PODEPSANO_KLIENTEM, v.DocumentState));
		Assert.Equal("file:///upload/7d.pdf", DmsCommunicator.EntDocument_GetContentUrl(dms.DocumentId, "2.0", "jnovak", ref xml));
	}

	[Fact]
	public void GetListFindsThePartysDocumentsNewestFirst()
	{
		string xml = null;
		ExportRequest request = Request();
		string first = DmsCommunicator.EntDocument_CreateExternal(null, "jnovak", ref xml, request).DocumentId;
		// Both calls use the same request, so both documents carry the same party id.
		string second = DmsCommunicator.EntDocument_Create(request).DocumentId;

		List<DmsDocumentInfo> documents = DmsCommunicator.EntDocument_GetList(null, false, request.PartyId, "jnovak");
		// The newer document comes first.
		Assert.Equal(new[] { second, first }, documents.Select(d => d.DocumentId));
		Assert.All(documents, d => Assert.NotNull(d.CreationDate));
		// With neither document id nor party id, GetList throws a plain Exception wrapping
		// ArgumentNullException. Assert.Throws demands the exact type, so a subclass of Exception
		// would fail here.
		Exception noCriteria = Assert.Throws<Exception>(() => DmsCommunicator.EntDocument_GetList(null, true, null, "jnovak"));
		Assert.IsType<ArgumentNullException>(noCriteria.InnerException);
	}

	[Fact]
	public void AnUnknownDocumentFailsWithTheDmsErrorText()
	{
		string xml = null;
		Exception e = Assert.Throws<Exception>(() => DmsCommunicator.EntDocument_GetContentUrl("DOC-NONE", "1.0", "jnovak", ref xml));

		// A DMS error surfaces as a plain Exception naming the method and HandleResponse. The
		// DMS's own error text is carried in the inner exception's message.
		Assert.Equal("EntDocument_GetContentUrl failed on HandleResponse", e.Message);
		Assert.Contains("Document DOC-NONE does not exist", e.InnerException.Message);
	}

	[Fact]
	public void DocumentStateNames()
	{
		// A known state constant maps to a display name with diacritics. An unknown code gives an
		// empty string, not null or an exception.
		Assert.Equal("PODEPSÁNO BANKOU 2/2", DmsDocumentState.GetDMSDocStateName(DmsDocumentState.PODEPSANO_BANKOU_2));
		Assert.Equal("", DmsDocumentState.GetDMSDocStateName("UNKNOWN"));
	}

	[Fact]
	public void BankCustodySerializesWithPrefixBcAndNoAttributes()
	{
		bankCustody custody = new bankCustody { provider = new bankCustodyProvider { partyId = "P-1" }, employees = new[] { new bankCustodyEmployee { lastName = "Malá" } } };

		XmlElement element = custody.SerializeToXmlElement();
		// Zero attributes in an XmlElement means there is no namespace declaration on the root
		// either, since the DOM counts xmlns declarations as attributes.
		Assert.Equal(("bc", "bankCustody", "http://rb.cz/dms/dds/trf/bankCustody/1.0", 0), (element.Prefix, element.LocalName, element.NamespaceURI, element.Attributes.Count));
		// Children are looked up in the root's namespace, so provider and its partyId must be
		// serialized in that namespace, not unqualified.
		Assert.Equal("P-1", element["provider", element.NamespaceURI]["partyId", element.NamespaceURI].InnerText);
		Assert.Equal("Malá", element.GetElementsByTagName("lastName", element.NamespaceURI)[0].InnerText);
	}
}
