namespace NORSATIX.Isor.Core.DMS.Services
{
	using System.Xml.Serialization;

	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustody
	{
		
		private bankCustodyTechnicalMetadata technicalMetadataField;
		
		private bankCustodyProvider providerField;
		
		private bankCustodyCollateralCard collateralCardField;
		
		private bankCustodyEmployee[] employeesField;

		public System.Xml.XmlElement SerializeToXmlElement()
		{
			var xml = Utils.ObjectSerializer.SerializeToXmlElement(this, "bc", "http://rb.cz/dms/dds/trf/bankCustody/1.0");
			xml.RemoveAllAttributes();
			return xml;
		}
		
		public bankCustodyTechnicalMetadata technicalMetadata
		{
			get
			{
				return this.technicalMetadataField;
			}
			set
			{
				this.technicalMetadataField = value;
			}
		}
		
		public bankCustodyProvider provider
		{
			get
			{
				return this.providerField;
			}
			set
			{
				this.providerField = value;
			}
		}
		
		public bankCustodyCollateralCard collateralCard
		{
			get
			{
				return this.collateralCardField;
			}
			set
			{
				this.collateralCardField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("employee", IsNullable=false)]
		public bankCustodyEmployee[] employees
		{
			get
			{
				return this.employeesField;
			}
			set
			{
				this.employeesField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyTechnicalMetadata
	{
		public string externalDocumentId { get; set; }

		public bankCustodyTechnicalMetadataTimestamp timestamp { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyTechnicalMetadataTimestamp
	{
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime reportDate { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(DataType="time")]
		public System.DateTime reportTime { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyProvider
	{
		public string partyId { get; set; }

		public bankCustodyProviderCommercialParty commercialParty { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyProviderCommercialParty
	{
		public string companyName { get; set; }

		public string registrationNumber { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyCollateralCard
	{
		public string collateraCardId { get; set; }

		public string collateralGroup { get; set; }

		public string collateralType { get; set; }
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dms/dds/trf/bankCustody/1.0")]
	public partial class bankCustodyEmployee
	{
		public string firstName { get; set; }

		public string lastName { get; set; }
	}
}
