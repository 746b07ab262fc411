namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1
	{
		public string documentId { get; set; }

		public opSetContent_1_1Content content { get; set; }

		public bool versionFlag { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool versionFlagSpecified { get; set; }

		public opSetContent_1_1Version version { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool versionSpecified { get; set; }

		public opSetContent_1_1Metadata metadata { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1Content
	{
		public string format { get; set; }

		public string uri { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public enum opSetContent_1_1Version
	{
		Minor,
		Major,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1Metadata
	{
		public opSetContent_1_1MetadataGeneric generic { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1MetadataGeneric
	{
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public opSetContent_1_1MetadataGenericItem[] Items { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1MetadataGenericItem
	{
		public opSetContent_1_1MetadataGenericItemCode code { get; set; }

		public string value { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public enum opSetContent_1_1MetadataGenericItemCode
	{
		newDocumentState,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
	public partial class opSetContent_1_1_res
	{
		public string versionId { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/SetContent_1_0")]
	public partial class SetContent_1_0Request
	{
		public string documentID { get; set; }

		public SetContent_1_0RequestContent content { get; set; }

		public bool versionFlag { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool versionFlagSpecified { get; set; }

		public E_Version version { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool versionSpecified { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/SetContent_1_0")]
	public partial class SetContent_1_0RequestContent
	{
		public string format { get; set; }

		public string uri { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/SetContent_1_0")]
	public enum E_Version
	{
		Minor,
		Major,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/SetContent_1_0")]
	public partial class SetContent_1_0Response
	{
		public string versionID { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/GetContentUrl_1_0")]
	public partial class GetContentUrl_1_0Request
	{
		public string documentID { get; set; }

		public string versionID { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/entityService/document/GetContentUrl_1_0")]
	public partial class GetContentUrl_1_0Response
	{
		public string documentContentUrl { get; set; }
	}
}
