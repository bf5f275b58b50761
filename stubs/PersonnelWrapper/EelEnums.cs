// Stand-in for the payroll module's PersonnelWrapper: the EEL enums (Entgeltersatzleistungen) and their
// string lists (display text per enum value, in enum order), as the EEL panels show them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PersonnelWrapper
{
    public enum TypeOfEarnedIncomEnum
    {
        TOEI_Hour = 0,
        TOEI_Wage = 1,
        TOEI_Peace_rate = 2
    }

    public enum EELAnspruchAufBezahlteFreistellungEnum
    {
        EELAABF_00 = 0,
        EELAABF_01 = 1,
        EELAABF_02 = 2,
        EELAABF_03 = 3
    }

    public enum EELGrundAvEnum
    {
        EELGAV_00 = 0,
        EELGAV_01 = 1,
        EELGAV_02 = 2,
        EELGAV_03 = 3
    }

    public enum EELEntgeltartEnum
    {
        EELEA_0 = 0,
        EELEA_1 = 1,
        EELEA_2 = 2,
        EELEA_3 = 3
    }

    public enum RecipientEnum
    {
        RE_Krankenkasse = 1,
        RE_Unfallversicherung = 2,
        RE_Rentenversicherung = 3
    }

    // A list of display strings, one per value of the enum T.
    public class EnumStringList<T> : IDisposable where T : struct
    {
        private readonly List<T> mValues = new List<T>();
        public List<string> Strings = new List<string>();

        protected void Add(T value, string text)
        {
            mValues.Add(value);
            Strings.Add(text);
        }

        public int Count
        {
            get { return Strings.Count; }
        }

        public int GetIndex(T value)
        {
            return mValues.IndexOf(value);
        }

        public T GetEnum(int index)
        {
            return mValues[index];
        }

        public void Dispose()
        {
        }
    }

    public class EELAnspruchAufBezahlteFreistellungEnumStringList : EnumStringList<EELAnspruchAufBezahlteFreistellungEnum>
    {
        public EELAnspruchAufBezahlteFreistellungEnumStringList()
        {
            Add(EELAnspruchAufBezahlteFreistellungEnum.EELAABF_00, "00 - keine Angabe");
            Add(EELAnspruchAufBezahlteFreistellungEnum.EELAABF_01, "01 - Anspruch begrenzt auf Tage");
            Add(EELAnspruchAufBezahlteFreistellungEnum.EELAABF_02, "02 - Anspruch unbegrenzt");
            Add(EELAnspruchAufBezahlteFreistellungEnum.EELAABF_03, "03 - kein Anspruch");
        }
    }

    public class EELGrundAvEnumStringList : EnumStringList<EELGrundAvEnum>
    {
        public EELGrundAvEnumStringList()
        {
            Add(EELGrundAvEnum.EELGAV_00, "00 - keine Angabe");
            Add(EELGrundAvEnum.EELGAV_01, "01 - Vorerkrankungszeiten angefordert");
            Add(EELGrundAvEnum.EELGAV_02, "02 - Entgeltbescheinigung angefordert");
            Add(EELGrundAvEnum.EELGAV_03, "03 - Beschäftigungszeiten angefordert");
        }
    }

    public class EELEntgeltartEnumStringList : EnumStringList<EELEntgeltartEnum>
    {
        public EELEntgeltartEnumStringList()
        {
            Add(EELEntgeltartEnum.EELEA_1, "1 - Stundenlohn");
            Add(EELEntgeltartEnum.EELEA_2, "2 - Monatsentgelt");
            Add(EELEntgeltartEnum.EELEA_3, "3 - Stück-/Pauschallohn");
        }
    }

    public class RecipientEnumStringList : EnumStringList<RecipientEnum>
    {
        public RecipientEnumStringList()
        {
            Add(RecipientEnum.RE_Krankenkasse, "Krankenkasse");
            Add(RecipientEnum.RE_Unfallversicherung, "Unfallversicherungsträger");
            Add(RecipientEnum.RE_Rentenversicherung, "Rentenversicherungsträger");
        }
    }
}
