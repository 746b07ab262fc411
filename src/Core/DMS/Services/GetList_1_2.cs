namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2
	{
		public opGetList_1_2SearchingCriteria searchingCriteria { get; set; }

		public opGetList_1_2Sorting sorting { get; set; }

		public opGetList_1_2Paging paging { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2SearchingCriteria
	{
		[System.Xml.Serialization.XmlArrayItemAttribute("documentId", IsNullable=false)]
		public string[] documentIds { get; set; }

		public opGetList_1_2SearchingCriteriaVersion version { get; set; }

		public opGetList_1_2SearchingCriteriaMetadata metadata { get; set; }

		public opGetList_1_2SearchingCriteriaDocumentState documentState { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2SearchingCriteriaVersion
	{
		[System.Xml.Serialization.XmlElementAttribute("allVersions", typeof(bool))]
		public object Item { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2SearchingCriteriaMetadata
	{
		[System.Xml.Serialization.XmlArrayItemAttribute("party", IsNullable=false)]
		public opGetList_1_2SearchingCriteriaMetadataParty[] parties { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2SearchingCriteriaMetadataParty
	{
		public string partyId { get; set; }

		public opGetList_1_2SearchingCriteriaMetadataPartyRole role { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2SearchingCriteriaMetadataPartyRole
	{
		Client,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2SearchingCriteriaDocumentState
	{
		all,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2Sorting
	{
		public opGetList_1_2SortingSortAttribute sortAttribute { get; set; }

		public opGetList_1_2SortingSortType sortType { get; set; }

		public opGetList_1_2SortingNullValues nullValues { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2SortingSortAttribute
	{
		creationDate,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2SortingSortType
	{
		Descending,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2SortingNullValues
	{
		End,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2Paging
	{
		public string startIndex { get; set; }

		public string maxResults { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_res
	{
		[System.Xml.Serialization.XmlArrayItemAttribute("document", IsNullable=false)]
		public opGetList_1_2_resDocument[] documents { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocument
	{
		public string documentId { get; set; }

		public string documentClass { get; set; }

		public opGetList_1_2_resDocumentMetadata metadata { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadata
	{
		public string documentName { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("party", IsNullable=false)]
		public opGetList_1_2_resDocumentMetadataParty[] parties { get; set; }

		public opGetList_1_2_resDocumentMetadataGeneric generic { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataParty
	{
		public string partyId { get; set; }

		public opGetList_1_2_resDocumentMetadataPartyPartyMDItems partyMDItems { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItemCode
	{
		companyName,
		clientSurname,
		clientName,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2_resDocumentMetadataGenericItemCode
	{
		versionId,
		documentState,
		esdoState,
		author,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2_resDocumentMetadataGenericBoolItemCode
	{
		isElectronic,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public enum opGetList_1_2_resDocumentMetadataGenericDateItemCode
	{
		creationDate,
		dateOfLastChange,
		expiryDate,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
	public partial class activitiesActivityResult
	{
	}
}
