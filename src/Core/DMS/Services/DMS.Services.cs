[assembly: System.Resources.NeutralResourcesLanguageAttribute("cs-CZ")]

namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataPartyPartyMDItems
	{
		
		private opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItem[] itemsField;
		
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItem[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItem
	{
		
		private opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItemCode codeField;
		
		private string valueField;
		
		public opGetList_1_2_resDocumentMetadataPartyPartyMDItemsItemCode code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}
		
		public string value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataGeneric
	{
		
		private object[] itemsField;
		
		[System.Xml.Serialization.XmlElementAttribute("item", typeof(opGetList_1_2_resDocumentMetadataGenericItem))]
		[System.Xml.Serialization.XmlElementAttribute("boolItem", typeof(opGetList_1_2_resDocumentMetadataGenericBoolItem))]
		[System.Xml.Serialization.XmlElementAttribute("dateItem", typeof(opGetList_1_2_resDocumentMetadataGenericDateItem))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataGenericBoolItem
	{
		
		private opGetList_1_2_resDocumentMetadataGenericBoolItemCode codeField;
		
		private bool valueField;
		
		public opGetList_1_2_resDocumentMetadataGenericBoolItemCode code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}
		
		public bool value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataGenericDateItem
	{
		
		private opGetList_1_2_resDocumentMetadataGenericDateItemCode codeField;
		
		private System.DateTime valueField;
		
		public opGetList_1_2_resDocumentMetadataGenericDateItemCode code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}
		
		public System.DateTime value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/entityService/document/GetList_1_2")]
	public partial class opGetList_1_2_resDocumentMetadataGenericItem
	{
		
		private opGetList_1_2_resDocumentMetadataGenericItemCode codeField;
		
		private string valueField;
		
		public opGetList_1_2_resDocumentMetadataGenericItemCode code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}
		
		public string value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class esbAddressing
	{
		
		private object[] targetSystemsField;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("targetSystem", IsNullable=false)]
		public object[] targetSystems
		{
			get
			{
				return this.targetSystemsField;
			}
			set
			{
				this.targetSystemsField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/dictionary/technical/", IsNullable=false)]
	public partial class EnterpriseServiceResult
	{			
		private EnterpriseServiceResultActivityResult[] activitiesField;
		
		private object responseField;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("activityResult", IsNullable=false)]
		public EnterpriseServiceResultActivityResult[] activities
		{
			get
			{
				return this.activitiesField;
			}
			set
			{
				this.activitiesField = value;
			}
		}
		
		public object response
		{
			get
			{
				return this.responseField;
			}
			set
			{
				this.responseField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
	public partial class EnterpriseServiceResultActivityResult
	{
		private string activityIdField;
		
		private string resultCodeField;
		
		private string errorCodeField;
		
		private string errorDescriptionField;
		
		private EnterpriseServiceResultActivityResultActivityData[] dataField;
		
		public string activityId
		{
			get
			{
				return this.activityIdField;
			}
			set
			{
				this.activityIdField = value;
			}
		}
		
		public string resultCode
		{
			get
			{
				return this.resultCodeField;
			}
			set
			{
				this.resultCodeField = value;
			}
		}
		
		public string errorCode
		{
			get
			{
				return this.errorCodeField;
			}
			set
			{
				this.errorCodeField = value;
			}
		}
		
		public string errorDescription
		{
			get
			{
				return this.errorDescriptionField;
			}
			set
			{
				this.errorDescriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("activityData", IsNullable=false)]
		public EnterpriseServiceResultActivityResultActivityData[] data
		{
			get
			{
				return this.dataField;
			}
			set
			{
				this.dataField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
	public partial class EnterpriseServiceResultActivityResultActivityData
	{
		private string xpathField;
		
		private string valueField;
		
		public string xpath
		{
			get
			{
				return this.xpathField;
			}
			set
			{
				this.xpathField = value;
			}
		}
		
		public string value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/dictionary/technical/", IsNullable=false)]
	public partial class activities {
		
		private activitiesActivityResult[] activityResultField;
		
		[System.Xml.Serialization.XmlElementAttribute("activityResult")]
		public activitiesActivityResult[] activityResult {
			get {
				return this.activityResultField;
			}
			set {
				this.activityResultField = value;
			}
		}
	}
	
}
