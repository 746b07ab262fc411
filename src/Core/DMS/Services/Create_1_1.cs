namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1
	{
		public string documentClass { get; set; }

		public string externalId { get; set; }

		public opCreate_1_1Metadata metadata { get; set; }

		public opCreate_1_1Processing processing { get; set; }

		public documentData documentData { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public enum opCreate_1_1Processing
	{
		store,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1Metadata
	{
		public string documentName { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("party", IsNullable=false)]
		public opCreate_1_1MetadataParty[] parties { get; set; }

		public opCreate_1_1MetadataGeneric generic { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1MetadataParty
	{
		public string partyId { get; set; }

		public opCreate_1_1MetadataPartyPartyMDItems partyMDItems { get; set; }

		public opCreate_1_1MetadataPartyRole role { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public enum opCreate_1_1MetadataPartyRole
	{
		Client,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1MetadataPartyPartyMDItems
	{
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public opCreate_1_1MetadataPartyPartyMDItemsItem[] Items { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1MetadataPartyPartyMDItemsItem
	{
		public opCreate_1_1MetadataPartyPartyMDItemsItemCode code { get; set; }

		public string value { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public enum opCreate_1_1MetadataPartyPartyMDItemsItemCode
	{
		companyName,
		clientSurname,
		clientName,
		clientRemark,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1MetadataGeneric
	{
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public opCreate_1_1MetadataGenericItem[] Items { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1MetadataGenericItem
	{
		public opCreate_1_1MetadataGenericItemCode code { get; set; }

		public string value { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public enum opCreate_1_1MetadataGenericItemCode
	{
		localId,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class documentData
	{
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
		public bankCustody bankCustody { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
	public partial class opCreate_1_1_res
	{
		public string documentId { get; set; }

		public string versionId { get; set; }
	}
}
