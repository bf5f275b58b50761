// Stand-in for the payroll module's PReportsWrapper: the reason of delivery of an EEL certificate and the
// EelPreset, the values an EEL specifications panel hands to the certificate report.
using System;
using System.Collections.Generic;
using System.Text;
using BaseWrapper;

namespace PReportsWrapper
{
    // Abgabegrund of an EEL certificate (Entgeltersatzleistung).
    public enum EELReasonOfDeliveryPresetEnum
    {
        EELRODP_00 = 0,
        EELRODP_01 = 1,
        EELRODP_02 = 2,
        EELRODP_03 = 3,
        EELRODP_04 = 4,
        EELRODP_11 = 11,
        EELRODP_12 = 12,
        EELRODP_21 = 21,
        EELRODP_22 = 22,
        EELRODP_23 = 23,
        EELRODP_31 = 31,
        EELRODP_41 = 41,
        EELRODP_42 = 42,
        EELRODP_51 = 51,
        EELRODP_99 = 99
    }

    // The values of one EEL certificate, in the order they are set; ToString lists them as Name=Value lines.
    public class EelPreset
    {
        private readonly List<KeyValuePair<string, string>> mValues = new List<KeyValuePair<string, string>>();

        private void Put(string name, object value)
        {
            string text = value == null ? "" : value is bool ? ((bool)value ? "true" : "false") : value.ToString();
            mValues.RemoveAll(v => v.Key == name);
            mValues.Add(new KeyValuePair<string, string>(name, text));
        }

        public string Get(string name)
        {
            foreach (KeyValuePair<string, string> v in mValues)
                if (v.Key == name)
                    return v.Value;
            return null;
        }

        public void SetResponseEel(bool value) { Put("ResponseEel", value); }
        public void SetWorkDisease(bool value) { Put("WorkDisease", value); }
        public void SetOidStatValue0(string value) { Put("OidStatValue0", value); }
        public void SetOidStatValue1(string value) { Put("OidStatValue1", value); }
        public void SetOidStatValue2(string value) { Put("OidStatValue2", value); }
        public void SetOidStatValue3(string value) { Put("OidStatValue3", value); }
        public void SetOidStatValue4(string value) { Put("OidStatValue4", value); }
        public void SetOidStatValue5(string value) { Put("OidStatValue5", value); }
        public void SetOidStatValue6(string value) { Put("OidStatValue6", value); }
        public void SetKeineFreiSt(int value) { Put("KeineFreiSt", value); }
        public void SetBegrzFreiSt(int value) { Put("BegrzFreiSt", value); }
        public void SetUnfallAz(string value) { Put("UnfallAz", value); }
        public void SetVtag(VDate value) { Put("Vtag", value); }
        public void SetIkuv(string value) { Put("Ikuv", value); }
        public void SetFreistZuschl(VFixed value) { Put("FreistZuschl", value); }
        public void SetGrundAv(int value) { Put("GrundAv", value); }
        public void SetOidValueType(string value) { Put("OidValueType", value); }
        public void SetEntgeltart(int value) { Put("Entgeltart", value); }
        public void SetBruttoAbw(bool value) { Put("BruttoAbw", value); }
        public void SetVereinbBrutto(VFixed value) { Put("VereinbBrutto", value); }
        public void SetAbwZeitraumAel(VDate value) { Put("AbwZeitraumAel", value); }
        public void SetOnlyPeriodsBefore(bool value) { Put("OnlyPeriodsBefore", value); }
        public void SetRecipient(int value) { Put("Recipient", value); }
        public void SetAnrVorErk(bool value) { Put("AnrVorErk", value); }
        public void SetDauEntgErh(bool value) { Put("DauEntgErh", value); }
        public void SetMonat1(VDate value) { Put("Monat1", value); }
        public void SetMonat2(VDate value) { Put("Monat2", value); }
        public void SetMonat3(VDate value) { Put("Monat3", value); }
        public void SetBrutto1(VFixed value) { Put("Brutto1", value); }
        public void SetBrutto2(VFixed value) { Put("Brutto2", value); }
        public void SetBrutto3(VFixed value) { Put("Brutto3", value); }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> v in mValues)
                sb.Append(v.Key).Append('=').Append(v.Value).AppendLine();
            return sb.ToString();
        }
    }
}
