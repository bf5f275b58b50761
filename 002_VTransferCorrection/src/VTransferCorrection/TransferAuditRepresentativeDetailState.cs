/*
 * Binds one TransferAuditRepresentative record to a detail frame for editing in the transfer
 * correction session. Initialize takes the selected record from the data source and copies it into
 * a shadow object. FillData pushes the shadow's values into the controls, and RetrieveData writes
 * the controls back into the shadow and hands it to the data source. The supplier is given either
 * as a personal account code, looked up for the company held in mStateHelper, or as a free
 * address. The supplier checkbox switches between the two modes and flips the HasSupplierCode and
 * HasSupplierAddress flags. CompanyChanged must store a company in the helper before any supplier
 * lookup or search can use it.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using BaseWrapper;
using VarCom10;
using FrameworkStringLists;
using FrameworkWrapper;
using PersonalAccWrapper;
using VPersonalAccountDialogs;
using TransferWrapper;
using VTransferStringLists;
using NomledgerHelpers;

namespace VTransferCorrection
{
	/// <summary>
	/// Edits through a shadow copy, so the data source only receives a new record when RetrieveData
	/// passes its required-field check.
	/// </summary>
	public class TransferAuditRepresentativeDetailState : VarCom10.VNewDetailState<TransferAuditRepresentative, VarCom10.EmptyData>, ITransferParentInterface
	{
		/// <summary>
		/// Identifier returned by GetId for this state.
		/// </summary>
		public static string STATE_ID = "TransferAuditRepresentativeDetailState";
		/// <summary>
		/// Working copy of the record. It starts empty, is replaced in Initialize from the selected
		/// record, and is disposed in Initialize and ReleaseResources.
		/// </summary>
		private TransferAuditRepresentative mShadowBo;
		private TVTransferAuditRepresentativeDetailFrame mFrame;
		/// <summary>
		/// The same controller is passed to the base class; it also supplies the country list and
		/// the account selection dialog.
		/// </summary>
		private TransferCorrectionController mController;
		private LanguageCodeStringList mLanguageStringList;
		private TransferBooleanTypeStringList mBooleanTypeStringList;
		private TransferSalesInformationStringList mSalesInformationStringList;
		private CountryCodeStringList mCountryCodeStringList;
		/// <summary>
		/// Translatable messages. Entry 0 is the missing-supplier message that RetrieveData shows.
		/// </summary>
		private VarCom10.TTntStringList mErrorStringList;
		private AllowedCompaniesForSessionTypeStringList mAllCompanies;
		/// <summary>
		/// Holds the currently chosen company. CompanyChanged sets it, and CompanyExists, the
		/// account lookup and the search filter read it.
		/// </summary>
		private VAccountingStateHelper mStateHelper;
		private TVSelectPersonalAccountForm mPersonalAccountSelectionDialog;
		/// <summary>
		/// Supplier account currently found. FillData sets it to null when the lookup by code
		/// fails; SupplierChanged and FillFieldsAddress read it.
		/// </summary>
		private PersonalAccountShort mPersAccShort;
		/// <summary>
		/// Filled together with mPostalAddress by SupplierChanged and read by FillFieldsAddress.
		/// </summary>
		private PersonalAccountAddress mPersonalAccountAddress;
		private PostalAddress mPostalAddress;
		private NotAnonymizedUserStringList mUserStringList;

		/// <summary>
		/// Builds the lists and binds them to the combos. If any step throws, the catch disposes
		/// what was built so far and rethrows.
		/// </summary>
		public TransferAuditRepresentativeDetailState(TVTransferAuditRepresentativeDetailFrame frame, TransferCorrectionController controller, DataSource<TransferAuditRepresentative, EmptyData> dataSource)
			: base(controller, dataSource)
		{
			mShadowBo = new TransferAuditRepresentative();
			mFrame = frame;
			mController = controller;
			mBooleanTypeStringList = null;
			mSalesInformationStringList = null;
			mCountryCodeStringList = null;
			mErrorStringList = new VarCom10.TTntStringList();
			mAllCompanies = null;
			mPersAccShort = new PersonalAccountShort();
			mUserStringList = null;

			try
			{
				mStateHelper = new VAccountingStateHelper();

				// Companies allowed for the transfer correction session. Index -1 leaves the combo
				// blank until FillData selects the record's company.
				mAllCompanies = new AllowedCompaniesForSessionTypeStringList(SessionTypeEnum.TransferCorrectionSession);
				mFrame.CompanyComboBox.VItems = mAllCompanies;
				mFrame.CompanyComboBox.SelectedIndex = -1;

				String languageListName = "LanguageCodeStringList";
				// The language list is shared through the document controller by name: an existing
				// instance is reused, otherwise a new one is created and registered so later
				// lookups by that name return it.
				mLanguageStringList = (LanguageCodeStringList)mDocumentController.GetStringList(ref languageListName);
				if (mLanguageStringList == null)
				{
					mLanguageStringList = new LanguageCodeStringList();
					String newLanguageListName = "LanguageCodeStringList";
					mDocumentController.AddStringList(ref newLanguageListName, mLanguageStringList);
				}
				mFrame.CorrespondanceLanguageComboBox.VItems = mLanguageStringList;
				mFrame.CorrespondanceLanguageComboBox.SelectedIndex = -1;

				String countryListName = "CountryCodeStringList";
				// The country list may be null. FillData and RetrieveData check for that and fall
				// back to the combo's free text.
				mCountryCodeStringList = (CountryCodeStringList)mController.GetStringList(ref countryListName);
				mFrame.DataCountryComboBox.VItems = mCountryCodeStringList;
				mFrame.DataCountryComboBox.SelectedIndex = -1;
					
				// The boolean and sales lists are registered with the frame's translator under
				// fixed names; TranslationStarted later copies their strings into the combos.
				this.mBooleanTypeStringList = new TransferBooleanTypeStringList();
				this.GetTranslator().Register(this.mBooleanTypeStringList, "TransferBooleanTypeStringList");
				this.mSalesInformationStringList = new TransferSalesInformationStringList();
				this.GetTranslator().Register(this.mSalesInformationStringList, "TransferSalesInformationStringList");
				// The message is stored at index 0 and registered so it can be translated before
				// RetrieveData displays it.
				this.mErrorStringList.Add("If checked Supplier Code - Fill out the Supplier!");
				this.GetTranslator().Register(this.mErrorStringList, "mErrorStringList");
					
				mUserStringList = new NotAnonymizedUserStringList(true);
				mFrame.UserComboBox.VItems = mUserStringList;
				// Index 0 stands for "no user": RetrieveData stores an empty UserID for any index
				// of 0 or less.
				mFrame.UserComboBox.SelectedIndex = 0;
				mPersonalAccountSelectionDialog = new TVSelectPersonalAccountForm(mController);
			}
			catch
			{
				// Dispose(true) runs ReleaseResources, whose null checks allow for fields the
				// failed constructor never assigned.
				Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Detaches the frame from this state, then disposes each owned list, the dialog, the
		/// helper and the shadow. Setting the shadow to null lets a later Initialize skip disposing
		/// it again.
		/// </summary>
		private void ReleaseResources()
		{
			mFrame.SetState(null);
			if (mStateHelper != null)
				mStateHelper.Dispose();
			if (mLanguageStringList != null)
				mLanguageStringList.Dispose();
			if (mBooleanTypeStringList != null)
				mBooleanTypeStringList.Dispose();
			if (mCountryCodeStringList != null)
				mCountryCodeStringList.Dispose();
			if (mErrorStringList != null)
				mErrorStringList.Dispose();
			if (mUserStringList != null)
				mUserStringList.Dispose();
			if (mSalesInformationStringList != null)
				mSalesInformationStringList.Dispose();
			if (mPersonalAccountSelectionDialog != null)
				mPersonalAccountSelectionDialog.Dispose();
			if (mAllCompanies != null)
				mAllCompanies.Dispose();
			if (mShadowBo != null)
				mShadowBo.Dispose();
			mShadowBo = null;
		}

		/// <summary>
		/// Translation is handled by the frame's translator, which the constructor uses for
		/// registering the lists.
		/// </summary>
		public override VarCom10.TVTranslator GetTranslator()
		{
			return mFrame.Translator;
		}

		/// <summary>
		/// Runs every control update inside a Guard on the document controller, which is disposed
		/// when the pass ends.
		/// </summary>
		public override void FillData()
		{				
			using (Guard guard = new Guard(mDocumentController))
			{
				try
				{
					// If the record's company ID is in the list, the combo is locked to
					// DropDownList and selected. Otherwise it switches to DropDown so the unknown
					// ID still appears as text. A VException is handled the same way as "not
					// found".
					if (mAllCompanies.GetIndex(mShadowBo.CompanyID) == -1)
					{
						mFrame.CompanyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
						mFrame.CompanyComboBox.Text = mShadowBo.CompanyID;
					}
					else
					{
						mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						mFrame.CompanyComboBox.SelectedIndex = mAllCompanies.GetIndex(mShadowBo.CompanyID);
					}
				}
				catch (VException e)
				{
					mFrame.CompanyComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					mFrame.CompanyComboBox.SelectedIndex = -1;
					mFrame.CompanyComboBox.Text = mShadowBo.CompanyID;
				}
					
				// Runs after the company combo is set, so the state helper holds the company
				// before CompanyExists is checked in the supplier branch below.
				CompanyChanged();
				mFrame.ReferenceCodeEditField.Text = mShadowBo.Code;
				mFrame.RepresentativeNumberEditField.Text = mShadowBo.RepresentativeNumber;
				// Null, "" and "*" are shown unchanged, and any other value is converted from the
				// database format to a short date. For example, "*" displays as "*" and
				// RetrieveData stores "*" back.
				if (this.IsDefaultOrEmpty(mShadowBo.BlockFromDate))
				{
					mFrame.BlockFromDateField.Text = mShadowBo.BlockFromDate;
				}
				else
				{
					mFrame.BlockFromDateField.Text = DateHelper.DBDateToVcl(mShadowBo.BlockFromDate).ToShortDateString();
				}

				if (this.IsDefaultOrEmpty(mShadowBo.BlockUntilDate))
				{
					mFrame.BlockUntilDateField.Text = mShadowBo.BlockUntilDate;
				}
				else
				{
					mFrame.BlockUntilDateField.Text = DateHelper.DBDateToVcl(mShadowBo.BlockUntilDate).ToShortDateString();
				}
				mFrame.AreaManagerCodeEditField.Text = mShadowBo.AreaManagerCode;
				mFrame.BlockReasonEditField.Text = mShadowBo.BlockReason;
				mFrame.BlockTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				// Pre-selects the Empty entry, so the combo still shows Empty if looking up the
				// stored value throws an InternalException.
				mFrame.BlockTypeComboBox.SelectedIndex = mBooleanTypeStringList.GetIndex(BooleanTypeEnum.Empty);
				if (mBooleanTypeStringList != null)
				{
					try
					{
						mFrame.BlockTypeComboBox.SelectedIndex = mBooleanTypeStringList.GetIndex(mShadowBo.BlockEnum);
					}
					catch (InternalException e)
					{}
				}
				// Same fallback as the block type: Empty stays selected if the stored sales value
				// cannot be found.
				mFrame.SalesInformationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				mFrame.SalesInformationComboBox.SelectedIndex = mSalesInformationStringList.GetIndex(SalesInformationEnum.Empty);
				if (mSalesInformationStringList != null)
				{
					try
					{
						mFrame.SalesInformationComboBox.SelectedIndex = mSalesInformationStringList.GetIndex(mShadowBo.SalesEnum);
					}
					catch (InternalException e) { }
				}
					
				try
				{
					// A UserID that is empty or "*" selects index 0. A VException from the user
					// lookup also falls back to index 0.
					if (this.IsDefaultOrEmpty(mShadowBo.UserID))
					{
						mFrame.UserComboBox.SelectedIndex = 0;
					}
					else
					{
						User user = User.GetUserByCode(mShadowBo.UserID);
						mFrame.UserComboBox.SelectedIndex = mUserStringList.GetIndex(user);
					}
				}
				catch (VException e)
				{
					mFrame.UserComboBox.SelectedIndex = 0;
				}
					
				// Address mode: the code panel is cleared and disabled and the checkbox unchecked.
				// The address fields are cleared and enabled before being filled from
				// SupplierAddress.
				if (this.mShadowBo.HasSupplierAddress)
				{
					// Deactivate and clear SupplierCode FieldPanel
					mFrame.SupplierCodeFieldPanel.Text = "";
					mFrame.SupplierCodeFieldPanel.Enabled = false;
					mFrame.SupplierCodeCheckBox.Checked = false;
					this.SetDefaultFieldsSupplierAddress(true);

					//Fill fields of Supplier address
					try
					{
						string importCode = mShadowBo.SupplierAddress.LanguageID;
						// Selects the language by import code. The combo is locked to DropDownList
						// when the stored ID is empty and left as DropDown otherwise. On a
						// VException the raw ID is shown as text.
						mFrame.CorrespondanceLanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndexForImportCode(ref importCode);
						if (string.IsNullOrEmpty(mShadowBo.SupplierAddress.LanguageID))
						{
							mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						}
						else
						{
							mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						}
					}
					catch (VException e)
					{
						mFrame.CorrespondanceLanguageComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						mFrame.CorrespondanceLanguageComboBox.Text = mShadowBo.SupplierAddress.LanguageID;
					}

					// The country combo is locked to the matching entry when one is found. On an
					// InternalException, or when no list exists, the raw country text is shown
					// instead.
					if (mCountryCodeStringList != null)
					{
						try
						{
							string importCode = mShadowBo.SupplierAddress.Country;
							mFrame.DataCountryComboBox.SelectedIndex = this.mCountryCodeStringList.GetIndexForImportCode(ref importCode);
							mFrame.DataCountryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						}
						catch (InternalException e)
						{
							mFrame.DataCountryComboBox.DropDownStyle = ComboBoxStyle.DropDown;
							mFrame.DataCountryComboBox.Text = mShadowBo.SupplierAddress.Country;
						}
					}
					else
					{
						mFrame.DataCountryComboBox.DropDownStyle = ComboBoxStyle.DropDown;
						mFrame.DataCountryComboBox.Text = mShadowBo.SupplierAddress.Country;
					}
					mFrame.ShortAddressEdit.Text = mShadowBo.SupplierAddress.ShortName;
					mFrame.FaxEdit.Text = mShadowBo.SupplierAddress.Fax;
					mFrame.EmailEdit.Text = mShadowBo.SupplierAddress.Email;
					mFrame.PhoneEdit.Text = mShadowBo.SupplierAddress.Phone;
					mFrame.DataNameMemo.Text = mShadowBo.SupplierAddress.Name;
					mFrame.DataAddressMemo.Text = mShadowBo.SupplierAddress.AddressString;
					mFrame.DataTownEdit.Text = mShadowBo.SupplierAddress.Town;
					mFrame.HomePageEdit.Text = mShadowBo.SupplierAddress.Homepage;
					mFrame.DataPostalCodeEdit.Text = mShadowBo.SupplierAddress.PostCode;
					mFrame.DataCountyEdit.Text = mShadowBo.SupplierAddress.County;
				}
				else
				{
					// Activate SupplierCode FieldPanel
					mFrame.SupplierCodeCheckBox.Checked = true;
					// Code mode: the panel is enabled and shows the stored code. The account is
					// only looked up once a company exists.
					mFrame.SupplierCodeFieldPanel.Enabled = true;
					mFrame.SupplierCodeFieldPanel.Text = mShadowBo.SupplierCode;
					if (CompanyExists())
					{
						try
						{
							// The VString and ObjectID wrappers are disposed after the lookup. A
							// VException leaves mPersAccShort null, so SupplierChanged then works
							// from empty address objects.
							using (VString supplierCodeVString = new VString(mShadowBo.SupplierCode))
							using (ObjectID companyOID = new ObjectID(this.mStateHelper.GetCompanyShort().ObjectID))
								mPersAccShort = PersonalAccountShort.GetPersonalAccountShortByCode(companyOID, false, supplierCodeVString);
						}
						catch (VException e)
						{
							mPersAccShort = null;
						}
						this.SupplierChanged();
					}
				}

				// The panel is required exactly when the checkbox is checked; RetrieveData relies
				// on this to block saving without a code.
				mFrame.SupplierCodeFieldPanel.Required = mFrame.SupplierCodeCheckBox.Checked;
				mFrame.NoteMemo.Text = mShadowBo.Note;

				// A stored exception is shown as "domain number: message", and an empty memo means
				// none is stored.
				if (mShadowBo.HasException)
				{
					ShowException(mShadowBo.ExceptionTransfer);
				}
				else
				{
					mFrame.ExceptionMemo.Text = "";
				}
			}
		}

		/// <summary>
		/// Does nothing unless something changed. A required but empty supplier code shows the
		/// translated message, clears and enables the address fields, and leaves both the shadow
		/// and the data source untouched.
		/// </summary>
		public override void RetrieveData()
		{
			if (!mChanged)
				return;

			if (mFrame.SupplierCodeFieldPanel.Required && string.IsNullOrEmpty(mFrame.SupplierCodeFieldPanel.Text))
			{
				DialogResult result = VarCom10.TVMessageDialog.MessageDlg(mErrorStringList.Strings[0], MessageBoxIcon.Information, System.Windows.Forms.MessageBoxButtons.OK, 0);
				SetDefaultFieldsSupplierAddress(true);
			}
			else
			{
				mShadowBo.CompanyID = mFrame.CompanyComboBox.Text;
				mShadowBo.Code = mFrame.ReferenceCodeEditField.Text;
				mShadowBo.RepresentativeNumber = mFrame.RepresentativeNumberEditField.Text;
				mShadowBo.BlockReason = mFrame.BlockReasonEditField.Text;
				// "*" is stored literally. Any other text goes through DateHelper.GetDbDate,
				// mirroring the display rule in FillData.
				if (mFrame.BlockFromDateField.Text.Equals("*"))
				{
					mShadowBo.BlockFromDate = "*";
				}
				else
				{
					mShadowBo.BlockFromDate = DateHelper.GetDbDate(mFrame.BlockFromDateField.Text);
				}

				if (mFrame.BlockUntilDateField.Text.Equals("*"))
				{
					mShadowBo.BlockUntilDate = "*";
				}
				else
				{
					mShadowBo.BlockUntilDate = DateHelper.GetDbDate(mFrame.BlockUntilDateField.Text);
				}
				mShadowBo.AreaManagerCode = mFrame.AreaManagerCodeEditField.Text;
				// SelectedIndex -1 (nothing chosen), or a missing list, stores
				// BooleanTypeEnum.Empty.
				int index = mFrame.BlockTypeComboBox.SelectedIndex;
				if (mBooleanTypeStringList != null && index >= 0)
				{
					mShadowBo.BlockEnum = mBooleanTypeStringList.GetEnum(index);
				}
				else
				{
					mShadowBo.BlockEnum = BooleanTypeEnum.Empty;
				}
				// Index 0 and below mean no user. Any other index is resolved through the user
				// list to its code.
				if (mFrame.UserComboBox.SelectedIndex <= 0)
				{
					mShadowBo.UserID = "";
				}
				else
				{
					int userIndex = mFrame.UserComboBox.SelectedIndex;
					User user = mUserStringList.GetObject(ref userIndex);
					mShadowBo.UserID = user.Code;
				}
				index = mFrame.SalesInformationComboBox.SelectedIndex;
				if (mSalesInformationStringList != null && index >= 0)
				{
					mShadowBo.SalesEnum = mSalesInformationStringList.GetEnum(index);
				}
				else
				{
					mShadowBo.SalesEnum = SalesInformationEnum.Empty;
				}

				//Supplier with or without address
				if (this.mShadowBo.HasSupplierCode)
				{
					mShadowBo.SupplierCode = mFrame.SupplierCodeFieldPanel.Text;
					mShadowBo.SupplierAddress = null;
				}
				else
				{
					mShadowBo.SupplierCode = "";

					if (mShadowBo.SupplierAddress == null)
					{
						mShadowBo.SupplierAddress = new Address();
					}

					// The selected entry's import code is stored. With nothing selected, the typed
					// text is kept, so a free-text value that FillData displayed round-trips
					// unchanged.
					int addressIndex = mFrame.CorrespondanceLanguageComboBox.SelectedIndex;
					if (mLanguageStringList != null && addressIndex > -1)
					{
						mShadowBo.SupplierAddress.LanguageID = mLanguageStringList.GetObject(ref addressIndex).ImportCode;
					}
					else
					{
						mShadowBo.SupplierAddress.LanguageID = mFrame.CorrespondanceLanguageComboBox.Text;
					}

					addressIndex = mFrame.DataCountryComboBox.SelectedIndex;
					if (mCountryCodeStringList != null && addressIndex > -1)
					{
						mShadowBo.SupplierAddress.Country = mCountryCodeStringList.GetObject(ref addressIndex).ImportCode;
					}
					else
					{
						mShadowBo.SupplierAddress.Country = mFrame.DataCountryComboBox.Text;
					}					mShadowBo.SupplierAddress.ShortName = mFrame.ShortAddressEdit.Text;
					mShadowBo.SupplierAddress.Fax = mFrame.FaxEdit.Text;
					mShadowBo.SupplierAddress.Email = mFrame.EmailEdit.Text;
					mShadowBo.SupplierAddress.Phone = mFrame.PhoneEdit.Text;
					mShadowBo.SupplierAddress.Name = mFrame.DataNameMemo.Text;
					mShadowBo.SupplierAddress.AddressString = mFrame.DataAddressMemo.Text;
					mShadowBo.SupplierAddress.Town = mFrame.DataTownEdit.Text;
					mShadowBo.SupplierAddress.Homepage = mFrame.HomePageEdit.Text;
					mShadowBo.SupplierAddress.PostCode = mFrame.DataPostalCodeEdit.Text;
					mShadowBo.SupplierAddress.County = mFrame.DataCountyEdit.Text;
				}

				mShadowBo.Note = mFrame.NoteMemo.Text;
				// The finished shadow becomes the data source's selected record.
				mDataSource.SetSelectedBo(mShadowBo);
			}
		}

		/// <summary>
		/// Order matters: the frame is bound and the shadow copied from the selected record before
		/// FillData reads it, and actions are refreshed last.
		/// </summary>
		public override void Initialize()
		{
			mFrame.SetState(this);
			mBo = mDataSource.GetSelected();
			if (mShadowBo != null)
				mShadowBo.Dispose();
			mShadowBo = new TransferAuditRepresentative(this.mBo);
			mDocumentController.SetBoInterface(this.mBo);
			FillData();
			mDocumentController.UpdateActions();
		}

		public override String GetId()
		{
			return STATE_ID;
		}

		/// <summary>
		/// Clears and disables the address fields, since they only mirror the account in code mode.
		/// Address objects are built from the account, or left empty when it is null; the fields
		/// are filled only in the first case. Then it marks the shadow as code mode and enables
		/// saving.
		/// </summary>
		public void SupplierChanged()
		{		
			SetDefaultFieldsSupplierAddress(false);

			if (mPersAccShort == null)
			{
				mPersonalAccountAddress = new PersonalAccountAddress();
				mPostalAddress = new PostalAddress();
			}
			else
			{
				mPersonalAccountAddress = new PersonalAccountAddress(mPersAccShort.GetPersonalAccountAddress());
				mPostalAddress = new PostalAddress(mPersonalAccountAddress.PostalAddress);
				this.FillFieldsAddress();

			}			                      
			mShadowBo.HasSupplierCode = true;
			EnableSave();			                          
		}

		/// <summary>
		/// Starts from an empty CompanyShort and uses the selected entry when the index is 0 or
		/// higher. If CheckCompany rejects the company, an empty one is stored instead, so
		/// CompanyExists returns false. A VException is reported through the document controller.
		/// </summary>
		public void CompanyChanged()
		{
			CompanyShort company = new CompanyShort();
			EnableSave();
			try
			{
				int index = mFrame.CompanyComboBox.SelectedIndex;
				if (index >= 0)
				{
					company = mAllCompanies.GetObject(ref index);
				}
				if (!mStateHelper.CheckCompany(company))
				{
					company = new CompanyShort();
				}
				mStateHelper.SetCompanyShort(company);
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
		}

		/// <summary>
		/// Produces "domain number: message" from the exception's parts.
		/// </summary>
		private void ShowException(VException ex)
		{
			mFrame.ExceptionMemo.Text = String.Format("{0} {1}: {2}", ex.Domain(), ex.ErrorNumber(), ex.Message);
		}

		/// <summary>
		/// Always clears every address field. True enables the fields for manual entry; false
		/// disables them.
		/// </summary>
		public void SetDefaultFieldsSupplierAddress(bool @checked)
		{
			//Clear the fields
			mFrame.CorrespondanceLanguageComboBox.SelectedIndex = -1;
			mFrame.DataCountryComboBox.SelectedIndex = -1;
			mFrame.FaxEdit.Text = "";
			mFrame.EmailEdit.Text = "";
			mFrame.PhoneEdit.Text = "";
			mFrame.DataNameMemo.Text = "";
			mFrame.DataAddressMemo.Text = "";
			mFrame.DataTownEdit.Text = "";
			mFrame.HomePageEdit.Text = "";
			mFrame.DataPostalCodeEdit.Text = "";
			mFrame.DataCountyEdit.Text = "";
			mFrame.ShortAddressEdit.Text = "";

			mFrame.CorrespondanceLanguageComboBox.Enabled = @checked;		
			mFrame.DataCountryComboBox.Enabled = @checked;
			mFrame.FaxEdit.Enabled = @checked;
			mFrame.EmailEdit.Enabled = @checked;
			mFrame.PhoneEdit.Enabled = @checked;
			mFrame.DataNameMemo.Enabled = @checked;
			mFrame.DataAddressMemo.Enabled = @checked;
			mFrame.DataTownEdit.Enabled = @checked;
			mFrame.HomePageEdit.Enabled = @checked;
			mFrame.DataPostalCodeEdit.Enabled = @checked;
			mFrame.DataCountyEdit.Enabled = @checked;
			mFrame.ShortAddressEdit.Enabled = @checked;
		}

		/// <summary>
		/// Outside an update, checking the box restores the account's code and address if the
		/// shadow is in code mode; unchecking it blanks the code and opens the address fields. The
		/// two flags flip in every case, for example HasSupplierCode true becomes false and
		/// HasSupplierAddress becomes true.
		/// </summary>
		public void SupplierCodeCheckBoxClick()
		{
			if (!mDocumentController.IsInUpdate())
			{
				if (mFrame.SupplierCodeCheckBox.Checked)
				{
					//clear the code FiledPanel and set default value of the fields
					SetDefaultFieldsSupplierAddress(false);
					if (mShadowBo.HasSupplierCode)
					{
						mFrame.SupplierCodeFieldPanel.Text = mPersAccShort.GetCode().ToString();
						FillFieldsAddress();
					}
					else
					{
						mFrame.SupplierCodeFieldPanel.Text = "";
					}
				}
				else
				{
					mFrame.SupplierCodeFieldPanel.Text = "";
					SetDefaultFieldsSupplierAddress(true);
				}
			}
			mShadowBo.HasSupplierCode = (mShadowBo.HasSupplierCode == false);
			mShadowBo.HasSupplierAddress = (mShadowBo.HasSupplierCode == false);

			mFrame.SupplierCodeFieldPanel.Required = mFrame.SupplierCodeCheckBox.Checked;
			mFrame.SupplierCodeFieldPanel.Enabled = mFrame.SupplierCodeCheckBox.Checked;
		}

		/// <summary>
		/// Needs mPersAccShort, mPersonalAccountAddress and mPostalAddress to be set, as
		/// SupplierChanged does before calling it. It copies the account code into the shadow and
		/// the address values into the fields.
		/// </summary>
		public void FillFieldsAddress()
		{
			mShadowBo.SupplierCode = mPersAccShort.GetCode().ToString();
			mFrame.CorrespondanceLanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndex(mPersonalAccountAddress.CorrespondanceLanguage);
			string importCode = mPostalAddress.Country.ImportCode;
			mFrame.DataCountryComboBox.SelectedIndex = this.mCountryCodeStringList.GetIndexForImportCode(ref importCode);
			mFrame.FaxEdit.Text = mPersonalAccountAddress.Fax;
			mFrame.EmailEdit.Text = mPersonalAccountAddress.Email;
			mFrame.PhoneEdit.Text = mPersonalAccountAddress.Phone;
			mFrame.HomePageEdit.Text = mPersonalAccountAddress.Url;
			mFrame.DataNameMemo.Text = mPostalAddress.Name;
			mFrame.DataAddressMemo.Text = mPostalAddress.Street;
			mFrame.DataTownEdit.Text = mPostalAddress.Town;
			mFrame.DataPostalCodeEdit.Text = mPostalAddress.PostalCode;
			mFrame.DataCountyEdit.Text = mPostalAddress.Region;
			mFrame.ShortAddressEdit.Text = mPersonalAccountAddress.ShortAddress;	                
		}

		/// <summary>
		/// Reloads the block type and sales combos from their string lists, so they show the lists'
		/// current strings.
		/// </summary>
		public override void TranslationStarted()
		{
			mFrame.BlockTypeComboBox.Items.Clear();
			mFrame.BlockTypeComboBox.Items.AddRange(mBooleanTypeStringList.Strings.ToArray());
			mFrame.SalesInformationComboBox.Items.Clear();
			mFrame.SalesInformationComboBox.Items.AddRange(mSalesInformationStringList.Strings.ToArray());
		}

		/// <summary>
		/// Exposes the helper that holds the chosen company.
		/// </summary>
		public virtual VAccountingStateHelper GetStateHelper()
		{
			return mStateHelper;
		}

		/// <summary>
		/// True once CompanyChanged has stored a company that is not new.
		/// </summary>
		public virtual bool CompanyExists()
		{
			return mStateHelper.GetCompanyShort().IsNew()==false;
		}

		/// <summary>
		/// Returns a new VCurrency on each call, with DecimalPlaces set to -3.
		/// </summary>
		public virtual VCurrency GetForeignCurrency()
		{
			VCurrency foreignCurrency = null;
			foreignCurrency = new VCurrency();
			foreignCurrency.DecimalPlaces = -3;
			return foreignCurrency;
		}

		/// <summary>
		/// Runs when the code panel has changed or a display is forced, and needs a company picked
		/// first. The filter holds the typed code, the supplier account type, the helper's company
		/// and excludes one-off accounts. On OK with a selected account, its code goes into the
		/// panel and SupplierChanged loads its address.
		/// </summary>
		public void SearchPersonalAccount(bool mustShow)
		{
			try
			{
				if (mFrame.SupplierCodeFieldPanel.IsChanged() || mustShow)
				{
					if (!HasCompany())
					{
						throw new InternalException("Select a company first!");
					}
						
					using (PersonalAccountFilter personalAccountFilter = new PersonalAccountFilter())
					{
						using (VString vstringFilter = new VString(mFrame.SupplierCodeFieldPanel.Text))
						{
							personalAccountFilter.SetCode(vstringFilter);
						}
						personalAccountFilter.SetPersonalAccountType(PersonalAccountTypeEnum.PersonalAccountSuppliers);
						personalAccountFilter.SetCompany(this.mStateHelper.GetCompanyShort());
						personalAccountFilter.SetOneOffAccount(false);
						if (mustShow || mFrame.SupplierCodeFieldPanel.Text.Length != 0 || mustShow)
						{
							if (mPersonalAccountSelectionDialog.ShowForm(personalAccountFilter, false, mustShow) == DialogResult.OK)
							{
								mPersAccShort = mPersonalAccountSelectionDialog.GetSelectedAccount();
								if (mPersAccShort != null)
								{
									mFrame.SupplierCodeFieldPanel.Text = mPersAccShort.GetCode().ToString();

									SupplierChanged();
								}
							}
						}
					}
				}
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
		}

		/// <summary>
		/// No cell formatting is provided for any cell.
		/// </summary>
		public VarCom10.VCellFormatter GetCellFormatter(int row, int column)
		{
			return null;
		}

		/// <summary>
		/// Intentionally empty: actions are refreshed through the document controller in
		/// Initialize.
		/// </summary>
		public override void UpdateActions()
		{}

		/// <summary>
		/// This state never offers printing.
		/// </summary>
		public override bool IsPrintable()
		{
			return false;
		}

		/// <summary>
		/// Treats the company as chosen when looking up the combo text raises no VException,
		/// whatever index the lookup returns.
		/// </summary>
		private bool HasCompany()
		{
			bool result;
			try
			{
				mAllCompanies.GetIndex(mFrame.CompanyComboBox.Text);
				result = true;
			}
			catch (VException exception)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns the company named by the combo text, or throws an InternalException when
		/// HasCompany is false.
		/// </summary>
		private CompanyShort GetCompany()
		{
			CompanyShort result;
			if (HasCompany())
			{
				result = mAllCompanies.GetObject(mFrame.CompanyComboBox.Text);
			}
			else
			{
				throw new InternalException("TransferAuditRepresentativeDetailState::GetCompany: no company selected!");
			}
			return result;
		}

		/// <summary>
		/// True for null, "" and "*", the values that FillData shows unconverted; false for
		/// anything else.
		/// </summary>
		private bool IsDefaultOrEmpty(string value)
		{
			bool result;
			if (!string.IsNullOrEmpty(value) && !value.Equals("*"))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
			
		/// <summary>
		/// When disposing, the base Dispose runs in the finally block, so it still happens if
		/// releasing the state's resources throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
