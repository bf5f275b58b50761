// Stand-in for the maker's NomledgerWrapper library: document types (cash, bank, N/L ...) of a company, read from the backend store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Backend;

namespace NomledgerWrapper
{
	// The category a document type belongs to; master data attribute Category.
	public enum DocumentCategoryEnum
	{
		CASH,
		BANK,
		NOMINAL_LEDGER,
		SALES,
		PURCHASE
	}

	// One <DocumentType Code Company Category ImportCode Description/> row of the master data.
	public class DocumentType : IDisposable
	{
		private string mCode = "";
		private string mCompanyID = "";
		private string mImportCode = "";
		private string mDescription = "";
		private DocumentCategoryEnum mCategory = DocumentCategoryEnum.NOMINAL_LEDGER;

		public DocumentType()
		{
		}

		public DocumentType(DocumentType other)
		{
			Assign(other);
		}

		public DocumentType(XElement element)
		{
			mCode = Store.Get(element, "Code");
			mCompanyID = Store.Get(element, "Company");
			mImportCode = Store.Get(element, "ImportCode");
			mDescription = Store.Get(element, "Description");
			Enum.TryParse(Store.Get(element, "Category"), out mCategory);
		}

		public string Code { get { return mCode; } }
		public string CompanyID { get { return mCompanyID; } }
		public string Description { get { return mDescription; } }
		public DocumentCategoryEnum Category { get { return mCategory; } }

		public bool IsNew()
		{
			return string.IsNullOrEmpty(mCode);
		}

		public string GetImportCode()
		{
			return mImportCode;
		}

		public void Assign(DocumentType other)
		{
			if (other == null)
				return;
			mCode = other.mCode;
			mCompanyID = other.mCompanyID;
			mImportCode = other.mImportCode;
			mDescription = other.mDescription;
			mCategory = other.mCategory;
		}

		// The document types of a company in one category.
		public static List<DocumentType> GetDocumentTypes(string companyId, DocumentCategoryEnum category)
		{
			return Store.Master("DocumentType")
				.Where(e => string.Equals(Store.Get(e, "Company"), companyId, StringComparison.OrdinalIgnoreCase)
					&& Store.Get(e, "Category") == category.ToString())
				.Select(e => new DocumentType(e)).ToList();
		}

		// The document type of a company with this import code (any category), or null.
		public static DocumentType FindByImportCode(string companyId, string importCode)
		{
			XElement e = Store.Master("DocumentType").FirstOrDefault(x =>
				string.Equals(Store.Get(x, "Company"), companyId, StringComparison.OrdinalIgnoreCase) &&
				string.Equals(Store.Get(x, "ImportCode"), importCode, StringComparison.OrdinalIgnoreCase));
			return e == null ? null : new DocumentType(e);
		}

		public void Dispose()
		{
		}
	}
}
