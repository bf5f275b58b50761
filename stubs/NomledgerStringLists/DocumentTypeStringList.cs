// Stand-in for the maker's NomledgerStringLists library: the document types of a company and category as combo items.
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	public class DocumentTypeStringList : TTntStringList
	{
		private List<DocumentType> mDocumentTypes = new List<DocumentType>();

		// withEmpty: the first item is an empty entry (no document type).
		public DocumentTypeStringList(CompanyShort company, DocumentCategoryEnum category, bool withEmpty)
		{
			if (withEmpty)
			{
				mDocumentTypes.Add(new DocumentType());
				Add("");
			}
			if (company != null && !company.IsNew())
			{
				foreach (DocumentType dt in DocumentType.GetDocumentTypes(company.Code, category))
				{
					mDocumentTypes.Add(dt);
					Add(dt.GetImportCode() + " - " + dt.Description);
				}
			}
		}

		public DocumentType GetObject(ref int index)
		{
			if (index < 0 || index >= mDocumentTypes.Count)
				throw new VException("No document type selected.");
			return mDocumentTypes[index];
		}

		// Index of the document type with this import code, or -1.
		public int GetIndexOfImportCode(string importCode)
		{
			for (int i = 0; i < mDocumentTypes.Count; i++)
			{
				if (!mDocumentTypes[i].IsNew() && string.Equals(mDocumentTypes[i].GetImportCode(), importCode, System.StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
