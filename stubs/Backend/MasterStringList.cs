// Stand-in for the maker's master-data string lists: the common base of the lists over one kind of the backend
// store's master data (companies, currencies, countries, languages, users ...). Strings holds what a combo box shows,
// one entry per object; with an empty entry, index 0 is "" and stands for an empty object.
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace Backend
{
    public abstract class MasterStringList<T> : TTntStringList where T : class
    {
        protected List<T> mObjects = new List<T>();

        protected MasterStringList(bool withEmpty, T empty)
        {
            if (withEmpty)
                AddObject("", empty);
        }

        protected void AddObject(string text, T obj)
        {
            Add(text);
            mObjects.Add(obj);
        }

        // The import code of an object (for GetIndexForImportCode); by default the shown string.
        protected virtual string GetImportCodeOf(int index)
        {
            return Strings[index];
        }

        public T GetObject(ref int index)
        {
            if (index < 0 || index >= mObjects.Count)
                throw new InternalException(GetType().Name + ": no entry at index " + index + ".");
            return mObjects[index];
        }

        public T GetObject(string text)
        {
            int index = GetIndex(text);
            return GetObject(ref index);
        }

        public string GetString(ref int index)
        {
            if (index < 0 || index >= Strings.Count)
                throw new InternalException(GetType().Name + ": no entry at index " + index + ".");
            return Strings[index];
        }

        // The index of a shown string; throws InternalException when the list does not hold it.
        public int GetIndex(string text)
        {
            for (int i = 0; i < Strings.Count; i++)
            {
                if (string.Equals(Strings[i], text ?? "", System.StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            throw new InternalException("'" + text + "' is not in the " + GetType().Name + ".");
        }

        public int GetIndexForImportCode(ref string importCode)
        {
            for (int i = 0; i < mObjects.Count; i++)
            {
                if (string.Equals(GetImportCodeOf(i), importCode ?? "", System.StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            throw new InternalException("Import code '" + importCode + "' is not in the " + GetType().Name + ".");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mObjects.Clear();
            base.Dispose(disposing);
        }
    }
}
