// Stand-in for the bank's TIF service-bus connector (TIF.Connector.Net3): the factory and the one call
// CommunicationObject makes. Behind it is a small in-memory DMS, one for each TIF configuration file,
// that does each EntDocument service's work from the request XML; it answers in one language, whatever the culture.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace TIF.Connector.Net3
{
	public class InvocationClientFactory
	{
		private static readonly ConcurrentDictionary<string, Dms> systems = new ConcurrentDictionary<string, Dms>();

		public static InvocationClientFactory NewInstance()
		{
			return new InvocationClientFactory();
		}

		public InvocationClient NewInvocationClient(string configFilePath)
		{
			if (string.IsNullOrEmpty(configFilePath))
				throw new ArgumentException("No TIF configuration file given");
			return new InvocationClient(systems.GetOrAdd(configFilePath, path => new Dms()));
		}
	}

	public class InvocationClient
	{
		private readonly Dms dms;

		internal InvocationClient(Dms dms)
		{
			this.dms = dms;
		}

		/// <summary>Calls the service under the user's name; answers the service's response, or an EnterpriseServiceResult with the error.</summary>
		public XmlDocument Invoke(string serviceName, string userName, string culture, XmlDocument request)
		{
			XElement answer;
			try
			{
				answer = dms.Call(serviceName, userName, XElement.Parse(request.OuterXml));
			}
			catch (DmsFault fault)
			{
				XNamespace t = "http://rb.cz/dictionary/technical/";
				answer = new XElement(t + "EnterpriseServiceResult", new XElement(t + "activities", new XElement(t + "activityResult",
					new XElement(t + "activityId", serviceName), new XElement(t + "resultCode", "ERROR"),
					new XElement(t + "errorCode", fault.Code), new XElement(t + "errorDescription", fault.Message))));
			}
			XmlDocument response = new XmlDocument();
			response.LoadXml(answer.ToString());
			return response;
		}
	}

	class DmsFault : Exception
	{
		public readonly string Code;

		public DmsFault(string code, string message) : base(message)
		{
			Code = code;
		}
	}

	class Dms
	{
		class Document
		{
			public string Id, DocumentClass, Name, Author, State = "";
			public List<string> PartyIds;
			public DateTime Created, Changed;
			public List<string[]> Versions = new List<string[]>(); // { versionId, content URI }
		}

		private readonly List<Document> documents = new List<Document>();

		static XElement El(XElement parent, string name)
		{
			return parent?.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
		}

		static string Val(XElement parent, string name)
		{
			return El(parent, name)?.Value;
		}

		Document Find(string documentId)
		{
			return documents.FirstOrDefault(d => d.Id == documentId) ?? throw new DmsFault("DOCUMENT_NOT_FOUND", "Document " + documentId + " does not exist");
		}

		public XElement Call(string serviceName, string userName, XElement request)
		{
			XElement op = El(request, "entityService").Elements().First(e => e.Name.Namespace != request.Name.Namespace);
			XNamespace ns = op.Name.Namespace;
			XElement result = new XElement(op.Name);
			lock (documents)
			{
				Document document;
				string[] version;
				switch (serviceName)
				{
					case "DMS_00008_EntDocument_CreateExternal_1_1":
					case "DMS_00008_EntDocument_Create_1_1":
						XElement metadata = El(op, "metadata");
						document = new Document { Id = "DOC" + (documents.Count + 1).ToString("D8"), DocumentClass = Val(op, "documentClass"), Name = Val(metadata, "documentName"),
							PartyIds = metadata.Descendants(ns + "partyId").Select(e => e.Value).ToList(), Author = userName, Created = DateTime.Now };
						document.Changed = document.Created;
						document.Versions.Add(new[] { "1.0", Val(op, "documentUri") });
						documents.Add(document);
						result.Add(new XElement(ns + "documentId", document.Id), new XElement(ns + "versionId", "1.0"));
						break;
					case "DMS_00008_EntDocument_SetContent_1_0":
					case "DMS_00008_EntDocument_SetContent_1_1":
						document = Find(Val(op, "documentId"));
						version = document.Versions.Last();
						if (Val(op, "versionFlag") == "true")
						{
							int[] number = version[0].Split('.').Select(int.Parse).ToArray();
							version = new[] { Val(op, "version") == "Minor" ? number[0] + "." + (number[1] + 1) : (number[0] + 1) + ".0", version[1] };
							document.Versions.Add(version);
						}
						version[1] = Val(El(op, "content"), "uri") ?? version[1];
						document.State = op.Descendants(ns + "item").Where(e => Val(e, "code") == "newDocumentState").Select(e => Val(e, "value")).FirstOrDefault() ?? document.State;
						document.Changed = DateTime.Now;
						result.Add(new XElement(ns + (serviceName.EndsWith("1_0") ? "versionID" : "versionId"), version[0]));
						break;
					case "DMS_00008_EntDocument_GetContentUrl_1_0":
						version = Find(Val(op, "documentID")).Versions.FirstOrDefault(v => v[0] == Val(op, "versionID"));
						if (version == null || version[1] == null)
							throw new DmsFault("CONTENT_NOT_FOUND", "Document " + Val(op, "documentID") + " has no content in version " + Val(op, "versionID"));
						result.Add(new XElement(ns + "documentContentUrl", version[1]));
						break;
					case "DMS_00008_EntDocument_GetList_1_2":
						XElement criteria = El(op, "searchingCriteria");
						string partyId = criteria.Descendants(ns + "partyId").Select(e => e.Value).FirstOrDefault();
						IEnumerable<Document> found = El(criteria, "documentIds") != null
							? El(criteria, "documentIds").Elements().Select(e => Find(e.Value))
							: documents.Where(d => d.PartyIds.Contains(partyId));
						bool allVersions = Val(El(criteria, "version"), "allVersions") == "true";
						XElement list = new XElement(ns + "documents");
						foreach (Document d in found.Reverse())
							foreach (string[] v in (allVersions ? d.Versions : d.Versions.Skip(d.Versions.Count - 1)).Reverse<string[]>())
								list.Add(new XElement(ns + "document", new XElement(ns + "documentId", d.Id), new XElement(ns + "documentClass", d.DocumentClass),
									new XElement(ns + "metadata", new XElement(ns + "documentName", d.Name),
										new XElement(ns + "parties", d.PartyIds.Select(p => new XElement(ns + "party", new XElement(ns + "partyId", p)))),
										new XElement(ns + "generic", Item(ns, "item", "versionId", v[0]), Item(ns, "item", "documentState", d.State), Item(ns, "item", "author", d.Author),
											Item(ns, "dateItem", "creationDate", XmlConvert.ToString(d.Created, XmlDateTimeSerializationMode.RoundtripKind)),
											Item(ns, "dateItem", "dateOfLastChange", XmlConvert.ToString(d.Changed, XmlDateTimeSerializationMode.RoundtripKind))))));
						result.Add(list);
						break;
					default:
						throw new DmsFault("UNKNOWN_SERVICE", "Service " + serviceName + " is not known");
				}
			}
			return new XElement(request.Name.Namespace + "entDocumentResponse", new XElement(request.Name.Namespace + "response", result));
		}

		static XElement Item(XNamespace ns, string kind, string code, string value)
		{
			return new XElement(ns + kind, new XElement(ns + "code", code), new XElement(ns + "value", value));
		}
	}
}
