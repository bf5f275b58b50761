/*
 * Builds a vertically stacked panel of input rows for a payroll certificate request and reads the
 * entered values back into an EelPreset. InitPanel disposes the old controls, resets the layout
 * cursor yPos and creates the rows. Which rows appear depends on the reason-of-delivery preset and
 * on the employment's type of earned income. Add places only the visible rows and moves yPos down
 * by each one's height, while Del removes a row and pulls the rows below it up. Change listeners
 * rebuild parts of the layout afterwards, with mVorherigeEntgeltart remembering which income-type
 * rows are currently shown. For preset 03, ticking DauEntgErh fills up to three month/amount pairs
 * from the absent-time record whose id was passed to SetOidAbsentTimeTP.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using PersonnelGui;
using PReportsWrapper;
using VarCom10;

namespace VEEL
{
  public partial class TVEELSpecificationsPanel3 : TVPanel
  {
    /// <summary>
    /// InitPanel assigns these rows and constructs most of them even when they are hidden, so
    /// GetEelPreset can read them. The exceptions are StatisticalValue0, 1 and 3 to 6, BruttoAbw
    /// and VereinbBrutto, which InitPanel creates only in the matching income-type branch and which
    /// can therefore be null.
    /// </summary>
    public BooleanRow ResponseEel;
    public BooleanRow WorkDisease;
    public StatisticalValueRow StatisticalValue0;
    public StatisticalValueRow StatisticalValue1;
    public StatisticalValueRow StatisticalValue2;
    public StatisticalValueRow StatisticalValue3;
    public StatisticalValueRow StatisticalValue4;
    public StatisticalValueRow StatisticalValue5;
    public StatisticalValueRow StatisticalValue6;
    public EnumsRow<EELAnspruchAufBezahlteFreistellungEnum> KeineFreiSt;
    public IntRow BegrzFreiSt;
    public TextRow UnfallAz;
    public DateRow Vtag;
    public IkuvRow Ikuv;
    public AmountRow FreistZuschl;
    public EnumsRow<EELGrundAvEnum> GrundAv;
    public ValueTypeRow Wertart;
    public EnumsRow<EELEntgeltartEnum> Entgeltart;
    public BooleanRow BruttoAbw;
    public AmountRow VereinbBrutto;
    public DateRow AbwZeitraumAel;
    public BooleanRow OnlyPeriodsBefore;
    public EnumsRow<RecipientEnum> RecipientSW;
    public BooleanRow AnrVorErk;
    public BooleanRow DauEntgErh;
    public ThreeDatesRow DreiMonate;
    public ThreeAmountsRow DreiBrutto;

    /// <summary>
    /// True for presets 01, 04, 11, 12, 21, 22 and 31, for which the first block of
    /// EntgeltartVComboBoxChange swaps hours rows and wage rows.
    /// </summary>
    private bool mEntgeltartig;
    /// <summary>
    /// True only for preset EELRODP_03; it shows the headline groups, DreiMonate and DreiBrutto,
    /// and wires their listeners.
    /// </summary>
    private bool mAbgabegrund03;
    private HeadlineRow mHrBezAStd;
    private HeadlineRow mHrUnbezAStd;
    private LabelRow mDauEntgErhLabel;

    private EELReasonOfDeliveryPresetEnum mRodpe;
    /// <summary>
    /// Owned by the panel: created in the constructor, refilled by Assign in every InitPanel call
    /// and disposed in Dispose.
    /// </summary>
    private readonly PersonnelBosEEWrapper.Employment mEmployment;
    /// <summary>
    /// Id of the absent-time record that DauEntgErhChecked loads; SetOidAbsentTimeTP must set it
    /// before the DauEntgErh checkbox is ticked.
    /// </summary>
    private string mOidEEAbsentTimeTP;
    private bool mIsAbwZeitraumAel;
    /// <summary>
    /// Compared with the employment's entry date in MSmitEintritt; a null value makes that method
    /// return true.
    /// </summary>
    private VDate mDateEEAbsentTimeTP;
    /// <summary>
    /// Income-type layout currently shown, as 1, 2 or 3; InitPanel sets it in the hour, wage or
    /// peace-rate branch, and EntgeltartVComboBoxChange compares it with the new selection.
    /// </summary>
    private int mVorherigeEntgeltart;
    /// <summary>
    /// Extra gap that Add puts after each visible row; InitPanel sets it to 2 only while placing
    /// AbwZeitraumAel and OnlyPeriodsBefore.
    /// </summary>
    private int mHigh;
    /// <summary>
    /// Top coordinate for the next row Add places; Add increases it and Del decreases it.
    /// </summary>
    private int yPos;
    private int mCountTest;
    public TVEELSpecificationsPanel3 ()
    {
      // Created once here so that each InitPanel can Assign into the same object and Dispose can
      // release it.
      mEmployment = new PersonnelBosEEWrapper.Employment();
    }
    /// <summary>
    /// Rebuilds the whole panel for a preset and an employment; it can be called again and every
    /// call starts from an empty control list.
    /// </summary>
    public void InitPanel (EELReasonOfDeliveryPresetEnum eelReasonOfDeliveryPresetEnum, EEEmployment employment, VDate dateEEAbsentTimeTP)
    {
      mDateEEAbsentTimeTP = dateEEAbsentTimeTP;

      // Walks backwards so that disposed children leaving the collection do not shift indices
      // still to be visited; Controls.Clear then empties anything that is left.
      for (int i = Controls.Count - 1; i >= 0; i--)
        Controls[i].Dispose();
      Controls.Clear();
      // Layout restarts one pixel from the top with no extra gap; Add advances yPos from here.
      yPos = 1;
      mHigh = 0;
      mRodpe = eelReasonOfDeliveryPresetEnum;
      mAbgabegrund03 = mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03;
      // Preset 23 counts both as isAU and as isUVorSchutz, so it gets the release-from-work rows
      // and the accident rows.
      bool isAU = mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_02 || mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_23;
      bool isUVorSchutz = mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_21 || mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_22 || mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_23;
      mEntgeltartig =  mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_01 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_04 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_11 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_12 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_21 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_22 ||
                      mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_31;
      mIsAbwZeitraumAel = mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_01 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_04 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_11 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_12 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_21 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_22 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_31 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_41 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_41 ||
                          mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_51;
      bool isSterbegeld = mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_99;

      // Employment-Objekt wird vorbereitet, weil die Angaben für das Panel benötigt werden
      mEmployment.Assign(employment.GetEmployment());

      // The response checkbox is shown for every preset except 00, 41, 42 and 51.
      ResponseEel = Add(new BooleanRow("Rückmeldung EEL", true), mRodpe != EELReasonOfDeliveryPresetEnum.EELRODP_00 && mRodpe != EELReasonOfDeliveryPresetEnum.EELRODP_41 && mRodpe != EELReasonOfDeliveryPresetEnum.EELRODP_42 && mRodpe != EELReasonOfDeliveryPresetEnum.EELRODP_51);

      // The social-insurance recipient row is visible only for preset 99.
      RecipientSW = Add(new EnumsRow<RecipientEnum>("zuständiger SV-Träger", new RecipientEnumStringList(), 270, true), isSterbegeld);

      if (mIsAbwZeitraumAel)
      {
        // With mHigh at 2, a row of height 20 placed at yPos 1 leaves the next row at 23 instead
        // of 21.
        mHigh = 2;
      }
      AbwZeitraumAel = Add(new DateRow("abweich. Beginn Arbeitsentgelt", true), mIsAbwZeitraumAel);
      OnlyPeriodsBefore = Add(new BooleanRow("nur Zeitraum vor AU", true), mIsAbwZeitraumAel);
      // Reset so that all later rows are packed without a gap.
      mHigh = 0;
      if (mAbgabegrund03)
      {
        // For preset 03 a change of the deviating begin date unticks DauEntgErh, because the
        // months it filled were computed from the old date.
        AbwZeitraumAel.AddChangedListener(AbwZeitraumAelChanged);
      }

      if (mAbgabegrund03)
      {
              // Preset 03 pulls the label up 6 px and the checkbox up another 6 px, then adds 1 px
              // after DreiBrutto, so that block sits 11 px tighter than plain stacking.
              yPos=yPos-6;
      }
      mDauEntgErhLabel = Add(new LabelRow("dauerhafte Entgelterhöhung"), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03);

      if (mAbgabegrund03)
      {
              yPos=yPos-6;
      }
      // The second constructor argument is the negation of MSmitEintritt, which reads mEmployment
      // and therefore depends on the Assign call above having run first.
      DauEntgErh = Add(new BooleanRow("im Bescheinigungszeitraum", !MSmitEintritt()), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03);
      if (mAbgabegrund03)
      {
        DauEntgErh.AddChangedListener(DauEntgErhChecked);
      }
      // The month and amount rows exist for every preset but are placed only for 03;
      // SetDauEntgErhFields enables their fields.
      DreiMonate = Add(new ThreeDatesRow("Monate", false), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03);
      DreiBrutto = Add(new ThreeAmountsRow( "Bruttoentgelte (in Euro)", 6, 2, false), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03);
      if (mAbgabegrund03)
      {
              yPos=yPos+1;
      }
      // Ende der Initialisierung DreiMonate

      WorkDisease = Add(new BooleanRow("Berufskrankheit", true), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_21 ||
                                                           mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_23);
      StatisticalValue2 = Add(new StatisticalValueRow("SV-freie SFN-Zuschläge", true),
                              mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_21 ||
                              mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_22);
      KeineFreiSt = Add(new EnumsRow<EELAnspruchAufBezahlteFreistellungEnum>("Anspruch bezahlte Freistellung", new EELAnspruchAufBezahlteFreistellungEnumStringList(), 270, true), isAU);

      // The listener shows the Tage row only for a specific entitlement value; BegrzFreiSt starts
      // out visible whenever isAU is true.
      if (isAU)
        KeineFreiSt.AddChangedListener(KeineFreiStVComboBoxChange);

      BegrzFreiSt = Add(new IntRow("Tage", 2, true), isAU);
      UnfallAz = Add(new TextRow("Unfallaktenzeichen", 20, true), isUVorSchutz);
      Vtag = Add(new DateRow("Tag des Versicherungsfalles", true), isUVorSchutz);
      Ikuv = Add(new IkuvRow("Institutionskennzeichen", true), isUVorSchutz);
      FreistZuschl = Add(new AmountRow("Ausgefallene Zuschläge", true), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_23);
      GrundAv = Add(new EnumsRow<EELGrundAvEnum>("Grund der Anforderung", new EELGrundAvEnumStringList(), 360, true), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_41);
      Wertart = Add(new ValueTypeRow("VWL-Anwenderwertart", true), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_11 ||
                                                             mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_12 ||
                                                             mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_22 ||
                                                             mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_31);
      // The preselected entry is the employment's income type converted to int plus one; for
      // example, a converted value of 1 preselects entry 2. The row is shown for the mEntgeltartig
      // presets and for 03.
      Entgeltart = Add(new EnumsRow<EELEntgeltartEnum>("Entgeltart", new EELEntgeltartEnumStringList(), (EELEntgeltartEnum)Convert.ToInt32(employment.GetEmployment().GetTypeOfEarnedIncome()) + 1, 230, true), mEntgeltartig || mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_03 );

      // A single handler serves both presets, because its two blocks check mEntgeltartig and
      // mAbgabegrund03 separately.
      if (mEntgeltartig || mAbgabegrund03)
      {
        Entgeltart.AddChangedListener(EntgeltartVComboBoxChange);

      }

      // Hourly income gets hours rows for mEntgeltartig presets and, for preset 03 only, the paid
      // and unpaid hours groups; mVorherigeEntgeltart records layout 1.
      if (employment.GetEmployment().GetTypeOfEarnedIncome() == TypeOfEarnedIncomEnum.TOEI_Hour)
      {
        StatisticalValue0 = Add(new StatisticalValueRow("Arbeitsstunden", true), mEntgeltartig);
        StatisticalValue1 = Add(new StatisticalValueRow("Mehrarbeitsstunden", true), mEntgeltartig);

        // Überschriften DreiMonate Monate
        // Statistische Felder für Monatsstunden DREI Monate aus dem Beschäftigungsformular
        mHrBezAStd = new HeadlineRow("bezahlte Arbeitsstunden");
        Add(mHrBezAStd, mAbgabegrund03);
        // Setting Left after Add overrides the x of -180 that Add assigned, indenting the headline
        // while keeping the top that Add computed.
        mHrBezAStd.Left = 120;
        StatisticalValue3 = Add(new StatisticalValueRow("insgesamt", true), mAbgabegrund03);
        StatisticalValue4 = Add(new StatisticalValueRow("Mehrarbeit", true), mAbgabegrund03);

        mHrUnbezAStd = new HeadlineRow("unbezahlte Arbeitsstunden");
        Add(mHrUnbezAStd, mAbgabegrund03);
        mHrUnbezAStd.Left = 120;
        StatisticalValue5 = Add(new StatisticalValueRow("unentschuldigt", true), mAbgabegrund03);
        StatisticalValue6 = Add(new StatisticalValueRow("entschuldigt", true), mAbgabegrund03);
        mVorherigeEntgeltart = 1;
      }
      // Wage income gets the deviating-gross checkbox and the agreed gross amount, and records
      // layout 2.
      if (employment.GetEmployment().GetTypeOfEarnedIncome() == TypeOfEarnedIncomEnum.TOEI_Wage)
      {
        BruttoAbw = Add(new BooleanRow("Brutto abweichend", true), mEntgeltartig);
        VereinbBrutto = Add(new AmountRow("Vereinbartes Brutto", true), mEntgeltartig);
        //Holt sich den Wert aus dem Personalstammblatt
        VereinbBrutto.VNumberField.SetFixed(mEmployment.GetEarnedIncome());
        mVorherigeEntgeltart = 2;
      }

      // Peace-rate income gets the deviating-gross checkbox but no agreed amount, plus the same
      // hours groups as hourly income, and records layout 3.
      if (employment.GetEmployment().GetTypeOfEarnedIncome() == TypeOfEarnedIncomEnum.TOEI_Peace_rate)
      {
        BruttoAbw = Add(new BooleanRow("Brutto abweichend", true), mEntgeltartig);
        mHrBezAStd = new HeadlineRow("bezahlte Arbeitsstunden");
        Add(mHrBezAStd, mAbgabegrund03);
        mHrBezAStd.Left = 120;
        StatisticalValue3 = Add(new StatisticalValueRow("insgesamt", true), mAbgabegrund03);
        StatisticalValue4 = Add(new StatisticalValueRow("Mehrarbeit", true), mAbgabegrund03);

        mHrUnbezAStd = new HeadlineRow("unbezahlte Arbeitsstunden");
        Add(mHrUnbezAStd, mAbgabegrund03);
        mHrUnbezAStd.Left = 120;
        StatisticalValue5 = Add(new StatisticalValueRow("unentschuldigt", true), mAbgabegrund03);
        StatisticalValue6 = Add(new StatisticalValueRow("entschuldigt", true), mAbgabegrund03);
        mVorherigeEntgeltart = 3;
      }

      AnrVorErk = Add(new BooleanRow("Sind anrechenbare Vorerkrankungen zu melden?", true), mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_11 || mRodpe == EELReasonOfDeliveryPresetEnum.EELRODP_12);
      // Overrides the x of -180 that Add assigned; only the horizontal position changes.
      AnrVorErk.Left = 35;
    }
    /// <summary>
    /// Copies every row into a new EelPreset, including rows hidden for the current preset.
    /// InitPanel must have run first, because most rows are dereferenced without null checks.
    /// </summary>
    public EelPreset GetEelPreset ()
    {
      var result = new EelPreset();
      result.SetResponseEel(ResponseEel.VCheckBox.Checked);
      result.SetWorkDisease(WorkDisease.VCheckBox.Checked);
      // Rows that were not created for this income type report an empty object id.
      result.SetOidStatValue0(StatisticalValue0 == null ? "" : StatisticalValue0.GetObjectId());
      result.SetOidStatValue1(StatisticalValue1 == null ? "" : StatisticalValue1.GetObjectId());
      result.SetOidStatValue2(StatisticalValue2 == null ? "" : StatisticalValue2.GetObjectId());
      result.SetOidStatValue3(StatisticalValue3 == null ? "" : StatisticalValue3.GetObjectId());
      result.SetOidStatValue4(StatisticalValue4 == null ? "" : StatisticalValue4.GetObjectId());
      result.SetOidStatValue5(StatisticalValue5 == null ? "" : StatisticalValue5.GetObjectId());
      result.SetOidStatValue6(StatisticalValue6 == null ? "" : StatisticalValue6.GetObjectId());
      result.SetKeineFreiSt(KeineFreiSt.GetInt());
      // Zero or negative day counts are stored as 0.
      if (BegrzFreiSt.VNumberField.GetInt() > 0)
      {
        result.SetBegrzFreiSt(BegrzFreiSt.VNumberField.GetInt());
      }
      else
      {
        result.SetBegrzFreiSt(0);
      }
      result.SetUnfallAz(UnfallAz.VEdit.Text);
      result.SetVtag(Vtag.VDateField.GetVDate());
      result.SetIkuv(Ikuv.GetIKNr());
      result.SetFreistZuschl(FreistZuschl.VNumberField.GetFixed());
      result.SetGrundAv(GrundAv.GetInt());
      result.SetOidValueType(Wertart.GetOidValueType());
      result.SetEntgeltart(Entgeltart.GetInt());
      result.SetBruttoAbw(BruttoAbw == null ? false : BruttoAbw.VCheckBox.Checked);

      // The agreed gross is taken only when its row exists and Entgeltart is 2; otherwise a zero
      // with two decimals is sent, and that temporary value is disposed when the using block ends.
      if (VereinbBrutto == null || Entgeltart.GetInt() != 2 )
      {
    	  using(var zeroFixed = new VFixed(0, 2))
    	  {
          result.SetVereinbBrutto(zeroFixed);
    	  }
      }
      else
      {
        result.SetVereinbBrutto(VereinbBrutto.VNumberField.GetFixed());
      }
      // The begin date is moved to the first day of its month, so an entry on the 15th is stored
      // as the 1st.
      result.SetAbwZeitraumAel(AbwZeitraumAel.VDateField.GetVDate().GetFirstDayOfMonth());
      result.SetOnlyPeriodsBefore(OnlyPeriodsBefore.VCheckBox.Checked);
      result.SetRecipient(RecipientSW.GetInt());
      result.SetAnrVorErk(AnrVorErk.VCheckBox.Checked);
      // Abgabegrund03
      result.SetDauEntgErh(DauEntgErh.VCheckBox.Checked);

      // The three months and gross amounts are copied only while the checkbox is ticked; otherwise
      // they are not set on the result.
      if (DauEntgErh.VCheckBox.Checked)
      {
        result.SetMonat1(DreiMonate.GetDate1());
        result.SetMonat2(DreiMonate.GetDate2());
        result.SetMonat3(DreiMonate.GetDate3());
        result.SetBrutto1(DreiBrutto.GetValue1());
        result.SetBrutto2(DreiBrutto.GetValue2());
        result.SetBrutto3(DreiBrutto.GetValue3());
      }
      return result;
    }
    public void SetOidAbsentTimeTP (string oidAbsentTimeTP)
    {
      mOidEEAbsentTimeTP = oidAbsentTimeTP;
    }
    /// <summary>
    /// Returns null when the preset does not show the begin-date row. If the field has text, the
    /// first of its month is returned, so any day in a month yields the 1st of that month. If the
    /// field is empty, the field's own value is returned unchanged.
    /// </summary>
    public VDate GetAbwZeitraumAel ()
    {
      return mIsAbwZeitraumAel ? AbwZeitraumAel.VDateField.Text.Length > 0 ? AbwZeitraumAel.VDateField.GetVDate()
        .GetFirstDayOfMonth() : AbwZeitraumAel.VDateField.GetVDate() : null;
    }

    /// <summary>
    /// Value 01 shows the day-count row, and 00, 02 and 03 hide it; any other value leaves its
    /// visibility as it was.
    /// </summary>
    private void KeineFreiStVComboBoxChange (object sender, EventArgs e)
    {
      switch (KeineFreiSt.GetEnum())
      {
        case EELAnspruchAufBezahlteFreistellungEnum.EELAABF_01:
          BegrzFreiSt.Visible = true;
          break;
        case EELAnspruchAufBezahlteFreistellungEnum.EELAABF_00:
        case EELAnspruchAufBezahlteFreistellungEnum.EELAABF_02:
        case EELAnspruchAufBezahlteFreistellungEnum.EELAABF_03:
          BegrzFreiSt.Visible = false;
          break;
      }
    }


    /// <summary>
    /// Adjusts rows when the income type changes. The first block runs for mEntgeltartig presets
    /// and the second for preset 03, and since 03 is not in the mEntgeltartig list at most one of
    /// them acts. Rows added here are appended at the current yPos, below the last row, while Del
    /// closes the gaps left by removed rows.
    /// </summary>
    private void EntgeltartVComboBoxChange (object Sender, EventArgs e)
    {
      if (mEntgeltartig && mVorherigeEntgeltart != Entgeltart.GetInt())
      {
        switch (mVorherigeEntgeltart)
        {
          // Switching from hours to 2 removes both hours rows and appends BruttoAbw and a
          // prefilled VereinbBrutto; switching to 3 appends only BruttoAbw.
          case 1:
            Del(StatisticalValue0);
            Del(StatisticalValue1);
            if (Entgeltart.GetInt() == 2 || Entgeltart.GetInt() == 3)
            {
              BruttoAbw = Add(new BooleanRow("Brutto abweichend", true), true);
            }
            if (Entgeltart.GetInt() == 2)
            {
              // 2.) vereinbartes Brutto
              VereinbBrutto = Add(new AmountRow("Vereinbartes Brutto", true), true);
              //Holt sich den Wert aus dem Personalstammblatt
              VereinbBrutto.VNumberField.SetFixed(mEmployment.GetEarnedIncome());
            }
            break;
          // Going from wage to peace rate keeps BruttoAbw and drops only the agreed amount,
          // because layout 3 has no VereinbBrutto.
          case 2:
            if (Entgeltart.GetInt() == 1)
            {
              Del(BruttoAbw);
              Del(VereinbBrutto);
              StatisticalValue0 = Add(new StatisticalValueRow("Arbeitsstunden", true), true);
              StatisticalValue1 = Add(new StatisticalValueRow("Mehrarbeitsstunden", true), true);
            }
            if (Entgeltart.GetInt() == 3)
            {
              Del(VereinbBrutto);
            }
            break;
          // Going from peace rate to wage keeps the existing BruttoAbw and appends the agreed
          // amount.
          case 3:
            if (Entgeltart.GetInt() == 1)
            {
              Del(BruttoAbw);
              StatisticalValue0 = Add(new StatisticalValueRow("Arbeitsstunden", true), true);
              StatisticalValue1 = Add(new StatisticalValueRow("Mehrarbeitsstunden", true), true);
            }
            if (Entgeltart.GetInt() == 2)
            {
              // 2.) vereinbartes Brutto
              VereinbBrutto = Add(new AmountRow("Vereinbartes Brutto", true), true);
              //Holt sich den Wert aus dem Personalstammblatt
              VereinbBrutto.VNumberField.SetFixed(mEmployment.GetEarnedIncome());
            }

            break;
        }
      }
      if (mAbgabegrund03)
      {

        // For preset 03 the paid and unpaid hours groups belong to layouts 1 and 3 only, so they
        // are removed when switching to 2, re-added when leaving 2, and left alone between 1 and
        // 3.
        switch (mVorherigeEntgeltart)
        {
          case 1:
            if (Entgeltart.GetInt() == 2)
            {
              //AG03 von bezahlter Zeit auf vereinbartes Brutto
              Del(mHrBezAStd);
              Del(StatisticalValue3);
              Del(StatisticalValue4);
              Del(mHrUnbezAStd);
              Del(StatisticalValue5);
              Del(StatisticalValue6);
            }
            break;
          case 2:
            if (Entgeltart.GetInt() == 1 || Entgeltart.GetInt() == 3)
            {
              //AG03 von vereinbarter Brutto auf bezahlte Zeit bzw. Pauschalzeit
              mHrBezAStd = new HeadlineRow("bezahlte Arbeitsstunden");
              Add(mHrBezAStd, mAbgabegrund03);
              mHrBezAStd.Left = 120;
              StatisticalValue3 = Add(new StatisticalValueRow("insgesamt", true), mAbgabegrund03);
              StatisticalValue4 = Add(new StatisticalValueRow("Mehrarbeit", true), mAbgabegrund03);

              mHrUnbezAStd = new HeadlineRow("unbezahlte Arbeitsstunden");
              Add(mHrUnbezAStd, mAbgabegrund03);
              mHrUnbezAStd.Left = 120;
              StatisticalValue5 = Add(new StatisticalValueRow("unentschuldigt", true), mAbgabegrund03);
              StatisticalValue6 = Add(new StatisticalValueRow("entschuldigt", true), mAbgabegrund03);
            }
            break;
          case 3:
            if (Entgeltart.GetInt() == 2)
            {
              //AG03 Pauschal auf abweichendes Monatsbrutto
              Del(mHrBezAStd);
              Del(StatisticalValue3);
              Del(StatisticalValue4);
              Del(mHrUnbezAStd);
              Del(StatisticalValue5);
              Del(StatisticalValue6);
            }

            break;
        }
      }
      // Stored even when no branch matched, so the next change compares against the selection now
      // visible.
      mVorherigeEntgeltart = Entgeltart.GetInt();
    }

    //Bei Abgabegrund03

    private bool MSmitEintritt ()
    {
      // Eintritt im Bescheinigungszeitraum
      return mDateEEAbsentTimeTP == null || (mEmployment.GetDateOfEntry().GetMonth() == mDateEEAbsentTimeTP.GetMonth() && mEmployment.GetDateOfEntry().GetYear() == mDateEEAbsentTimeTP.GetYear());
    }
    // Anzahl der eingetragenen Daten Datum und Brutto setzen
    private void SetDauEntgErhFields (List<VDate> daten)
    {
      // A null list counts as zero entries and leads to the clearing case.
      int counter = 0;
      if (daten != null)
      {
        counter = daten.Count;
      }
      // Zero entries clears and disables all three pairs. One, two or three entries fill and
      // enable that many pairs from the front, and only the date fields receive values. Pairs
      // beyond the count are not touched, and a list of more than three entries matches no case,
      // so nothing changes.
      switch (counter)
      {
        case 0:
          // Kein Feld wird eingeblendet, die Drei-Monatsfelder werden geleert
          DreiMonate.VDateField3.SetDate("");
          DreiBrutto.VNumberField3.SetFixed(new VFixed(0, 2));
          DreiMonate.VDateField3.Enabled = false;
          DreiBrutto.VNumberField3.Enabled = false;
          DreiMonate.VDateField2.SetDate("");
          DreiBrutto.VNumberField2.SetFixed(new VFixed(0, 2));
          DreiMonate.VDateField2.Enabled = false;
          DreiBrutto.VNumberField2.Enabled = false;
          DreiMonate.VDateField1.SetDate("");
          DreiBrutto.VNumberField1.SetFixed(new VFixed(0, 2));
          DreiMonate.VDateField1.Enabled = false;
          DreiBrutto.VNumberField1.Enabled = false;
          break;
        case 1:
          // Ein Feld wird eingeblendet
          DreiMonate.VDateField1.SetDate(daten[0]);
          DreiMonate.VDateField1.Enabled = true;
          DreiBrutto.VNumberField1.Enabled = true;
          break;
        case 2:
          // Zwei Felder werden eingeblendet
          DreiMonate.VDateField2.SetDate(daten[1]);
          DreiMonate.VDateField2.Enabled = true;
          DreiBrutto.VNumberField2.Enabled = true;
          DreiMonate.VDateField1.SetDate(daten[0]);
          DreiMonate.VDateField1.Enabled = true;
          DreiBrutto.VNumberField1.Enabled = true;
          break;
        case 3:
          DreiMonate.VDateField3.SetDate(daten[2]);
          DreiMonate.VDateField3.Enabled = true;
          DreiBrutto.VNumberField3.Enabled = true;
          DreiMonate.VDateField2.SetDate(daten[1]);
          DreiMonate.VDateField2.Enabled = true;
          DreiBrutto.VNumberField2.Enabled = true;
          DreiMonate.VDateField1.SetDate(daten[0]);
          DreiMonate.VDateField1.Enabled = true;
          DreiBrutto.VNumberField1.Enabled = true;
          break;
      }
    }

    // Bei Abgabegrund03: die Monate des Bemessungszeitraums der Fehlzeit übernehmen bzw. leeren
    private void DauEntgErhChecked (object sender, EventArgs e)
    {
      // When ticked, the absent-time record is loaded by mOidEEAbsentTimeTP and asked for its
      // assessment months, using the employment and the normalised begin date; when unticked, null
      // is passed so all three pairs are cleared.
      if (DauEntgErh.VCheckBox.Checked)
      {
        SetDauEntgErhFields(EEAbsentTimeTP.GetEEAbsentTimeTP(mOidEEAbsentTimeTP).GetAssessmentMonths(mEmployment, GetAbwZeitraumAel()));
      }
      else
      {
        SetDauEntgErhFields(null);
      }
    }

    /// <summary>
    /// Unticking means GetEelPreset no longer copies months that were based on the previous begin
    /// date.
    /// </summary>
    private void AbwZeitraumAelChanged (object sender, EventArgs e)
    {
      // Zurücksetzen der Checkbox.
      if (DauEntgErh.VCheckBox.Checked)
      {
        DauEntgErh.VCheckBox.Checked = false;
      }
    }

    // Generische Methode: Fügt das Control hinzu und rückt die Position um seine Höhe weiter
    private T Add<T>(T userControl, bool visible) where T : UserControl
    {
      // A hidden row is returned unplaced and is not added to Controls, so its fields can still be
      // read but take no space. A visible row is placed at x -180, widened to the panel width plus
      // 120 and anchored to stretch; with yPos 1, height 20 and mHigh 0 it sits at 1 and yPos
      // becomes 21.
      if (visible)
      {
        userControl.Location = new System.Drawing.Point(-180, yPos);
        userControl.Anchor = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
        int height = userControl.Size.Height;
        userControl.Size = new System.Drawing.Size(this.Size.Width + 120, height);
        Controls.Add(userControl);
        yPos += height+mHigh;
      }
      return userControl;
    }

    // Generische Methode: Entfernt die entsprechenden Bereiche des gelöschten Controls
    private void Del<T>(T userControl) where T : UserControl
    {
      // Every child lying below the removed control moves up by its height, so a 20 px row removed
      // at top 41 moves a row at 61 to 41, and yPos shrinks by 20.
      int height = userControl.Size.Height;
      if (Controls.Contains(userControl))
        foreach (Control c in Controls)
          if (c.Top > userControl.Top)
            c.Top -= height;
      mCountTest=this.Controls.Count;
      this.Controls.Remove(userControl);
      mCountTest=this.Controls.Count;
      yPos -= height;
    }

    public void ReleaseResources()
    {
    }

    /// <summary>
    /// The nested finally blocks make base disposal and the disposal of mEmployment run even if an
    /// earlier step throws; mEmployment is disposed only on the disposing path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseResources();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            mEmployment.Dispose();
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
