// Stand-in for CompleteDateTimePicker: a small working replacement written from the callers' usage.
// A DateTimePicker that shows DateFormat and TimeFormat; DateFormat is "MM/dd/yyyy" until a form sets
// it, as in the real control, so a form that sets none still shows its date. MinDate, MaxDate and Value
// are kept inside the range a DateTimePicker supports; a Value before that range (the designer code's
// DateTime(0), an empty date) shows today, as the forms' own empty-date check does.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CompleteDateTimePicker
{
    public class CompleteDateTimePickerControl : DateTimePicker
    {
        private string dateFormat = "MM/dd/yyyy";
        private string timeFormat = "";

        public CompleteDateTimePickerControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = dateFormat;
        }

        public string DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value ?? ""; CustomFormat = (dateFormat + " " + timeFormat).Trim(); }
        }

        public string TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value ?? ""; CustomFormat = (dateFormat + " " + timeFormat).Trim(); }
        }

        public new DateTime MinDate
        {
            get { return base.MinDate; }
            set { base.MinDate = Clamp(value, MinimumDateTime, MaximumDateTime); }
        }

        public new DateTime MaxDate
        {
            get { return base.MaxDate; }
            set { base.MaxDate = Clamp(value, MinimumDateTime, MaximumDateTime); }
        }

        public new DateTime Value
        {
            get { return base.Value; }
            set { base.Value = Clamp(value < MinimumDateTime ? DateTime.Now : value, base.MinDate, base.MaxDate); }
        }

        // Text is read as a date in the current culture, as .NET's DateTimePicker does (Mono's
        // parses it only in the exact display format, so a date's own ToString() fails there).
        public override string Text
        {
            get { return base.Text; }
            set { if (string.IsNullOrEmpty(value)) Value = DateTime.Now; else Value = DateTime.Parse(value, System.Globalization.CultureInfo.CurrentCulture); }
        }

        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public Color BorderColor { get; set; }

        private static DateTime Clamp(DateTime value, DateTime min, DateTime max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
