/*
 * Manages the RM_EXPORTDMS queue of document exports and reads the document data that goes with
 * them. GetNextExportRequest picks one row, sets it to state 2 and returns it as an ExportRequest.
 * The caller then finishes the row with SaveGeneratedExport (state 3) or SaveFailedExport (state
 * 4, which makes it eligible for retry), and may record SFTP, DMS id and version results with the
 * Save* methods. GetManDocInfo reads the document and its main borrower for a given manager
 * document. Each method runs its own statements on the DBLib it is given.
 */
using System;
using cz.belletix.db;
using System.Data;

namespace NORSATIX.Isor.Core.DMS.Services
{
	public class ExportData
	{
		/// <summary>
		/// Returns the next export to process, or null when none qualifies. A row qualifies only if
		/// all of these hold: it is in state 1 or 4; it is under the attempt limit; it has never
		/// been attempted or was last attempted more than aIntervalHours ago; no earlier-requested
		/// row for the same manager document is outside states 3 and 4; and it is either a HEAD
		/// export or that document already has a HEAD export in state 3. For example, with
		/// aIntervalHours = 2 at 10:00, a failed row last attempted at 08:30 is skipped until after
		/// 10:30.
		/// </summary>
		public static ExportRequest GetNextExportRequest(DBLib aDb, int aMaxAttemptsCnt, int aIntervalHours)
		{
			// The ORDER BY puts every state-1 row before any state-4 retry, and older requests
			// first within each state.
			string sql = @"SELECT * FROM RM_EXPORTDMS E
							WHERE IDEXPORTSTATE IN (1,4)  AND SENDATTEMPT_CNT <= @MAXCNT AND (LAST_SENDATTEMPT IS NULL OR LAST_SENDATTEMPT < @LASTSEND) 
							  AND NOT EXISTS (SELECT * 
											  FROM RM_EXPORTDMS X 
											  WHERE X.IDMANAGERDOCUMENT = E.IDMANAGERDOCUMENT
												AND X.IDEXPORTDMS <> E.IDEXPORTDMS 
												AND X.IDEXPORTSTATE NOT IN (3, 4)
												AND X.REQUESTDAT < E.REQUESTDAT )
							  AND (   E.EXPORTTYPE = 'HEAD'
								  OR  EXISTS (SELECT *
											  FROM RM_EXPORTDMS Y
											  WHERE Y.IDMANAGERDOCUMENT = E.IDMANAGERDOCUMENT
												AND Y.EXPORTTYPE = 'HEAD'
												AND Y.IDEXPORTSTATE = 3))
							ORDER BY IDEXPORTSTATE, REQUESTDAT";
			DataTable result = new DataTable();
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddInt("MAXCNT", aMaxAttemptsCnt);
			// SENDATTEMPT_CNT <= @MAXCNT lets a row whose count equals aMaxAttemptsCnt be picked
			// once more. The increment below then puts it over the limit, so it is never selected
			// again.
			pars.AddDateTime("LASTSEND", DateTime.Now.AddHours(-1 * aIntervalHours));
			aDb.FillDataTable(result, sql, pars);

			if (result.Rows.Count == 0)
				return null;

			// Claims the first row by setting state 2, which takes it out of the IN (1,4) filter,
			// and counts the attempt. LAST_SENDATTEMPT is written only on failure, by
			// SaveFailedExport.
			sql = @"UPDATE RM_EXPORTDMS SET IDEXPORTSTATE = 2, SENDATTEMPT_CNT = SENDATTEMPT_CNT + 1 WHERE IDEXPORTDMS = @ID";
			pars = new ParameterCollection(aDb);
			pars.AddLong("ID", result.Rows[0]["IDEXPORTDMS"]);
			aDb.ExecuteNonQuery(sql, pars);

			ExportRequest req = new ExportRequest();
			req.IdExport = Convert.ToInt64(result.Rows[0]["IDEXPORTDMS"]);
			// A DB null turns into "" through ToString, so an empty column leaves the nullable id
			// null. Without this check, Convert.ToInt64 would throw on the null.
			if (!String.IsNullOrEmpty(result.Rows[0]["IDMANAGERDOCUMENT"].ToString()))
				req.IdManagerDocument = Convert.ToInt64(result.Rows[0]["IDMANAGERDOCUMENT"]);
			if (!String.IsNullOrEmpty(result.Rows[0]["IDATTACHMENT"].ToString()))
				req.IdAttachment = Convert.ToInt64(result.Rows[0]["IDATTACHMENT"]);
			req.ExportType = result.Rows[0]["EXPORTTYPE"].ToString();
			req.ClientUserAuthName = result.Rows[0]["USER_AUTHNAME"].ToString();
			req.RequestedAt = Convert.ToDateTime(result.Rows[0]["REQUESTDAT"]);
			// Read from the row as it was selected, so this holds 1 or 4 and not the 2 that was
			// just written.
			req.IdExportState = Convert.ToInt32(result.Rows[0]["IDEXPORTSTATE"]);
			// FILESTOREID is converted without a null check, so a null value makes Convert.ToInt64
			// throw.
			req.FileStoreId = Convert.ToInt64(result.Rows[0]["FILESTOREID"]);

			// The document metadata comes from the export row only when LOCAL_IDENTIFIER is set.
			// Otherwise only SenderCode is filled in, and the other metadata fields stay null,
			// with LocalIdentifier left at 0.
			if (!String.IsNullOrEmpty(result.Rows[0]["LOCAL_IDENTIFIER"].ToString()))
			{
				req.LocalIdentifier = Convert.ToInt64(result.Rows[0]["LOCAL_IDENTIFIER"]);
				req.SenderCode = result.Rows[0]["SENDER_CODE"].ToString();
				req.DocumentName = result.Rows[0]["DOCUMENT_NAME"].ToString();
				req.DocumentClass = result.Rows[0]["DOCUMENT_CLASS"].ToString();
				req.DmsBarcode = result.Rows[0]["DMS_BARCODE"].ToString();
				req.AgreementNumber = result.Rows[0]["AGREEMENT_NUMBER"].ToString();
				req.PartyId = result.Rows[0]["PARTY_ID"].ToString();
				req.CompanyName = result.Rows[0]["COMPANY_NAME"].ToString();
				req.ClientSurname = result.Rows[0]["CLIENT_SURNAME"].ToString();
				req.ClientName = result.Rows[0]["CLIENT_NAME"].ToString();
				req.DmsId = result.Rows[0]["DMS_ID"].ToString();
			}
			else
			{
				req.SenderCode = "MS";
			}

			return req;
		}

		/// <summary>
		/// Marks the export as state 3 and stamps GENERATDAT with the database time. State 3 also
		/// releases later exports for the same document, and for non-HEAD rows it is the state
		/// their HEAD export must reach.
		/// </summary>
		public static void SaveGeneratedExport(DBLib aDb, long aIdExport)
		{
			string sql = @"UPDATE RM_EXPORTDMS SET IDEXPORTSTATE = 3, GENERATDAT = SYSDATE WHERE IDEXPORTDMS = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", aIdExport);
			aDb.ExecuteNonQuery(sql, pars);
		}

		/// <summary>
		/// Sets state 4 and stores the message. The LAST_SENDATTEMPT stamp starts the retry
		/// interval that GetNextExportRequest checks.
		/// </summary>
		public static void SaveFailedExport(DBLib aDb, ExportRequest aRequest, string aErrorMsg)
		{
			string sql = @"UPDATE RM_EXPORTDMS SET IDEXPORTSTATE = 4, GENERATORMSG = @MSG, LAST_SENDATTEMPT = SYSDATE WHERE IDEXPORTDMS = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", aRequest.IdExport);
			pars.AddString("MSG", aErrorMsg);
			aDb.ExecuteNonQuery(sql, pars);
		}

		/// <summary>
		/// Throws when no row matches. Every join except the one to RM_USDOTYPE is inner, so a
		/// document without a resolvable folder, main borrower or partner type also ends up here.
		/// </summary>
		public static ManagerDocumentInfo GetManDocInfo(DBLib aDb, long aIdManagerDocument)
		{
			// DOCNAME appends " - " and the detail only when NAMEDETAIL is set, so "X" with detail
			// "Y" gives "X - Y". DOCTYPE is the type-type code, with "_" and the USDO type code
			// appended when one exists. COMPANYNAME is filled only for partner type code 'PO'. The
			// partner type comes from IDPARTNERTYPE2 and falls back to IDPARTNERTYPE.
			string sql = @"SELECT MD.NAME || DECODE(MD.NAMEDETAIL, NULL, NULL, ' - ' || MD.NAMEDETAIL) DOCNAME,
								   MD.DMS_BARCODE, MD.PRINTCODE, MD.IDKZ,
								   DECODE(UT.CODE, NULL, MDTT.CODE, MDTT.CODE || '_' || UT.CODE) DOCTYPE,
								   DECODE(PT.CODE, 'PO', P.NAME, NULL) COMPANYNAME,
								   P.FIRSTNAME1,
								   P.SURNAME,
								   Rm_Partner_Pkg.GetPartnerSiebel(P.IDPARTNER) PARTYID,
					 MDT.IDMANAGERDOCUMENTTYPETYPE,
					 MD.DMS_ID
								FROM RM_MANAGERDOCUMENT MD 
								JOIN RM_MANAGERDOCUMENTTYPE MDT ON MDT.IDMANAGERDOCUMENTTYPE = MD.IDMANAGERDOCUMENTTYPE
								JOIN RM_MANAGERDOCUMENTTYPETYPE MDTT ON MDTT.IDMANAGERDOCUMENTTYPETYPE = MDT.IDMANAGERDOCUMENTTYPETYPE
								LEFT JOIN RM_USDOTYPE UT ON UT.IDUSDOTYPE = MD.IDUSDOTYPE
								JOIN RM_FOLDER F ON F.IDFOLDER = Rm_Docmanager_Pkg.GetManDocFolder(MD.IDMANAGERDOCUMENT)
								JOIN RM_PARTNER P ON P.IDPARTNER = Rm_Folder_Pkg.GetMainBorrowerId(F.IDFOLDER)
								JOIN RM_PARTNERTYPE PT ON PT.IDPARTNERTYPE = NVL(P.IDPARTNERTYPE2, P.IDPARTNERTYPE)
								WHERE MD.IDMANAGERDOCUMENT = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", aIdManagerDocument);
			DataTable result = new DataTable();
			aDb.FillDataTable(result, sql, pars);
			if (result.Rows.Count == 0)
				throw new Exception("Not found data for IdManagerDocument " + aIdManagerDocument);
			// Only the first row is used. ExternalId comes from DMS_BARCODE and AgreementNumber
			// from PRINTCODE. Null columns become "" through ToString.
			return new ManagerDocumentInfo()
			{
				IdManagerDocument = aIdManagerDocument,
				IdManagerDocumentTypeType = Convert.ToInt64(result.Rows[0]["IDMANAGERDOCUMENTTYPETYPE"]),
				DocumentClass = result.Rows[0]["DOCTYPE"].ToString(),
				ExternalId = result.Rows[0]["DMS_BARCODE"].ToString(),
				DocumentName = result.Rows[0]["DOCNAME"].ToString(),
				PartyId = result.Rows[0]["PARTYID"].ToString(),
				CompanyName = result.Rows[0]["COMPANYNAME"].ToString(),
				ClientSurname = result.Rows[0]["SURNAME"].ToString(),
				ClientName = result.Rows[0]["FIRSTNAME1"].ToString(),
				AgreementNumber = result.Rows[0]["PRINTCODE"].ToString(),
				DmsId = result.Rows[0]["DMS_ID"].ToString(),
				IDKZ = result.Rows[0]["IDKZ"].ToString()
			};
		}

		public static void SaveSftpInfoForRequest(DBLib db, ExportRequest request)
		{
			// Writes the request's SFTP fields as they are. LastSftpUpload is a non-nullable
			// DateTime, so if it was never set, DateTime.MinValue is stored.
			string sql = @"UPDATE RM_EXPORTDMS SET SFTPURL = @URL, SFTPMESSAGE = @MSG, LASTSFTPUPLOAD = @LAST WHERE IDEXPORTDMS = @ID";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("ID", request.IdExport);
			pars.AddString("MSG", request.SftpMessage);
			pars.AddString("URL", request.SftpUrl);
			pars.AddDateTime("LAST", request.LastSftpUpload);
			db.ExecuteNonQuery(sql, pars);
		}

		/// <summary>
		/// Stores the DMS id and version on the export row. SaveManDocDmsId writes the same pair
		/// onto the manager document.
		/// </summary>
		public static void SaveExportDmsId(DBLib aDb, long idExport, string aDmsId, string version)
		{
			string sql = @"UPDATE RM_EXPORTDMS SET DMS_ID = @IDENT, DMSVERSION = @VER WHERE IDEXPORTDMS = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", idExport);
			pars.AddString("VER", version);
			pars.AddString("IDENT", aDmsId);
			aDb.ExecuteNonQuery(sql, pars);
		}

		public static void SaveManDocDmsId(DBLib aDb, long idManagerDocument, string aDmsId, string version)
		{
			string sql = @"UPDATE RM_MANAGERDOCUMENT SET DMS_ID = @IDENT, DMSVERSION = @VER WHERE IDMANAGERDOCUMENT = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", idManagerDocument);
			pars.AddString("VER", version);
			pars.AddString("IDENT", aDmsId);
			aDb.ExecuteNonQuery(sql, pars);
		}

		public static void SaveExportVersion(DBLib aDb, long idExport, string version)
		{
			string sql = @"UPDATE RM_EXPORTDMS SET DMSVERSION = @VER WHERE IDEXPORTDMS = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", idExport);
			pars.AddString("VER", version);
			aDb.ExecuteNonQuery(sql, pars);
		}

		/// <summary>
		/// Writes DMSATTVERSION, which is a separate column from the DMSVERSION that
		/// SaveManDocVersion updates.
		/// </summary>
		public static void SaveManDocAttVersion(DBLib aDb, long idManagerDocument, string version)
		{
			string sql = @"UPDATE RM_MANAGERDOCUMENT SET DMSATTVERSION = @VER WHERE IDMANAGERDOCUMENT = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", idManagerDocument);
			pars.AddString("VER", version);
			aDb.ExecuteNonQuery(sql, pars);
		}

		public static void SaveManDocVersion(DBLib aDb, long idManagerDocument, string version)
		{
			string sql = @"UPDATE RM_MANAGERDOCUMENT SET DMSVERSION = @VER WHERE IDMANAGERDOCUMENT = @ID";
			ParameterCollection pars = new ParameterCollection(aDb);
			pars.AddLong("ID", idManagerDocument);
			pars.AddString("VER", version);
			aDb.ExecuteNonQuery(sql, pars);
		}
	}
}
