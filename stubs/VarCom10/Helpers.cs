// Stand-in for the maker's VarCom10 library: small helpers (action lookup, list copies, message dialogs, fixed-point text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using Burkovsky.Controls;

namespace VarCom10
{
    public static class NetHelpers
    {
        /// <summary>The action with this ID (or name) in any TTntActionList of the form.</summary>
        public static TTntAction FindActionByName(Form form, string name)
        {
            return form == null ? null : FindIn(form, name);
        }

        private static TTntAction FindIn(Control parent, string name)
        {
            foreach (Control child in parent.Controls)
            {
                ActionListProvider list = child as ActionListProvider;
                if (list != null)
                {
                    TTntAction action = list.FindAction(name);
                    if (action != null)
                        return action;
                }
                TTntAction found = FindIn(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Disposes the list's elements and drops the list.</summary>
        public static void delVec<T>(ref List<T> list)
        {
            if (list == null)
                return;
            foreach (T item in list)
            {
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            list = null;
        }

        public static bool Designing()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }

    public static class BaseFunctions
    {
        /// <summary>A new list holding the same elements (null stays null).</summary>
        public static List<T> copyVectorOfPointers<T>(List<T> list)
        {
            return list == null ? null : new List<T>(list);
        }
    }

    public static class FixedHelper
    {
        /// <summary>Reads a number typed in the user's format.</summary>
        public static VFixed GetDbFixed(string text)
        {
            decimal value;
            if (string.IsNullOrEmpty(text) || !decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                value = 0m;
            return new VFixed(value);
        }

        /// <summary>A number as the user reads it.</summary>
        public static string GetViewFixed(VFixed value)
        {
            return value == null ? "" : value.ToDecimal().ToString("N2", CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    ///   Message boxes. A test sets Answer to reply instead of showing a modal box
    ///   (it gets the text, icon and buttons and returns the DialogResult); Shown lists the texts shown.
    /// </summary>
    public static class TVMessageDialog
    {
        public static Func<string, MessageBoxIcon, MessageBoxButtons, DialogResult> Answer;
        public static List<string> Shown = new List<string>();

        public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, int helpContext = 0)
        {
            Shown.Add(text);
            if (Answer != null)
                return Answer(text, icon, buttons);
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }

        public static void ShowMessage(string text)
        {
            MessageDlg(text, MessageBoxIcon.Information, MessageBoxButtons.OK, 0);
        }
    }
}
