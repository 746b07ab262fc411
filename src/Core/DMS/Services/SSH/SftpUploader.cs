using System;
using System.Configuration;
using System.IO;
using Renci.SshNet;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Core.DMS.Services.SSH
{
	class SftpSettings
	{
		public static string Server
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_Server"]; }
		}
		public static ushort Port
		{
			// Conversion throws for a non-numeric value or one above 65535. Inside UploadFile's
			// try block, that failure becomes a false result.
			get { return Convert.ToUInt16(System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_Port"]); }
		}
		public static string Username
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_Username"]; }
		}
		public static string Password
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_Password"]; }
		}
		public static string Directory
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_Directory"]; }
		}
		public static string HostKeyFile
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["DMS_SFTP_HostKeyFile"]; }
		}
	}

	public class SftpUploader
	{
		private Logger logger;

		public SftpUploader(Logger logger)
		{
			this.logger = logger;
		}

		/// <summary>
		/// Returns false with a message when the client is not connected or when any step throws.
		/// In the second case the full exception is logged under the file name. An existing remote
		/// file of the same name is overwritten.
		/// </summary>
		public bool UploadFile(Stream stream, string sftpFileName, out string sftpMessage)
		{
			try
			{
				using (SftpClient client = new SftpClient(SftpSettings.Server, SftpSettings.Port, SftpSettings.Username, SftpSettings.Password))
				{
					// Accepts the server only if the Base64 of its key equals the second
					// space-separated token of the host key file, the key field in "type key
					// comment" layout. The file is read each time the callback runs, and a missing
					// file or a line with a single token throws, which lands in the catch below.
					client.HostKeyReceived += (sender, e) => e.CanTrust = Convert.ToBase64String(e.HostKey) == File.ReadAllText(SftpSettings.HostKeyFile).Split(' ')[1];
					client.Connect();

					if (!client.IsConnected)
					{
						sftpMessage = "SFTP not connected.";
						return false;
					}

					client.ChangeDirectory(SftpSettings.Directory);
					client.UploadFile(stream, sftpFileName, true, null);

					sftpMessage = "File uploaded successfully.";
					client.Disconnect();
					return true;
				}
			}
			catch (Exception e)
			{
				LogError(sftpFileName, e.ToString());
				sftpMessage = String.Format("GENERAL EXCEPTION: {0}", e.Message);
				return false;
			}
		}

		private void LogError(string mslNumber, string error)
		{
			// Logging is skipped entirely when the uploader was built with a null logger.
			if (logger != null)
			{
				logger.Write(String.Format("SFTP_ERROR: {0} - {1}", mslNumber, error));
			}
		}

		private void LogInfo(string mslNumber, string error)
		{
			if (logger != null)
			{
				logger.Write(String.Format("SFTP_INFO: {0} - {1}", mslNumber, error));
			}
		}

		public string GetSftpUrl(string fileName)
		{
			string directory = SftpSettings.Directory;
			return String.Format(directory.EndsWith(@"/") ? @"file://{0}{1}" : @"file://{0}/{1}", directory, fileName);
		}
	}
}
