namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1
	{
		public string documentClass { get; set; }

		public string externalId { get; set; }

		public opCreateExternal_1_1Metadata metadata { get; set; }

		public string documentUri { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1Metadata
	{
		public string documentName { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("party", IsNullable=false)]
		public opCreateExternal_1_1MetadataParty[] parties { get; set; }

		public opCreateExternal_1_1MetadataGeneric generic { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1MetadataParty
	{
		public string partyId { get; set; }

		public opCreateExternal_1_1MetadataPartyPartyMDItems partyMDItems { get; set; }

		public opCreateExternal_1_1MetadataPartyRole role { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public enum opCreateExternal_1_1MetadataPartyRole
	{
		Client,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1MetadataPartyPartyMDItems
	{
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public opCreateExternal_1_1MetadataPartyPartyMDItemsItem[] Items { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1MetadataPartyPartyMDItemsItem
	{
		public opCreateExternal_1_1MetadataPartyPartyMDItemsItemCode code { get; set; }

		public string value { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public enum opCreateExternal_1_1MetadataPartyPartyMDItemsItemCode
	{
		companyName,
		clientSurname,
		clientName,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1MetadataGeneric
	{
		[System.Xml.Serialization.XmlElementAttribute("item", typeof(opCreateExternal_1_1MetadataGenericItem))]
		public object[] Items { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1MetadataGenericItem
	{
		public opCreateExternal_1_1MetadataGenericItemCode code { get; set; }

		public string value { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public enum opCreateExternal_1_1MetadataGenericItemCode
	{
		agreementNumber,
		localId,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
	public partial class opCreateExternal_1_1_res
	{
		public string documentId { get; set; }

		public string versionId { get; set; }
	}
}
