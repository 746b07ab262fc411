namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/entityService/document/1.0", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public partial class entDocumentRequest
	{
		public string channelCode { get; set; }

		public entDocumentRequestEntityService entityService { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public partial class entDocumentRequestEntityService
	{
		public entDocumentRequestEntityServiceEntity entity { get; set; }

		public entDocumentRequestEntityServiceOperation operation { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("opCreateExternal_1_1", typeof(opCreateExternal_1_1), Namespace="http://rb.cz/services/entityService/document/CreateExternal_1_1")]
		[System.Xml.Serialization.XmlElementAttribute("opCreate_1_1", typeof(opCreate_1_1), Namespace="http://rb.cz/services/entityService/document/Create_1_1")]
		[System.Xml.Serialization.XmlElementAttribute("opSetContent_1_0", typeof(SetContent_1_0Request), Namespace="http://rb.cz/services/entityService/document/SetContent_1_0")]
		[System.Xml.Serialization.XmlElementAttribute("opSetContent_1_1", typeof(opSetContent_1_1), Namespace="http://rb.cz/services/entityService/document/SetContent_1_1")]
		[System.Xml.Serialization.XmlElementAttribute("opGetContentUrl_1_0", typeof(GetContentUrl_1_0Request), Namespace="http://rb.cz/services/entityService/document/GetContentUrl_1_0")]
		[System.Xml.Serialization.XmlElementAttribute("opGetList_1_2", typeof(opGetList_1_2), Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
		public object Item { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public enum entDocumentRequestEntityServiceEntity
	{
		Document,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public enum entDocumentRequestEntityServiceOperation
	{
		opCreateExternal_1_1,
		opCreate_1_1,
		opSetContent_1_0,
		opSetContent_1_1,
		opGetContentUrl_1_0,
		opGetList_1_2,
	}

	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/entityService/document/1.0", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public partial class entDocumentResponse
	{
		public entDocumentResponseResponse response { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/1.0")]
	public partial class entDocumentResponseResponse
	{
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public object Item { get; set; }
	}
}
