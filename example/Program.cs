// Exports the next queued document to the DMS the way the ISoR back end does: dotnet run --project example -- <file>
using System;
using System.Configuration;
using System.IO;
using cz.belletix.db;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Core.DMS.Services;
using NORSATIX.Isor.Core.DMS.Services.SSH;

/// <summary>
/// Takes one file path, fetches the next export request from the ISoR database, uploads the file
/// over SFTP and records the upload outcome on the request, then creates an external DMS document
/// and stores its document and version ids on the export and, when one is linked, on the manager
/// document. Any exception after a request is fetched saves that export as failed. Exit code 2
/// means wrong usage, 0 means nothing queued or success, and 1 means failure.
/// </summary>
class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.WriteLine("Usage: dotnet run --project example -- <file>");
			return 2;
		}
		DBLib db = new DBLib(ConfigurationManager.ConnectionStrings["ISoR"].ConnectionString);
		ExportRequest request = ExportData.GetNextExportRequest(db, 3, 1);
		if (request == null)
		{
			Console.WriteLine("No export request waits.");
			return 0;
		}
		try
		{
			ManagerDocumentInfo info = request.IdManagerDocument.HasValue ? ExportData.GetManDocInfo(db, request.IdManagerDocument.Value) : null;
			// The export id prefix keeps names distinct, e.g. export 42 with C:\docs\a.pdf gives
			// 42_a.pdf.
			string fileName = request.IdExport + "_" + Path.GetFileName(args[0]);
			SftpUploader uploader = new SftpUploader(new Logger(Console.Out));
			bool uploaded;
			using (FileStream file = File.OpenRead(args[0]))
			{
				uploaded = uploader.UploadFile(file, fileName, out request.SftpMessage);
			}
			request.SftpUrl = uploader.GetSftpUrl(fileName);
			request.LastSftpUpload = DateTime.Now;
			// Saved before checking the result, so a failed upload still keeps its message and
			// URL.
			ExportData.SaveSftpInfoForRequest(db, request);
			if (!uploaded)
			{
				throw new Exception(request.SftpMessage);
			}
			Console.WriteLine("Export {0}: uploaded {1} as {2}", request.IdExport, args[0], request.SftpUrl);

			string xmlRequest = null;
			DmsInfo dms = DmsCommunicator.EntDocument_CreateExternal(info, request.ClientUserAuthName, ref xmlRequest, request);
			ExportData.SaveExportDmsId(db, request.IdExport, dms.DocumentId, dms.VersionId);
			if (info != null)
			{
				ExportData.SaveManDocDmsId(db, info.IdManagerDocument, dms.DocumentId, dms.VersionId);
			}
			ExportData.SaveGeneratedExport(db, request.IdExport);
			Console.WriteLine("Export {0}: DMS document {1}, version {2}", request.IdExport, dms.DocumentId, dms.VersionId);
			return 0;
		}
		catch (Exception e)
		{
			// Appends the inner exception's message, when there is one, so the saved failure keeps
			// its cause.
			string message = e.InnerException == null ? e.Message : e.Message + ": " + e.InnerException.Message;
			ExportData.SaveFailedExport(db, request, message);
			Console.WriteLine("Export {0} failed: {1}", request.IdExport, message);
			return 1;
		}
	}
}
