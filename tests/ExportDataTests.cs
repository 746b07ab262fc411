/*
 * Checks ExportData's queue of DMS export requests in table RM_EXPORTDMS against a live database
 * reached through the ISoR connection string. Each test starts from an empty export table, inserts
 * rows in given IDEXPORTSTATE values, and drives GetNextExportRequest, SaveGeneratedExport and
 * SaveFailedExport. The rows are then read back with plain SQL. The assertions rely on these
 * states: 1 for a new request, 2 once taken, 3 after SaveGeneratedExport, and 4 after
 * SaveFailedExport, which GetNextExportRequest may take again. Further tests read a manager
 * document's metadata and store SFTP and DMS results on both tables.
 */
using System;
using System.Configuration;
using System.Data;
using cz.belletix.db;
using NORSATIX.Isor.Core.DMS.Services;
using Xunit;

public class ExportDataTests
{
	/// <summary>
	/// A missing ISoR entry makes this static initializer throw, so every test in the class fails
	/// with a TypeInitializationException.
	/// </summary>
	static readonly DBLib Db = new DBLib(ConfigurationManager.ConnectionStrings["ISoR"].ConnectionString);

	/// <summary>
	/// xUnit builds a new instance for each test, so this delete runs before every test and no
	/// request rows carry over. The other tables are cleared per id by ManagerDocument.
	/// </summary>
	public ExportDataTests()
	{
		Sql("DELETE FROM RM_EXPORTDMS");
	}

	/// <summary>
	/// Runs a statement with an empty parameter collection; all values are written into the SQL
	/// text instead.
	/// </summary>
	static void Sql(string sql)
	{
		Db.ExecuteNonQuery(sql, new ParameterCollection(Db));
	}

	/// <summary>
	/// Gives the first row. An empty result throws IndexOutOfRangeException rather than giving
	/// null.
	/// </summary>
	static DataRow Row(string sql)
	{
		DataTable table = new DataTable();
		Db.FillDataTable(table, sql, new ParameterCollection(Db));
		return table.Rows[0];
	}

	/// <summary>
	/// lastAttempt and localIdentifier are pasted in as SQL, so their defaults are the NULL keyword
	/// and callers pass expressions such as an interval before SYSDATE. REQUESTDAT lies minutesAgo
	/// minutes in the past, FILESTOREID is fixed at 77, and PARTY_ID is P- followed by the row id.
	/// </summary>
	static void Request(int id, int document, string type, int state, int minutesAgo, int attempts = 0, string lastAttempt = "NULL", string localIdentifier = "NULL")
	{
		Sql("INSERT INTO RM_EXPORTDMS (IDEXPORTDMS, IDMANAGERDOCUMENT, EXPORTTYPE, USER_AUTHNAME, REQUESTDAT, IDEXPORTSTATE, FILESTOREID, SENDATTEMPT_CNT, LAST_SENDATTEMPT, LOCAL_IDENTIFIER, SENDER_CODE, DOCUMENT_NAME, PARTY_ID) "
			+ $"VALUES ({id}, {document}, '{type}', 'jnovak', SYSDATE - INTERVAL {minutesAgo} MINUTE, {state}, 77, {attempts}, {lastAttempt}, {localIdentifier}, 'EBX', 'Smlouva', 'P-{id}')");
	}

	/// <summary>
	/// Uses the same two arguments, 3 and 2, as the direct calls, and gives only the id, or null
	/// when nothing is handed out.
	/// </summary>
	static long? Next()
	{
		return ExportData.GetNextExportRequest(Db, 3, 2)?.IdExport;
	}

	[Fact]
	public void GetNextExportRequestTakesTheOldestWaitingRequestAndMarksItInProgress()
	{
		Request(1, 10, "HEAD", 1, 30, localIdentifier: "555");
		Request(2, 20, "HEAD", 4, 60, attempts: 2, lastAttempt: "SYSDATE - INTERVAL 3 HOUR");

		// Request 1, in state 1, comes first even though request 2 was requested 30 minutes
		// earlier. Request 2 is in state 4 with 2 attempts, the last one 3 hours ago.
		ExportRequest first = ExportData.GetNextExportRequest(Db, 3, 2);
		Assert.Equal((1L, 10L, "HEAD", "jnovak", 77L, 555L, "EBX", "Smlouva", "P-1"), (first.IdExport, first.IdManagerDocument.Value, first.ExportType, first.ClientUserAuthName, first.FileStoreId, first.LocalIdentifier, first.SenderCode, first.DocumentName, first.PartyId));
		DataRow row = Row("SELECT IDEXPORTSTATE, SENDATTEMPT_CNT FROM RM_EXPORTDMS WHERE IDEXPORTDMS = 1");
		// Taking a request moves it to state 2 and counts one send attempt.
		Assert.Equal((2, 1), (Convert.ToInt32(row[0]), Convert.ToInt32(row[1])));
		ExportRequest second = ExportData.GetNextExportRequest(Db, 3, 2);
		Assert.Equal((2L, "MS", null), (second.IdExport, second.SenderCode, second.DocumentName));
		// Both rows are now in state 2, so nothing is left to take.
		Assert.Null(ExportData.GetNextExportRequest(Db, 3, 2));
	}

	[Fact]
	public void RequestsInProgressDoneExhaustedOrTooRecentlyTriedAreNotTaken()
	{
		// None is due. Row 1 is in state 2 and row 2 in state 3. Row 3 has 4 attempts, and row 4
		// was last tried one hour ago, given the arguments 3 and 2 that Next passes.
		Request(1, 10, "HEAD", 2, 30);
		Request(2, 20, "HEAD", 3, 30);
		Request(3, 30, "HEAD", 4, 30, attempts: 4, lastAttempt: "SYSDATE - INTERVAL 3 HOUR");
		Request(4, 40, "HEAD", 4, 30, attempts: 1, lastAttempt: "SYSDATE - INTERVAL 1 HOUR");

		Assert.Null(Next());
	}

	[Fact]
	public void RequestsOfOneDocumentWaitForTheEarlierOneAndForTheGeneratedHead()
	{
		Request(1, 10, "HEAD", 1, 30);
		Request(2, 10, "ATT", 1, 20);
		Request(3, 10, "ATT", 1, 10);

		// Only the HEAD is handed out. The two ATT rows of document 10 stay waiting even after the
		// HEAD has been taken.
		Assert.Equal(1L, Next());
		Assert.Null(Next());
		ExportData.SaveFailedExport(Db, new ExportRequest { IdExport = 1 }, "SFTP down");
		// SaveFailedExport sets LAST_SENDATTEMPT, which holds a retry back; clearing it makes the
		// failed HEAD due again at once.
		Sql("UPDATE RM_EXPORTDMS SET LAST_SENDATTEMPT = NULL WHERE IDEXPORTDMS = 1");
		Assert.Equal(1L, Next());
		ExportData.SaveGeneratedExport(Db, 1);
		// Once the HEAD is generated, the older ATT is taken. The newer ATT then waits for that
		// one, so Next gives null.
		Assert.Equal(2L, Next());
		Assert.Null(Next());
	}

	[Fact]
	public void SaveGeneratedAndFailedExportRecordTheOutcome()
	{
		Request(1, 10, "HEAD", 2, 30);
		Request(2, 20, "HEAD", 2, 30);

		ExportData.SaveGeneratedExport(Db, 1);
		ExportData.SaveFailedExport(Db, new ExportRequest { IdExport = 2 }, "DMS refused");
		DataRow generated = Row("SELECT IDEXPORTSTATE, GENERATDAT FROM RM_EXPORTDMS WHERE IDEXPORTDMS = 1");
		DataRow failed = Row("SELECT IDEXPORTSTATE, GENERATORMSG, LAST_SENDATTEMPT FROM RM_EXPORTDMS WHERE IDEXPORTDMS = 2");
		// Generated means state 3 with GENERATDAT set. Failed means state 4, with the message in
		// GENERATORMSG and LAST_SENDATTEMPT set.
		Assert.Equal((3, false), (Convert.ToInt32(generated[0]), generated.IsNull(1)));
		Assert.Equal((4, "DMS refused", false), (Convert.ToInt32(failed[0]), failed[1], failed.IsNull(2)));
	}

	/// <summary>
	/// Recreates a partner, folder and manager document all under the same id, so reruns do not hit
	/// duplicate keys. usdoType is pasted as SQL, so a missing type is passed as the text NULL. The
	/// inserts fill columns by position.
	/// </summary>
	static void ManagerDocument(int id, int partnerType, string usdoType)
	{
		Sql($"DELETE FROM RM_MANAGERDOCUMENT WHERE IDMANAGERDOCUMENT = {id}");
		Sql($"DELETE FROM RM_FOLDER WHERE IDFOLDER = {id}");
		Sql($"DELETE FROM RM_PARTNER WHERE IDPARTNER = {id}");
		Sql($"INSERT INTO RM_PARTNER VALUES ({id}, 9, {partnerType}, 'ACME s.r.o.', 'Jan', 'Novák', 'SIEBEL-{id}')");
		Sql($"INSERT INTO RM_FOLDER VALUES ({id}, {id})");
		Sql($"INSERT INTO RM_MANAGERDOCUMENT VALUES ({id}, 1, {usdoType}, {id}, 'Smlouva', 'dodatek', 'BAR-{id}', 'AG-{id}', 'KZ-{id}', NULL, NULL, NULL)");
	}

	[Fact]
	public void GetManDocInfoReadsTheDocumentsDmsMetadata()
	{
		Sql("DELETE FROM RM_PARTNERTYPE; DELETE FROM RM_USDOTYPE; DELETE FROM RM_MANAGERDOCUMENTTYPE; DELETE FROM RM_MANAGERDOCUMENTTYPETYPE");
		// Fixes the lookups: partner type 1 is PO and 2 is FO, usdo type 5 is U5, and manager
		// document type 1 points to type-type 3, CONTRACT.
		Sql("INSERT INTO RM_PARTNERTYPE VALUES (1, 'PO'); INSERT INTO RM_PARTNERTYPE VALUES (2, 'FO'); INSERT INTO RM_USDOTYPE VALUES (5, 'U5')");
		Sql("INSERT INTO RM_MANAGERDOCUMENTTYPETYPE VALUES (3, 'CONTRACT'); INSERT INTO RM_MANAGERDOCUMENTTYPE VALUES (1, 3)");
		ManagerDocument(101, 1, "5");
		ManagerDocument(102, 2, "NULL");

		ManagerDocumentInfo company = ExportData.GetManDocInfo(Db, 101);
		// For a PO partner with usdo type 5, the class is CONTRACT_U5 and the name joins the two
		// text columns with a spaced dash. The party id is taken from the partner row.
		Assert.Equal(("CONTRACT_U5", "Smlouva - dodatek", "ACME s.r.o.", "SIEBEL-101", "BAR-101", "AG-101", "KZ-101", 3L),
			(company.DocumentClass, company.DocumentName, company.CompanyName, company.PartyId, company.ExternalId, company.AgreementNumber, company.IDKZ, company.IdManagerDocumentTypeType));
		ManagerDocumentInfo client = ExportData.GetManDocInfo(Db, 102);
		// For an FO partner without a usdo type, the class is plain CONTRACT, the company name is
		// empty, and the client names come from the partner row.
		Assert.Equal(("CONTRACT", "", "Novák", "Jan"), (client.DocumentClass, client.CompanyName, client.ClientSurname, client.ClientName));
		// An id with no manager document throws a plain Exception naming that id.
		Exception e = Assert.Throws<Exception>(() => ExportData.GetManDocInfo(Db, 999));
		Assert.Equal("Not found data for IdManagerDocument 999", e.Message);
	}

	[Fact]
	public void SaveSftpAndDmsInfoStoresItOnTheExportAndTheManagerDocument()
	{
		Request(1, 10, "HEAD", 2, 30);
		ManagerDocument(103, 2, "NULL");

		ExportData.SaveSftpInfoForRequest(Db, new ExportRequest { IdExport = 1, SftpUrl = "file:///upload/1.pdf", SftpMessage = "File uploaded successfully.", LastSftpUpload = new DateTime(2026, 12, 1, 8, 30, 0) });
		ExportData.SaveExportDmsId(Db, 1, "DOC1", "1.0");
		// A second save replaces the stored version. The export row ends with 1.1, and the manager
		// document holds DMSVERSION 2.0 beside a separate DMSATTVERSION of 1.1.
		ExportData.SaveExportVersion(Db, 1, "1.1");
		ExportData.SaveManDocDmsId(Db, 103, "DOC1", "1.0");
		ExportData.SaveManDocVersion(Db, 103, "2.0");
		ExportData.SaveManDocAttVersion(Db, 103, "1.1");
		DataRow export = Row("SELECT SFTPURL, SFTPMESSAGE, LASTSFTPUPLOAD, DMS_ID, DMSVERSION FROM RM_EXPORTDMS WHERE IDEXPORTDMS = 1");
		DataRow document = Row("SELECT DMS_ID, DMSVERSION, DMSATTVERSION FROM RM_MANAGERDOCUMENT WHERE IDMANAGERDOCUMENT = 103");
		// ItemArray compares column values in select order, so the upload time must come back as
		// an equal DateTime.
		Assert.Equal(new object[] { "file:///upload/1.pdf", "File uploaded successfully.", new DateTime(2026, 12, 1, 8, 30, 0), "DOC1", "1.1" }, export.ItemArray);
		Assert.Equal(new object[] { "DOC1", "2.0", "1.1" }, document.ItemArray);
	}
}
