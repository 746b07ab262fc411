/*
 * Uploads to the SFTP server set in appSettings and then reads the file from the upload directory
 * on the local disk, so the test expects to see the server's upload directory locally. Setting
 * rewrites the test's configuration file and reloads appSettings. Each test that changes a key
 * restores it in a finally block.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Core.DMS.Services.SSH;
using Xunit;

public class SftpUploaderTests
{
	/// <summary>
	/// Settings[key] gives null for a key that is not in the file, so only existing keys can be
	/// changed. RefreshSection makes the next AppSettings read see the saved value.
	/// </summary>
	static void Setting(string key, string value)
	{
		Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
		config.AppSettings.Settings[key].Value = value;
		config.Save();
		ConfigurationManager.RefreshSection("appSettings");
	}

	[Fact]
	public void UploadFilePutsTheStreamOnTheSftpDrop()
	{
		string fileName = Guid.NewGuid() + ".pdf";
		// A null logger is passed; this test only takes the success path.
		SftpUploader uploader = new SftpUploader(null);

		Assert.True(uploader.UploadFile(new MemoryStream(Encoding.UTF8.GetBytes("PDF content")), fileName, out string message));
		Assert.Equal("File uploaded successfully.", message);
		Assert.Equal("PDF content", File.ReadAllText("/home/dmsupload/upload/" + fileName));
		Assert.Equal("file:///home/dmsupload/upload/" + fileName, uploader.GetSftpUrl(fileName));
		Setting("DMS_SFTP_Directory", "/home/dmsupload/upload/");
		try
		{
			// With a trailing slash on DMS_SFTP_Directory, the URL is the same as without one, so
			// the path join must not double the slash.
			Assert.Equal("file:///home/dmsupload/upload/" + fileName, uploader.GetSftpUrl(fileName));
		}
		finally
		{
			// Puts back the value without the slash that the first GetSftpUrl call was checked
			// against.
			Setting("DMS_SFTP_Directory", "/home/dmsupload/upload");
		}
	}

	[Theory]
	[InlineData("DMS_SFTP_Password", "wrong", "SshAuthenticationException")]
	[InlineData("DMS_SFTP_HostKeyFile", "/etc/ssh/ssh_host_rsa_key.pub", "SshConnectionException")]
	public void AFailedUploadReturnsFalseAndIsLogged(string key, string value, string exception)
	{
		StringWriter log = new StringWriter();
		// Read before the change so the finally block can put it back.
		string original = ConfigurationManager.AppSettings[key];
		Setting(key, value);
		try
		{
			// A failure gives false and a message starting with GENERAL EXCEPTION. The log line
			// names the file and the full SSH.NET exception type.
			Assert.False(new SftpUploader(new Logger(log)).UploadFile(new MemoryStream(), "refused.pdf", out string message));
			Assert.StartsWith("GENERAL EXCEPTION: ", message);
			Assert.Contains("SFTP_ERROR: refused.pdf - Renci.SshNet.Common." + exception, log.ToString());
		}
		finally
		{
			Setting(key, original);
		}
	}
}
