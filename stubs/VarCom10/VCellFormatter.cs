// Stand-in for the maker's VarCom10 library: cell formatters, which turn a grid cell's value into its text.
using System;
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
    public enum VFormatType
    {
        FORMAT_VTEXT,
        FORMAT_VFIXED,
        FORMAT_VDATE,
        FORMAT_VLOOKUP,
        FORMAT_VINTEGER,
        FORMAT_VBOOL
    }

    /// <summary>Shows a value as text (strings as they are).</summary>
    public class VCellFormatter
    {
        public string Format(object value)
        {
            return Format(value, true, true);
        }

        public virtual string Format(object value, bool showZero, bool showMaxMinDate)
        {
            return Default(value, showMaxMinDate);
        }

        internal static string Default(object value, bool showMaxMinDate)
        {
            string text = FormatDateOrNull(value, showMaxMinDate);
            if (text != null)
                return text;
            VFixed vFixed = value as VFixed;
            if (vFixed != null)
                return vFixed.ToDecimal().ToString("N2", CultureInfo.CurrentCulture);
            if (value is bool)
                return (bool)value ? "Yes" : "No";
            return value.ToString();
        }

        internal static string FormatDateOrNull(object value, bool showMaxMinDate)
        {
            if (value == null)
                return "";
            if (value is DateTime)
                return FormatDate((DateTime)value, showMaxMinDate);
            VDate vDate = value as VDate;
            return vDate == null ? null : FormatDate(vDate.ToDateTime(), showMaxMinDate);
        }

        internal static string FormatDate(DateTime date, bool showMaxMinDate)
        {
            if (!showMaxMinDate && (date == DateTime.MinValue || date == DateTime.MaxValue || date.Year <= 1))
                return "";
            return date.ToString("d", CultureInfo.CurrentCulture);
        }

        internal static decimal ToDecimal(object value)
        {
            VFixed vFixed = value as VFixed;
            if (vFixed != null)
                return vFixed.ToDecimal();
            if (value is decimal) return (decimal)value;
            if (value is int) return (int)value;
            if (value is long) return (long)value;
            if (value is double) return (decimal)(double)value;
            decimal number;
            decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            return number;
        }

        internal static VCellFormatter ForFormat(VFormatType format, int decimals)
        {
            switch (format)
            {
                case VFormatType.FORMAT_VFIXED:
                    VFixedCellFormatter fixedFormatter = new VFixedCellFormatter();
                    fixedFormatter.SetDecimalPlaces(decimals);
                    return fixedFormatter;
                case VFormatType.FORMAT_VDATE:
                    return new VDateCellFormatter();
                case VFormatType.FORMAT_VINTEGER:
                    return new VIntCellFormatter();
                case VFormatType.FORMAT_VBOOL:
                    return new VBoolCellFormatter();
                default:
                    return null;
            }
        }
    }

    public class VDateCellFormatter : VCellFormatter
    {
        public override string Format(object value, bool showZero, bool showMaxMinDate)
        {
            return FormatDateOrNull(value, showMaxMinDate) ?? value.ToString();
        }
    }

    /// <summary>Numbers with a fixed count of decimals (the sign of the count is ignored).</summary>
    public class VFixedCellFormatter : VCellFormatter
    {
        private int mDecimalPlaces = 2;

        public void SetDecimalPlaces(int decimalPlaces)
        {
            mDecimalPlaces = Math.Abs(decimalPlaces);
        }

        public override string Format(object value, bool showZero, bool showMaxMinDate)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
                return "";
            decimal number = ToDecimal(value);
            if (number == 0m && !showZero)
                return "";
            return number.ToString("N" + mDecimalPlaces, CultureInfo.CurrentCulture);
        }
    }

    public class VIntCellFormatter : VCellFormatter
    {
        public override string Format(object value, bool showZero, bool showMaxMinDate)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
                return "";
            decimal number = ToDecimal(value);
            if (number == 0m && !showZero)
                return "";
            return ((long)number).ToString(CultureInfo.CurrentCulture);
        }
    }

    public class VBoolCellFormatter : VCellFormatter
    {
        public override string Format(object value, bool showZero, bool showMaxMinDate)
        {
            if (value == null)
                return "";
            if (value is bool)
                return (bool)value ? "Yes" : "No";
            string text = value.ToString();
            if (text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase))
                return "Yes";
            if (text == "0" || string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
                return "No";
            return text;
        }
    }

    /// <summary>A cell that opens a detail (lookup) editor; shows its text.</summary>
    public class VDetailCellFormatter : VCellFormatter
    {
    }
}
