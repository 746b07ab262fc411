/*
 * Plain field-only carriers for export work, plus one lookup. ExportRequest is filled from an
 * RM_EXPORTDMS row and carries SFTP results back. ManagerDocumentInfo holds the document and
 * borrower data that GetManDocInfo reads. DmsDocumentState maps DMS state codes to display labels.
 */
using System;

namespace NORSATIX.Isor.Core.DMS.Services
{
	public class ExportRequest
	{
		public long IdExport;
		/// <summary>
		/// Null when the export row's column is empty. IdAttachment behaves the same way.
		/// </summary>
		public long? IdManagerDocument;
		public long? IdAttachment;
		public string ExportType;
		public DateTime RequestedAt;
		public string ClientUserAuthName;
		/// <summary>
		/// These three fields are persisted together by SaveSftpInfoForRequest.
		/// </summary>
		public string SftpUrl;
		public string SftpMessage;
		public DateTime LastSftpUpload;

		/// <summary>
		/// Holds the state at selection time, which is 1 or 4, not the 2 written when the row is
		/// claimed.
		/// </summary>
		public int IdExportState;
		public long FileStoreId;
		/// <summary>
		/// Stays 0 when the row has no LOCAL_IDENTIFIER. In that case SenderCode is the only one of
		/// the fields below that gets set.
		/// </summary>
		public long LocalIdentifier;

		public string SenderCode;
		public string DocumentName;
		public string DocumentClass;
		public string DmsBarcode;
		public string AgreementNumber;
		public string PartyId;
		public string CompanyName;
		public string ClientSurname;
		public string ClientName;
		public string DmsId;

		public string LocalId;
		public string ClientRemark;
		public string ClientRegistrationNumber;
		public string CollateralGroup;
		public string CollateralType;
		public string EmployeeFirstName;
		public string EmployeeLastName;
	}

	public class ManagerDocumentInfo
	{
		public long IdManagerDocument;
		public long IdManagerDocumentTypeType;
		public string DocumentClass;
		/// <summary>
		/// Taken from the document's DMS_BARCODE column.
		/// </summary>
		public string ExternalId;
		public string DocumentName;
		public string PartyId;
		public string CompanyName;
		public string ClientSurname;
		public string ClientName;
		/// <summary>
		/// Taken from the document's PRINTCODE column.
		/// </summary>
		public string AgreementNumber;
		public string DmsId;
		public string IDKZ;
	}

	public class DmsInfo
	{
		public string DocumentId;
		public string VersionId;
	}

	public class DmsDocumentInfo
	{
		public string DocumentId;
		public string VersionId;
		public string DocumentClass;
		public string DocumentName;
		public string DocumentState;
		public string EsdoState;
		public string PartyId;
		public string Author;
		public DateTime? CreationDate;
		public DateTime? DateOfLastChange;
		public DateTime? ExpiryDate;
	}

	public static class DmsDocumentState
	{
		public const string DRAFT = "FOBB_DRAFT";
		public const string PODEPSANO_KLIENTEM = "FOBB_CLIENT_SIGNED";
		public const string PODEPSANO_BANKOU_1 = "FOBB_BANK_SIGN_1OF2";
		public const string PODEPSANO_BANKOU_2 = "FOBB_BANK_SIGN_2OF2";
		public const string ZAMITNUTO = "FOBB_DECLINED";

		/// <summary>
		/// Returns the display label for one of the five codes above. Any other input, null
		/// included, falls to default and returns "".
		/// </summary>
		static public string GetDMSDocStateName(string stateCode)
		{
			switch (stateCode)
			{
				case DmsDocumentState.DRAFT:
					return "DRAFT";
				case DmsDocumentState.PODEPSANO_KLIENTEM:
					return "PODEPSÁNO KLIENTEM";
				case DmsDocumentState.PODEPSANO_BANKOU_1:
					return "PODEPSÁNO BANKOU 1/2";
				case DmsDocumentState.PODEPSANO_BANKOU_2:
					return "PODEPSÁNO BANKOU 2/2";
				case DmsDocumentState.ZAMITNUTO:
					return "ZAMÍTNUTO";
				default:
					return "";
			}
		}
	}
}
