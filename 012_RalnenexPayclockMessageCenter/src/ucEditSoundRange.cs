/*
 * A user control that edits one message range's active flag, start and stop times, audio cue and
 * optional terminal message text. LoadForm must run first: it keeps the range and both lookup
 * collections, fills the combo boxes and copies the range's values into the controls, and Undo
 * later copies those same values back in. Save writes the control values onto the held entity and
 * raises saveAndCloseClicked, and nothing is written to storage here. The template's FormDirty
 * event enables Save and Undo.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Ralnenex.Payclock.Common;
using Ralnenex.Payclock.DataAccess;
using ControlLibrary;
using PayclockDAL.EntityClasses;
using PayclockDAL.HelperClasses;
using Ralnenex.Payclock.BusinessLogic;

#endregion

namespace Ralnenex.Payclock.MessageCenter
{
    public partial class ucEditSoundRange : ControlLibrary.ucControlTemplate
    {
        /// <summary>
        /// Null until LoadForm runs, and both Save and Undo read it, so LoadForm must be called
        /// before the toolbar is usable.
        /// </summary>
        private MessageRangeEntity messageRange;
        private EntityCollection<AudioCueEntity> audioCues;
        private EntityCollection<MessageEntity> messages;

        public event EventHandler saveAndCloseClicked;

        public ucEditSoundRange()
        {
            InitializeComponent();

            // Any change reported by the template base turns on both Save and Undo together.
            this.FormDirty += new EventHandler(this.EnableSave);
            AttachSaveEvents(this);
        }

        public void LoadForm(MessageRangeEntity messageRange, EntityCollection<AudioCueEntity> audioCues,
            EntityCollection<MessageEntity> messages)
        {
            this.messageRange = messageRange;
            this.audioCues = audioCues;
            this.messages = messages;

            // The sound list must be filled before SelectEntity below picks the range's cue out of
            // it.
            GenericUIUtilities.LoadComboBox(this.soundCombobox, this.audioCues, true);
            GenericUIUtilities.LoadComboBox(this.messageComboBox, this.messages, false);

            this.activeCheckbox.Checked = this.messageRange.MessageActive;
            // Setting Checked to the value it already holds raises no CheckedChanged, so the
            // handler is called directly to sync the settings group's enabled state.
            this.activeCheckbox_CheckedChanged(this, new EventArgs());

            this.startTimePicker.Value = this.messageRange.StartTime.ToDateTime();
            this.endTimePicker.Value = this.messageRange.StopTime.ToDateTime();
 
            GenericUIUtilities.SelectEntity(this.soundCombobox, this.messageRange.AudioCue);

            this.showMessageOnTerminalCheckbox.Checked = this.messageRange.ShowMessageEnabled;
            this.showMessageOnTerminalCheckbox_CheckedChanged(this, new EventArgs());
            this.messageComboBox.Text = this.messageRange.MessageText;
        }

        private void SetControlsEnabled(bool SaveButtonEnabled, bool UndoButtonEnabled)
        {
            this.SaveButton.Enabled = SaveButtonEnabled;
            this.UndoButton.Enabled = UndoButtonEnabled;
        }

        /// <summary>
        /// The save button was clicked.
        /// </summary>
        private void SaveButton_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            messageRange.MessageActive = activeCheckbox.Checked;
            // An empty picker (null CustomValue) is stored as TimeOfDay.MinValue rather than null.
            messageRange.StartTime = this.startTimePicker.CustomValue ?? Common.TimeOfDay.MinValue;
            messageRange.StopTime = this.endTimePicker.CustomValue ?? Common.TimeOfDay.MinValue;
            // With no sound selected the cast yields null, which clears the range's cue.
            messageRange.AudioCue = this.soundCombobox.SelectedItem as AudioCueEntity;
            messageRange.ShowMessageEnabled = this.showMessageOnTerminalCheckbox.Checked;
            showMessageOnTerminalCheckbox_CheckedChanged(this, new EventArgs());

            // Turning the message off discards its text: a range saved with the box unchecked
            // holds an empty MessageText, so re-checking it later shows an empty message.
            if (this.showMessageOnTerminalCheckbox.Checked)
            {
                messageRange.MessageText = this.messageComboBox.Text;
            }
            else
            {
                messageRange.MessageText = string.Empty;
            }
            // The entity is already updated when listeners are told, and with no listener the
            // edits stay only in memory.
            if (this.saveAndCloseClicked != null)
            {
                this.saveAndCloseClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// The undo button was clicked; the values are reloaded once the user confirms.
        /// </summary>
        private void UndoButton_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Because Save changes the same entity, Undo after a Save restores the saved values,
            // not those first loaded.
            if (MessageBox.Show(Global.StringService.GetString("UndoConfirm"), Global.StringService.GetString("UndoConfirm_Caption"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.activeCheckbox.Checked = this.messageRange.MessageActive;
                this.activeCheckbox_CheckedChanged(this, new EventArgs());

                this.startTimePicker.Value = this.messageRange.StartTime.ToDateTime();
                this.endTimePicker.Value = this.messageRange.StopTime.ToDateTime();

                GenericUIUtilities.SelectEntity(this.soundCombobox, this.messageRange.AudioCue);

                this.showMessageOnTerminalCheckbox.Checked = this.messageRange.ShowMessageEnabled;
                showMessageOnTerminalCheckbox_CheckedChanged(this, new EventArgs());
                this.messageComboBox.Text = this.messageRange.MessageText;
            }
        }

        private void HelpButton_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // The control's Tag, set in the designer, is passed as the help topic id.
            Help.ShowHelp(this, "PayClock.chm", HelpNavigator.TopicId, this.Tag);
        }

        private void activeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The active checkbox sits outside the group, so it stays usable to re-enable the
            // settings.
            this.settingsGroupbox.Enabled = this.activeCheckbox.Checked;
        }

        /// <summary>
        /// Enable the save button when the form is changed.
        /// </summary>
        private void EnableSave(object sender, EventArgs e)
        {
            this.SetControlsEnabled(true, true);
        }

        private void showMessageOnTerminalCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The message box sits inside the settings group, so it is also unavailable whenever
            // the range is inactive.
            this.messageComboBox.Enabled = this.showMessageOnTerminalCheckbox.Checked;
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            AudioCueEntity audioCue = this.soundCombobox.SelectedItem as AudioCueEntity;
            // Nothing plays when no sound is selected.
            if (audioCue != null)
            {
                MediaUtilities.PlayWavFile(audioCue.Filename);
            }
        }
    }
}
