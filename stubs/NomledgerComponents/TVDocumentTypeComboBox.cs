// Stand-in for the maker's NomledgerComponents library: a combo box offering the document types of a DocumentTypeStringList.
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents
{
	public class TVDocumentTypeComboBox : TVComboBox
	{
		// The document type of the selected item; an empty one if nothing is selected.
		public DocumentType GetDocumentType()
		{
			DocumentTypeStringList list = VItems as DocumentTypeStringList;
			int index = SelectedIndex;
			if (list == null || index < 0)
				return new DocumentType();
			return new DocumentType(list.GetObject(ref index));
		}
	}
}
