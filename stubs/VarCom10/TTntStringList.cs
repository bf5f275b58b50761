// Stand-in for the maker's VarCom10 library: TTntStringList (translatable texts) and VEnumStringList (texts of an enum).
using System;
using System.Collections.Generic;

namespace VarCom10
{
    /// <summary>A list of texts; a translator may translate them (TVTranslator.Register).</summary>
    public class TTntStringList : IDisposable
    {
        public List<string> Strings = new List<string>();

        public TTntStringList()
        {
        }

        public void Add(string text)
        {
            Strings.Add(text);
        }

        public int Count
        {
            get { return Strings.Count; }
        }

        public int IndexOf(string text)
        {
            return Strings.IndexOf(text);
        }

        public void Clear()
        {
            Strings.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>The texts of an enum's values, in the enum's order (or as Add-ed).</summary>
    public class VEnumStringList<T> : TTntStringList where T : struct
    {
        protected List<T> mValues = new List<T>();

        public VEnumStringList()
        {
        }

        public void Add(T value, string text)
        {
            mValues.Add(value);
            Strings.Add(text);
        }

        public string GetString(T value)
        {
            int index = mValues.IndexOf(value);
            return index < 0 ? value.ToString() : Strings[index];
        }

        public int GetIndex(T value)
        {
            return mValues.IndexOf(value);
        }

        public T GetEnum(int index)
        {
            return index >= 0 && index < mValues.Count ? mValues[index] : default(T);
        }

        public T GetEnum(string text)
        {
            return GetEnum(Strings.IndexOf(text));
        }
    }
}
