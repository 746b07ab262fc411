using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using NORSATIX.Isor.Core.DMS.Services;
using NORSATIX.Isor.Integration.IntegrationServices.Communication;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
	public static class TIFServicesConfigurationManager
	{
		/// <summary>
		/// appSettings key of the TIF configuration file for the DMS services
		/// </summary>
		public const string TifConfigurationKey_DMS = "TIF_DMS_ConfigFile";
	}
}

namespace NORSATIX.Isor.Integration.IntegrationServices.Constants
{
	public static class DmsIntegrationConstants
	{
		public const string DMS_00008_EntDocument_CreateExternal_1_1 = "DMS_00008_EntDocument_CreateExternal_1_1";
		public const string DMS_00008_EntDocument_Create_1_1 = "DMS_00008_EntDocument_Create_1_1";
		public const string DMS_00008_EntDocument_SetContent_1_0 = "DMS_00008_EntDocument_SetContent_1_0";
		public const string DMS_00008_EntDocument_SetContent_1_1 = "DMS_00008_EntDocument_SetContent_1_1";
		public const string DMS_00008_EntDocument_GetContentUrl_1_0 = "DMS_00008_EntDocument_GetContentUrl_1_0";
		public const string DMS_00008_EntDocument_GetList_1_2 = "DMS_00008_EntDocument_GetList_1_2";
	}
}

namespace NORSATIX.Isor.Integration.IntegrationServices.Enums
{
	public enum VersionFlag
	{
		None,
		Minor,
		Major
	}
}

namespace NORSATIX.Isor.Integration.IntegrationServices.Communication
{
	/// <summary>
	/// One call of a TIF service: the request, its XML and the service's response
	/// </summary>
	public class CommunicationObject<TRequest, TResponse>
	{
		private readonly string configurationKey;
		private readonly string serviceName;
		private readonly TRequest request;
		private readonly string culture;
		private readonly XmlSerializerNamespaces xmlns;
		/// <summary>XmlSerializers built with a root attribute are not cached by .NET and each one leaves an assembly loaded: kept here, one per choice element</summary>
		private static readonly ConcurrentDictionary<string, XmlSerializer> choiceSerializers = new ConcurrentDictionary<string, XmlSerializer>();

		public CommunicationObject(string configurationKey, string serviceName, TRequest request, string culture, XmlSerializerNamespaces xmlns = null)
		{
			this.configurationKey = configurationKey;
			this.serviceName = serviceName;
			this.request = request;
			this.culture = culture;
			this.xmlns = xmlns;
		}

		public string ClientUserName { get; set; }
		/// <summary>The response's choice element is read as ResponseChoiceType into response.Item</summary>
		public bool ResponseWithChoice { get; set; }
		public Type ResponseChoiceType { get; set; }
		public string ResponseChoiceXmlElement { get; set; }
		/// <summary>The error result the service answered instead of a response</summary>
		public EnterpriseServiceResult ServiceResult { get; private set; }

		public string Serialize(bool indent)
		{
			StringWriter stringWriter = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() { Indent = indent }))
			{
				new XmlSerializer(typeof(TRequest)).Serialize(writer, request, xmlns);
			}
			return stringWriter.ToString();
		}

		/// <summary>
		/// Sends the request through the TIF connector and reads the response; default when the service answered an error
		/// </summary>
		public TResponse ResponseData
		{
			get
			{
				XmlDocument requestXml = new XmlDocument();
				requestXml.LoadXml(Serialize(false));
				TIF.Connector.Net3.InvocationClient invocationClient = TIF.Connector.Net3.InvocationClientFactory.NewInstance().NewInvocationClient(ConfigurationManager.AppSettings[configurationKey]);
				XmlDocument answer = invocationClient.Invoke(serviceName, ClientUserName, culture, requestXml);
				if (answer.DocumentElement.LocalName == "EnterpriseServiceResult")
				{
					ServiceResult = (EnterpriseServiceResult)new XmlSerializer(typeof(EnterpriseServiceResult)).Deserialize(new XmlNodeReader(answer));
					return default(TResponse);
				}
				TResponse response = (TResponse)new XmlSerializer(typeof(TResponse)).Deserialize(new XmlNodeReader(answer));
				if (ResponseWithChoice)
				{
					XmlElement choice = answer.DocumentElement.ChildNodes.OfType<XmlElement>().SelectMany(e => e.ChildNodes.OfType<XmlElement>()).FirstOrDefault(e => e.LocalName == ResponseChoiceXmlElement);
					object responsePart = typeof(TResponse).GetProperty("response").GetValue(response);
					responsePart.GetType().GetProperty("Item").SetValue(responsePart, choice == null ? null : choiceSerializers.GetOrAdd(ResponseChoiceType.FullName + " " + choice.NamespaceURI + " " + ResponseChoiceXmlElement,
						key => new XmlSerializer(ResponseChoiceType, new XmlRootAttribute(ResponseChoiceXmlElement) { Namespace = choice.NamespaceURI })).Deserialize(new XmlNodeReader(choice)));
				}
				return response;
			}
		}
	}
}

namespace NORSATIX.Isor.Integration.IntegrationServices.Utils
{
	public static class InterfaceResponseHelper
	{
		/// <summary>
		/// Runs the success action when resultCode is 0; the errors the service answered go to additionalInformation
		/// </summary>
		public static void HandleResponse<TRequest, TResponse>(int resultCode, CommunicationObject<TRequest, TResponse> co, Action successAction, ref string additionalInformation)
		{
			if (resultCode == 0)
			{
				successAction();
			}
			if (co.ServiceResult != null && co.ServiceResult.activities != null)
			{
				additionalInformation = string.Join("; ", co.ServiceResult.activities.Select(a => a.errorCode + ": " + a.errorDescription));
			}
		}
	}
}
