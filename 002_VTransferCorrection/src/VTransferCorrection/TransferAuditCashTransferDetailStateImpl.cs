/*
 * Binds one cash transfer audit record to a detail form. The constructor loads the company and
 * currency lists into the frame's combo boxes. Initialize wraps the data source's selected record
 * in a shadow object, and RetrieveData copies the frame's fields into that shadow and passes it
 * back to the data source. Choosing a company runs CheckCompany, which stores the company in the
 * state helper, filters both bank account fields by it and rebuilds the document type list. The
 * shadow record, the state helper and the document type list are shared by these steps and
 * released in Dispose.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccWrapper;
using TransferWrapper;
using VarCom10;
using VTransferStringLists;

namespace VTransferCorrection
{
	public partial class TransferAuditCashTransferDetailStateImpl : ITransferParentInterface, IDisposable
	{

		#region members
		/// <summary>
		/// Guards InitializeOnce so the language list lookup runs on the first Initialize call
		/// only.
		/// </summary>
		private bool mInitializedOnce;
		private TVTransferAuditCashTransferDetailFrame mFrame = null;
		private VDocumentController mDocumentController;
		private TransferCorrectionController mController;
		private DataSource<CashTransferAudit, EmptyData> mDataSource;
		private TransferAuditCashTransferDetailState mState;
		private VAccountingStateHelper mStateHelper;

		/// <summary>
		/// Record that RetrieveData fills from the frame and hands to the data source; Initialize
		/// replaces it with one built from the selected record.
		/// </summary>
		private CashTransferAudit mShadowBo;

		// --- Stringlists --- //
		private AllowedCompaniesForSessionTypeStringList mAllCompanies;
		private CurrencyImportStringList mCurrencyImportStringList;
		private LanguageCodeStringList mLanguageStringList;
		private CountryCodeStringList mCountryCodeStringList;
		private DocumentTypeStringList mDocumentTypeStringList;
		#endregion

		#region initialization
		public TransferAuditCashTransferDetailStateImpl(TVTransferAuditCashTransferDetailFrame frame, TransferCorrectionController controller, DataSource<CashTransferAudit, EmptyData> datasource, TransferAuditCashTransferDetailState state)
		{
			mInitializedOnce = false;

			mFrame = frame;
			mDocumentController = controller;
			mController = controller;
			mDataSource = datasource;
			mState = state;
			mShadowBo = new CashTransferAudit();
			// No document type list exists until a company is accepted and
			// ChangeDocumentTypeCombobox or InitDocumentTypeCombobox builds one.
			mDocumentTypeStringList = null;

			mStateHelper = new VAccountingStateHelper();
			mAllCompanies = new AllowedCompaniesForSessionTypeStringList(SessionTypeEnum.cSessionTypeUseCompany);
			mFrame.CompanyComboBox.VItems = mAllCompanies;
			// Index -1 leaves no company selected when the form opens.
			mFrame.CompanyComboBox.SelectedIndex = -1;
			string lStringListName = "CurrencyImportStringList";
			// The controller is asked for a list under this name first. A new one is created and
			// registered only when it returns null, so a list it already holds is reused.
			mCurrencyImportStringList = (CurrencyImportStringList)mDocumentController.GetStringList(ref lStringListName);
			if (mCurrencyImportStringList == null)
			{
				mCurrencyImportStringList = new CurrencyImportStringList();
				lStringListName = "CurrencyImportStringList";
				mDocumentController.AddStringList(ref lStringListName, mCurrencyImportStringList);
			}
			mFrame.CurrencyComboBox.VItems = mCurrencyImportStringList;
			mState.GetTranslator().Register(mCurrencyImportStringList, "CurrencyImportStringList");
		
		}
		#endregion

		#region public interface
		public virtual void Initialize()
		{
			InitializeOnce();
			
			// Starts the helper with a fresh CompanyShort. CompanyExists answers true only after
			// CheckCompany stores a company that is not new.
			CompanyShort lCompanyShort = new CompanyShort();
			mStateHelper.SetCompanyShort(lCompanyShort);
			// The shadow is built from the data source's current selection, so Initialize must run
			// before RetrieveData.
			mShadowBo = new CashTransferAudit(mDataSource.GetSelected());


		}

		public virtual void RetrieveData()
		{
			CashTransferAudit lCashTransferAuditBo = null;
		

			// When the state reports no change, neither the shadow nor the data source is touched.
			if(!mState.IsChanged()) 	
			{
				return;
			}
			else
			{
				// Fields are written straight into the existing shadow object rather than a new
				// record.
				lCashTransferAuditBo = mShadowBo;
				lCashTransferAuditBo.CompanyID = mFrame.CompanyComboBox.Text;
				lCashTransferAuditBo.AccountFromID = mFrame.AccountEditPanel.Text;
				lCashTransferAuditBo.AccountToID = mFrame.ToBankAccountField.Text;

				try
				{
					// The stored document type is the import code of the list entry at the
					// selected index. If that lookup raises VException, the combo box's visible
					// text is stored instead.
					int lIndex = mFrame.DocumentTypeComboBox.SelectedIndex;
					lCashTransferAuditBo.DocumentType = mDocumentTypeStringList.GetObject(ref lIndex).GetImportCode();					
				}
				catch (VException)
				{
					lCashTransferAuditBo.DocumentType = mFrame.DocumentTypeComboBox.Text;
				}
				
				lCashTransferAuditBo.TransactionDate = mFrame.TransactionDateDateField.GetDate();
				lCashTransferAuditBo.DocumentDate = mFrame.DocumentDateDateField.GetDate();
				lCashTransferAuditBo.ReferenceNumber = mFrame.ReferenceNumberEdit.Text;
				lCashTransferAuditBo.SequenceNumber = mFrame.SequenceNumberEdit.Text;

				decimal AmountFC;
				decimal AmountBC;

				// Both amounts are read as fixed-point values from their fields and converted to
				// decimal before storing.
				AmountFC = mFrame.AmountNumberField.GetFixed().ToDecimal();
				lCashTransferAuditBo.AmountForeignCurrency = AmountFC;

				AmountBC = mFrame.BaseCurrencyNumberField.GetFixed().ToDecimal();
				lCashTransferAuditBo.AmountBaseCurrency = AmountBC;

				lCashTransferAuditBo.CurrencyID = mFrame.CurrencyComboBox.Text;
				lCashTransferAuditBo.Description = mFrame.DescriptionEdit.Text;
				lCashTransferAuditBo.Note = mFrame.NoteMemo.Text;
				mShadowBo = lCashTransferAuditBo;				
				
				mDataSource.SetSelectedBo(mShadowBo);


			}



		}

		public virtual VAccountingStateHelper GetStateHelper()
		{
			return mStateHelper;
		}

		public virtual void EnableSave()
		{
			mState.EnableSave();
		}

		public virtual bool CompanyExists()
		{
			bool ret = false;
			CompanyShort lCompanyShort;
			lCompanyShort = mStateHelper.GetCompanyShort();
			// A company counts as present only once the helper holds one that is not new.
			if(!(lCompanyShort.IsNew()))
			{
				ret = true;
			}
			return ret;
		}


		public virtual VCurrency GetForeignCurrency()
		{
			VCurrency foreignCurrency = null;
		
			foreignCurrency = new VCurrency();
			foreignCurrency.DecimalPlaces = -3;
			return foreignCurrency;
		}
		#endregion

		#region private

		public void CompanyChanged()
		{
			// Save is enabled before the company is checked, so even a rejected company leaves the
			// form savable.
			this.EnableSave();
			CheckCompany();
		}	

		public void ChangeDocumentTypeCombobox()
		{
			// The previous list is disposed before a new one is built for the current company and
			// category. Unlike InitDocumentTypeCombobox, the selection is left unchanged.
			if (mDocumentTypeStringList != null)
				mDocumentTypeStringList.Dispose();
			mDocumentTypeStringList = new DocumentTypeStringList(mStateHelper.GetCompanyShort(),GetCategory(),true);
			mFrame.DocumentTypeComboBox.VItems = mDocumentTypeStringList;
		}

		public virtual void CheckValues()
		{
		}

		private bool CheckCompany()
		{
			bool Ret=false;
			CompanyShort lCompanyShort = null;
			BankAccountFilter lIFilter = null;
		

			try
			{
				// The company is found by the text typed into the combo box. A failed lookup
				// raises VException and lands in the catch below.
				int index = mAllCompanies.GetIndex(mFrame.CompanyComboBox.Text);

				// On success the combo box is locked to list choices. On failure it is switched
				// back to DropDown so free text can be corrected.
				mFrame.CompanyComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
				mFrame.CompanyComboBox.SelectedIndex=index;
				lCompanyShort = mAllCompanies.GetObject(ref index);

				// just in case depending on the visual logic the clearfield and activeleave signal arrangement - check it again!!!
				if(mStateHelper.CheckCompany(lCompanyShort))
				{
					mStateHelper.SetCompanyShort(lCompanyShort);

					lIFilter = new BankAccountFilter();
					lIFilter.Company = lCompanyShort;
					// One filter object restricts both the from account and the to account field
					// to the chosen company.
					mFrame.AccountEditPanel.SetFilter(lIFilter);
					mFrame.ToBankAccountField.SetFilter(lIFilter);

					mFrame.AccountEditPanel.Enabled = !lCompanyShort.IsNew();
					// Document types depend on the company, so the list is rebuilt every time a
					// company is accepted.
					ChangeDocumentTypeCombobox();

					Ret=true;	// the company is ok
				}
			}
			catch(VException) 
			{
				mFrame.CompanyComboBox.DropDownStyle=ComboBoxStyle.DropDown;
			}

			return Ret;	// default
		}
		#endregion

		#region other helper methods
		private void InitializeOnce()
		{
			if (mInitializedOnce) return;

			mInitializedOnce = true;
			string lStringListName = "LanguageCodeStringList";
			mLanguageStringList = (LanguageCodeStringList)mDocumentController.GetStringList(ref lStringListName);
			if (mLanguageStringList == null)
			{
				mLanguageStringList = new LanguageCodeStringList();
				lStringListName = "LanguageCodeStringList";
				mDocumentController.AddStringList(ref lStringListName, mLanguageStringList);
			}
		}

		private void GetDocumentType(ref DocumentType bo)
		{
			{
				DocumentType lWorkingBo = new DocumentType();

				try
				{
					// Index 0 is treated as no choice, and the caller then receives an empty
					// DocumentType.
					if (mFrame.DocumentTypeComboBox.SelectedIndex > 0)
					{
						lWorkingBo.Assign(mFrame.DocumentTypeComboBox.GetDocumentType());
					}
					// The result is a new object built from the working copy, because the working
					// copy is disposed in the finally block.
					bo = new DocumentType(lWorkingBo);
				}
				finally
				{
					lWorkingBo.Dispose();
				}
			}
		}

		private void InitDocumentTypeCombobox()
		{
			if (mDocumentTypeStringList != null)
			{
				mDocumentTypeStringList.Dispose();
			}
			mDocumentTypeStringList = null;
			mDocumentTypeStringList = new DocumentTypeStringList(mStateHelper.GetCompanyShort(),GetCategory(),true);
			mFrame.DocumentTypeComboBox.VItems = mDocumentTypeStringList;
			// Unlike ChangeDocumentTypeCombobox, this rebuild also selects the first entry.
			mFrame.DocumentTypeComboBox.SelectedIndex = 0;
		}

		#endregion

		#region dispose logic
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing) 
			{ 
				DisposeNonBoundObjects();
			} 
		}

		private void DisposeNonBoundObjects()
		{
			// The frame is detached from its state before the objects it displays are disposed.
			mFrame.SetState(null);

			if (mDocumentTypeStringList != null)
			{
				mDocumentTypeStringList.Dispose();
			}
			if (mShadowBo is IDisposable)
			{
				((IDisposable)mShadowBo).Dispose();
			}
			if (mStateHelper != null)
			{
				mStateHelper.Dispose();
			}
			if (mAllCompanies != null)
			{
				mAllCompanies.Dispose();
			}
		}

		#endregion dispose logic

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Dispose(true) has already released everything, so finalization is suppressed.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
