// Stand-in for the outside UI control library (namespace ControlLibrary): the user-control base with its
// "form dirty" tracking, the time-of-day picker, and the combo box and time format helpers that
// the message center (012) calls, built on ordinary WinForms controls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ralnenex.Payclock.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ControlLibrary
{
    /// <summary>
    /// Base of the editing controls: AttachSaveEvents hooks the change events of every child
    /// control, and any change marks the control dirty and raises FormDirty.
    /// </summary>
    public class ucControlTemplate : UserControl
    {
        public ucControlTemplate()
        {
            this.ListenForSaveEvents = true;
        }

        public event EventHandler FormDirty;

        public Control AssociatedControl { get; set; }
        public string FormDirtyMessage { get; set; }
        public string FormDirtyTitle { get; set; }
        public Form HostForm { get; set; }
        public Form MainForm { get; set; }
        public bool IsFormDirty { get; set; }
        public bool IsStandAlone { get; set; }

        /// <summary>While false, changes neither mark the control dirty nor raise FormDirty.</summary>
        public bool ListenForSaveEvents { get; set; }

        /// <summary>Hooks the change events of every control inside ctl (at any depth).</summary>
        protected void AttachSaveEvents(Control ctl)
        {
            foreach (Control child in ctl.Controls)
            {
                if (child is TextBoxBase || child is ComboBox)
                {
                    child.TextChanged += this.OnFormDirty;
                }
                if (child is ComboBox)
                {
                    ((ComboBox)child).SelectedIndexChanged += this.OnFormDirty;
                }
                if (child is CheckBox)
                {
                    ((CheckBox)child).CheckedChanged += this.OnFormDirty;
                }
                if (child is RadioButton)
                {
                    ((RadioButton)child).CheckedChanged += this.OnFormDirty;
                }
                if (child is DateTimePicker)
                {
                    ((DateTimePicker)child).ValueChanged += this.OnFormDirty;
                }
                if (child is TrackBar)
                {
                    ((TrackBar)child).ValueChanged += this.OnFormDirty;
                }
                this.AttachSaveEvents(child);
            }
        }

        protected void OnFormDirty(object sender, EventArgs e)
        {
            if (!this.ListenForSaveEvents)
            {
                return;
            }
            this.IsFormDirty = true;
            if (this.FormDirty != null)
            {
                this.FormDirty(this, e ?? EventArgs.Empty);
            }
        }
    }

    /// <summary>A time-only picker; CustomValue is null until a time is set or picked.</summary>
    public class TimeOfDayPicker : DateTimePicker, ISupportInitialize
    {
        private bool hasValue;

        public TimeOfDayPicker()
        {
            this.Format = DateTimePickerFormat.Custom;
            this.ShowUpDown = true;
            this.Calendar = new PickerCalendar(this);
            this.DisplayFormat = new PickerFormat(this);
            this.EditFormat = new PickerFormat(this);
            this.DisplayFormat.CustomFormat = ControlLibraryUtilities.GetTimeFormat();
        }

        public PickerCalendar Calendar { get; private set; }
        public PickerFormat DisplayFormat { get; private set; }
        public PickerFormat EditFormat { get; private set; }
        public C1.Win.C1Input.VisualStyle VisualStyleBaseStyle { get; set; }

        public new DateTime Value
        {
            get { return base.Value; }
            set
            {
                base.Value = value;
                this.hasValue = true;
            }
        }

        public TimeOfDay? CustomValue
        {
            get { return this.hasValue ? new TimeOfDay(base.Value) : (TimeOfDay?)null; }
            set
            {
                if (value.HasValue)
                {
                    this.Value = value.Value.ToDateTime();
                }
                else
                {
                    this.hasValue = false;
                }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            this.hasValue = true;
            base.OnValueChanged(eventargs);
        }

        public void BeginInit() { }

        public void EndInit() { }

        public class PickerCalendar
        {
            private readonly DateTimePicker owner;

            internal PickerCalendar(DateTimePicker owner)
            {
                this.owner = owner;
            }

            public Font Font
            {
                get { return this.owner.CalendarFont; }
                set
                {
                    if (value != null)
                    {
                        this.owner.CalendarFont = value;
                    }
                }
            }

            public C1.Win.C1Input.VisualStyle VisualStyleBaseStyle { get; set; }
        }

        public class PickerFormat
        {
            private readonly DateTimePicker owner;
            private string customFormat;

            internal PickerFormat(DateTimePicker owner)
            {
                this.owner = owner;
            }

            /// <summary>The time pattern; a blank one leaves the current pattern.</summary>
            public string CustomFormat
            {
                get { return this.customFormat; }
                set
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return;
                    }
                    this.customFormat = value;
                    this.owner.CustomFormat = value;
                }
            }
        }
    }

    public static class ControlLibraryUtilities
    {
        /// <summary>The short time pattern of the current culture, e.g. "h:mm tt" or "HH:mm".</summary>
        public static string GetTimeFormat()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
        }
    }

    public static class GenericUIUtilities
    {
        /// <summary>Fills the box with the entities; addEmpty puts the blank entry (Constants.EmptyText) first.</summary>
        public static void LoadComboBox(ComboBox box, IEnumerable entities, bool addEmpty)
        {
            box.BeginUpdate();
            box.Items.Clear();
            if (addEmpty)
            {
                box.Items.Add(Constants.EmptyText);
            }
            foreach (object entity in entities)
            {
                box.Items.Add(entity);
            }
            box.EndUpdate();
        }

        /// <summary>
        /// Selects the item that is the given entity (or an entity of the same type and key), or
        /// the equal text; null selects the blank entry. Nothing matching clears the selection.
        /// </summary>
        public static void SelectEntity(ComboBox box, object entity)
        {
            object wanted = entity ?? Constants.EmptyText;
            for (int i = 0; i < box.Items.Count; i++)
            {
                object item = box.Items[i];
                EntityBase2 a = item as EntityBase2;
                EntityBase2 b = wanted as EntityBase2;
                bool same = ReferenceEquals(item, wanted)
                    || (item is string && item.Equals(wanted))
                    || (a != null && b != null && a.GetType() == b.GetType() && !a.IsNew && a.PrimaryKey == b.PrimaryKey);
                if (same)
                {
                    box.SelectedIndex = i;
                    return;
                }
            }
            box.SelectedIndex = -1;
        }
    }
}
