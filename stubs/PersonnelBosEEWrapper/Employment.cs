// Stand-in for the payroll module's employee business objects (PersonnelBosEEWrapper): the employment of an
// employee and its absence time periods, computed from the personnel stand-in data (PersonnelStore).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
    // One employment (Beschäftigung) of an employee.
    public class Employment : IDisposable
    {
        private XElement mRow;

        public Employment()
        {
        }

        public Employment(XElement row)
        {
            mRow = row;
        }

        public void Assign(Employment other)
        {
            mRow = other == null ? null : other.mRow;
        }

        public string GetOid()
        {
            return mRow == null ? "" : (string)mRow.Attribute("Id");
        }

        public string GetName()
        {
            return mRow == null ? "" : (string)mRow.Attribute("Name");
        }

        public TypeOfEarnedIncomEnum GetTypeOfEarnedIncome()
        {
            return (TypeOfEarnedIncomEnum)Enum.Parse(typeof(TypeOfEarnedIncomEnum), "TOEI_" + (string)mRow.Attribute("TypeOfEarnedIncome"));
        }

        // Agreed monthly gross (Personalstammblatt).
        public VFixed GetEarnedIncome()
        {
            decimal income = decimal.Parse((string)mRow.Attribute("EarnedIncome") ?? "0", CultureInfo.InvariantCulture);
            return new VFixed(income, 2);
        }

        public VDate GetDateOfEntry()
        {
            return new VDate(PersonnelStore.Date(mRow, "DateOfEntry"));
        }

        public void Dispose()
        {
            mRow = null;
        }
    }

    // The employee's employment as the EEL dialogs get it.
    public class EEEmployment : IDisposable
    {
        private Employment mEmployment;

        public EEEmployment(Employment employment)
        {
            mEmployment = employment;
        }

        // The employment with the given id or personnel number.
        public static EEEmployment GetEEEmployment(string idOrPersonnelNumber)
        {
            XElement row = PersonnelStore.Find("Employment", idOrPersonnelNumber);
            if (row == null)
            {
                foreach (XElement e in PersonnelStore.Rows("Employment"))
                    if ((string)e.Attribute("PersonnelNumber") == idOrPersonnelNumber)
                        row = e;
            }
            if (row == null)
                throw new InternalException("Employment " + idOrPersonnelNumber + " not found!");
            return new EEEmployment(new Employment(row));
        }

        public Employment GetEmployment()
        {
            return mEmployment;
        }

        public List<EEAbsentTimeTP> GetAbsentTimes()
        {
            List<EEAbsentTimeTP> result = new List<EEAbsentTimeTP>();
            XElement row = PersonnelStore.Find("Employment", mEmployment.GetOid());
            foreach (XElement e in row.Elements("AbsentTime"))
                result.Add(new EEAbsentTimeTP(e));
            return result;
        }

        public void Dispose()
        {
            mEmployment.Dispose();
        }
    }

    // An absence time period (Fehlzeit) of an employment, the subject of an EEL certificate.
    public class EEAbsentTimeTP
    {
        private XElement mRow;

        public EEAbsentTimeTP(XElement row)
        {
            mRow = row;
        }

        public static EEAbsentTimeTP GetEEAbsentTimeTP(string oid)
        {
            XElement row = PersonnelStore.Find("AbsentTime", oid);
            if (row == null)
                throw new InternalException("Absence time period " + oid + " not found!");
            return new EEAbsentTimeTP(row);
        }

        public string GetOid()
        {
            return (string)mRow.Attribute("Id");
        }

        public VDate GetDateFrom()
        {
            return new VDate(PersonnelStore.Date(mRow, "From"));
        }

        // The (up to three) months of the assessment period before the absence: the last completed months
        // before its start, not before the month of entry nor before a deviating start of pay (abwBeginn).
        public List<VDate> GetAssessmentMonths(Employment employment, VDate abwBeginn)
        {
            DateTime start = PersonnelStore.Date(mRow, "From");
            DateTime first = PersonnelStore.Date(PersonnelStore.Find("Employment", employment.GetOid()), "DateOfEntry");
            first = new DateTime(first.Year, first.Month, 1);
            if (abwBeginn != null && !abwBeginn.IsEmpty() && abwBeginn.ToDateTime() > first)
                first = new DateTime(abwBeginn.ToDateTime().Year, abwBeginn.ToDateTime().Month, 1);
            List<VDate> result = new List<VDate>();
            for (DateTime m = new DateTime(start.Year, start.Month, 1).AddMonths(-3); m < new DateTime(start.Year, start.Month, 1); m = m.AddMonths(1))
            {
                if (m >= first)
                    result.Add(new VDate(m));
            }
            return result;
        }
    }
}
