using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Common.Utils
{
	/// <summary>
	/// Writes time-stamped lines to a text writer (a log file, the console)
	/// </summary>
	public class Logger
	{
		private readonly TextWriter writer;

		public Logger(TextWriter writer)
		{
			this.writer = writer;
		}

		public void Write(string message)
		{
			lock (writer)
			{
				writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
				writer.Flush();
			}
		}
	}
}

namespace NORSATIX.Isor.Core.Common.Utils
{
	public static class StringExtensions
	{
		/// <summary>
		/// Drops diacritics: "Žluťoučký kůň" gives "Zlutoucky kun"
		/// </summary>
		public static string RemoveDiacritics(this string text)
		{
			return new string(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// Cuts the text to maxLength characters, the suffix included when the text is cut
		/// </summary>
		public static string CutString(this string text, int maxLength, string suffix)
		{
			return text.Length <= maxLength ? text : text.Substring(0, maxLength - suffix.Length) + suffix;
		}
	}
}

namespace NORSATIX.Isor.Core.Utils
{
	public static class ObjectSerializer
	{
		/// <summary>
		/// Serializes the object into an XmlElement whose namespace carries the given prefix
		/// </summary>
		public static XmlElement SerializeToXmlElement(object obj, string prefix, string ns)
		{
			XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
			xmlns.Add(prefix, ns);
			XmlDocument document = new XmlDocument();
			using (XmlWriter writer = document.CreateNavigator().AppendChild())
			{
				new XmlSerializer(obj.GetType()).Serialize(writer, obj, xmlns);
			}
			return document.DocumentElement;
		}
	}
}
