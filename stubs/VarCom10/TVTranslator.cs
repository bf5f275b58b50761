// Stand-in for the maker's VarCom10 library: TVTranslator, the design-time component that translates a frame's texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    ///   Translates the texts of its parent control and of the string lists registered with it for a
    ///   module. This stand-in keeps the texts as designed (the sample runs in English); it records the
    ///   registered lists so they can be looked up by name.
    /// </summary>
    public class TVTranslator : Control, ISupportInitialize
    {
        private Dictionary<string, object> mLists = new Dictionary<string, object>();

        public TVTranslator()
        {
            Visible = false;
        }

        public string Module { get; set; }
        public string DifferentParent { get; set; }
        public Control ParentControl { get; set; }
        public BorderStyle BorderStyle { get; set; }

        public void Register(object list, string name)
        {
            if (name != null)
                mLists[name] = list;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
