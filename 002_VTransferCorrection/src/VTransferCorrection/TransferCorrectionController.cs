using System;
using System.Collections.Generic;
using FrameworkWrapper;
using BaseWrapper;
using IGF.Framework;
using FrameworkStringLists;
using System.Windows.Forms;
using VarCom10;
using NomledgerWrapper;
using NomledgerHelpers;
using VFrameworkComponents;

namespace VTransferCorrection
{
    /// <summary>
    ///   This is the Transfer Correction controller
    /// </summary>
    public class TransferCorrectionController : VarCom10.VDocumentController
    {
        /// <summary>
        ///   Constructor
        /// </summary>
        public TransferCorrectionController(
            TVTransferCorrectionForm document)
            : base(document)
        {
            mForm = document;

            // If any step throws, the base is disposed and the exception propagates.
            bool finished = false;
            try {
                string languageCodeName = "LanguageCodeStringList";
                // Shared lists are added under fixed names. The detail state looks up
                // "LanguageCodeStringList" and "CountryCodeStringList" by these names.
                AddStringList(ref languageCodeName, new VTransferStringLists.LanguageCodeStringList(true));
                string languageName = "LanguageStringList";
                AddStringList(ref languageName, new VarCom10.LanguageStringList());
                string currencyImportName = "CurrencyImportStringList";
                AddStringList(ref currencyImportName, new CurrencyImportStringList());
                string companyCodeName = "CompanyCodeStringList";
                AddStringList(ref companyCodeName, new VarCom10.CompanyCodeStringList());
                string countryCodeName = "CountryCodeStringList";
                AddStringList(ref countryCodeName, new VTransferStringLists.CountryCodeStringList(true));
                mStringList = new TTntStringList();

                // ImportSucceed reads these by index: 0 is success and 1 is failure, so keep this
                // order.
                mStringList.Add("Import succeed!");
                mStringList.Add("Import failed!");

                mForm.FormTranslator.Register(mStringList,
                    "TransferCorrectionControllerStringList");

                finished = true;
            } finally {
                if (!finished) {
                    base.Dispose(true);
                }
            }
        }

        ///<summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseResources()
        {
            if (mStringList is IDisposable) {
                ((IDisposable) mStringList).Dispose();
            }
        }

        /// <summary>
        /// Reports if an import proces was succeessful, and then displays a messagebox
        /// to the user.
        /// </summary>
        /// <param name="success">whether the import process was successful or not.</param>
        public void ImportSucceed(bool success)
        {
            if (success) {
                TVMessageDialog.ShowMessage(mStringList.Strings[0]);
            }
            else {
                TVMessageDialog.ShowMessage(mStringList.Strings[1]);
            }
        }

        /// <summary>
        ///   Looks for a nominalledger account with the given code.
        /// </summary>
        public void GetNLAccount(ref NominalLedgerItemShort result, string code, VAccountingStateHelper accountHelper)
        {
            // nomAccount stays null unless exactly one account matches. The three exception types
            // are swallowed, so result is always assigned a new object built from it.
            NominalLedgerItemShort nomAccount   = null;

            List<NominalLedgerItemShortWithBalance> postableAccounts = null;

            try {
                using (NominalAccountFilter nomAccFilter = new NominalAccountFilter()) {
                    using (VString accNumber = new VString(code)) {
                        postableAccounts =
                            NominalLedgerItemShortWithBalance.GetManualPostableAccounts(accountHelper.GetFinanceSetupShort(),
                            accNumber,
                            nomAccFilter,
                            false,
                            false);
                    }
                }

                // Only a single match counts; zero or several matches leave nomAccount null.
                if (postableAccounts.Count == 1) {
                    nomAccount = postableAccounts[0].GetNominalLedgerItemShort();
                }
            }
            catch (InternalException ex) {
            }
            catch (VAccountingStateHelperException ex) {
            }
            catch (VException ex) {
            }
            result = new NominalLedgerItemShort(nomAccount);
        }

        /// <summary>
        /// Returns true if the current state of Controller is such that the detail
        /// button can be used.
        /// 
        /// For TransferSessionListState this is when there is some session selected, and if  
        /// this session has an error.
        /// </summary>
        /// <returns>Whether the detail button is allowed to be used.</returns>
        public bool IsDetailable()
        {
            // The session list also needs IsValidForDetail. Other states only need the next state
            // enabled, and with no state the button is disabled.
            TransferSessionListState listState = mState as TransferSessionListState;
            if (listState != null) {
                return listState.IsStateEnabled(StateNavigation.NEXT_STATE)
                    && listState.IsValidForDetail();
            }
            if (mState != null) {
                return mState.IsStateEnabled(StateNavigation.NEXT_STATE);
            } else {
                return false;
            }
        }

        /// <summary>
        ///   Returns whether the back tool button is pressed
        ///   Used for translation purposes
        /// </summary>
        /// <returns></returns>
        public bool IsBackToolButtonPressed()
        {
            return mForm.ClientToolBar.IsButtonPressed(mForm.BackToolButton.Name);
        }

        /// <summary>
        /// Same rule as the detail state's check: null, empty or "*" is the default value.
        /// </summary>
        public bool IsDefaultOrEmpty(String theString)
        {
            return (string.IsNullOrEmpty(theString) || theString.Equals("*"));
        }

        /// <summary>
        ///   Returns the yes/no/unchanged value a BoolComboBox shows.
        /// </summary>
        public BooleanTypeEnum GetBooleanType(BoolComboBox comboBox)
        {
            // Any index other than YES or NO, including -1, maps to Empty.
            if (comboBox.SelectedIndex == BoolComboBox.YES) {
                return BooleanTypeEnum.Yes;
            }
            if (comboBox.SelectedIndex == BoolComboBox.NO) {
                return BooleanTypeEnum.No;
            }
            return BooleanTypeEnum.Empty;
        }

        /// <summary>
        ///   Shows a yes/no/unchanged value in a BoolComboBox.
        /// </summary>
        public void SetBooleanType(BoolComboBox comboBox, BooleanTypeEnum value)
        {
            if (value == BooleanTypeEnum.Yes) {
                comboBox.SelectedIndex = BoolComboBox.YES;
            } else if (value == BooleanTypeEnum.No) {
                comboBox.SelectedIndex = BoolComboBox.NO;
            } else {
                comboBox.SelectedIndex = BoolComboBox.EMPTY;
            }
        }

        /// <summary>
        /// This method is used to implement the Dispose pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When not disposing, only the base is disposed; the string list is left alone.
            if (disposing) {
                // Don't call ReleaseResources if not disposing
                try {
                    ReleaseResources();
                } finally {
                    // Call to the base method must be called if not returning early
                    base.Dispose(true);
                }
            } else {
                // An error has occured, and then no ReleaseResources is performed. This is a safe 
                // call to base.
                base.Dispose(false);
            }
        }

        /// <summary>
        ///   The Transfer Correction form
        /// </summary>
        private TVTransferCorrectionForm mForm;

        /// <summary>
        ///   The String List for this controller
        /// </summary>
        private TTntStringList mStringList;
    }
}
