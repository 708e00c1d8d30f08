// Stand-in for ComponentOne's C1.Silverlight.DateTimeEditors: C1TimeEditor (a time of day, or
// none) and C1DateTimePicker (a date, or none), as plain values; NullablePropertyChangedEventArgs.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.DateTimeEditors
{
    public enum C1TimeEditorFormat { ShortTime = 0, LongTime = 1 }

    public enum C1DateTimePickerEditMode { Date = 0, DateTime = 2 }

    public class NullablePropertyChangedEventArgs<T> : EventArgs where T : struct { }

    public class C1TimeEditor : Control
    {
        private TimeSpan? value;

        public TimeSpan Increment { get; set; }
        public C1TimeEditorFormat Format { get; set; }
        public bool AllowNull { get; set; }

        /// <summary>The time; null only when AllowNull (otherwise null becomes 0:00).</summary>
        public TimeSpan? Value
        {
            get { return value; }
            set { this.value = value.HasValue || AllowNull ? value : TimeSpan.Zero; }
        }
    }

    public class C1DateTimePicker : Control
    {
        private DateTime? dateTime;

        public C1DateTimePickerEditMode EditMode { get; set; }

        /// <summary>The chosen date and time; in Date mode only the date is kept.</summary>
        public DateTime? DateTime
        {
            get { return dateTime; }
            set { dateTime = value.HasValue && EditMode == C1DateTimePickerEditMode.Date ? value.Value.Date : value; }
        }
    }
}
