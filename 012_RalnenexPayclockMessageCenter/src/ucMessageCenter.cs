/*
 * Shows and edits a terminal's audio and message settings. LoadForm fills the controls from an
 * EnvironmentsEntity and from message and audio-cue collections, and GetEnvironment writes the
 * control state back into that same entity. Messages are chosen in one of two ways: per in and out
 * punch, or through a time-of-day grid. In the grid, row 0 is the header and columns 1 to 6 hold
 * the active flag, start time, stop time, sound name, message text and show flag. The radio
 * handlers decide which area and which grid buttons are enabled. LoadForm must run before
 * GetEnvironment or AudioOrMessagesConfigured.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Ralnenex.Payclock.BusinessLogic;
using Ralnenex.Payclock.Common;
using Ralnenex.Payclock.Common.Global;
using Ralnenex.Payclock.DataAccess;
using Ralnenex.Payclock.UIPersonality;
using PayclockDAL.EntityClasses;
using PayclockDAL.HelperClasses;
using PayclockDAL.DatabaseSpecific;
using ControlLibrary;
using System.Linq.Expressions;
using System.Linq;
using C1.Win.C1Input;
using ComboBox = System.Windows.Forms.ComboBox;

namespace Ralnenex.Payclock.MessageCenter
{
    public partial class ucMessageCenter : ucControlTemplate
    {
        /// <summary>
        /// Set by LoadForm and refetched after the message manager closes. It is passed to every
        /// range dialog as the list of message choices.
        /// </summary>
        private EntityCollection<MessageEntity> messages;
        /// <summary>
        /// Searched by GetAudioCueByFriendlyName and SetSelectedSoundComboItem, and passed to the
        /// range dialogs. It is replaced after the audio manager closes, but LoadAudioComboBoxes
        /// does not replace it.
        /// </summary>
        private EntityCollection<AudioCueEntity> audioCues;
        /// <summary>
        /// The entity this control shows and edits. It is null until LoadForm receives one; in that
        /// case GetEnvironment creates a new one on its first call.
        /// </summary>
        private EnvironmentsEntity environment;

        /// <summary>
        /// Set by LoadForm. When true, the in and out repeat-counter labels and combo boxes are
        /// shown; otherwise they are hidden.
        /// </summary>
        public bool SingleEmployee { get; set; }

        /// <summary>
        /// Raised with empty args by both radio handlers and both punch checkbox handlers. Because
        /// LoadForm and the EnabledChanged handler call those handlers directly, subscribers can
        /// see this event several times during one load.
        /// </summary>
        public event System.EventHandler PC600EnvironmentChanged;
        public bool PC600Area { get; set; }

        /// <summary>
        /// Only IsSimplexBuild and the PC600 text are read from it, to adjust the caption of the
        /// audio checkbox.
        /// </summary>
        private TerminalPersonality Personality = new TerminalPersonality();

        public ucMessageCenter()
        {
            // Show the wait cursor.
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            // Captions for columns 1 to 5 come from string resources; column 6 keeps its caption
            // from the designer resources. Any exception in this block is swallowed, so a failed
            // lookup leaves the later captions and the audio manager button as the designer set
            // them.
            try
            {
                messagesGrid.Cols[1].Caption = StringService.GetString("Active");
                messagesGrid.Cols[2].Caption = StringService.GetString("StartTime");
                messagesGrid.Cols[3].Caption = StringService.GetString("EndTime");
                messagesGrid.Cols[4].Caption = StringService.GetString("Sound");
                messagesGrid.Cols[5].Caption = StringService.GetString("MessageAtTerminal");
                // The audio manager can only be used when the media directory exists at
                // construction time; nothing here checks it again later.
                audioManagerButton.Enabled = MediaUtilities.MediaDirectoryExists();
            }
            catch
            { }

            // Restore the default cursor.
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Works in this order: fields, combos and counters, then defaults or environment values,
        /// then grid rows, then the radio handlers to settle enable states. Call SwitchToPC600Mode
        /// or SwitchToPC60Mode first when needed, because assigning a TrackBar Value outside its
        /// range throws; for example, a stored volume of 50 with a maximum of 4 throws.
        /// </summary>
        public void LoadForm(EnvironmentsEntity environment, EntityCollection<MessageEntity> messages, EntityCollection<AudioCueEntity> audioCues, bool singleEmployee)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.SingleEmployee = singleEmployee;

            inCounterLabel.Visible = this.SingleEmployee;
            inCounterCombobox.Visible = this.SingleEmployee;

            outCounterCombobox.Visible = this.SingleEmployee;
            outCounterLabel.Visible = this.SingleEmployee;

            this.environment = environment;
            this.messages = messages;
            this.audioCues = audioCues;

            // Load the combo boxes.
            GenericUIUtilities.LoadComboBox(inPunchesSoundCombobox, audioCues, true);
            GenericUIUtilities.LoadComboBox(outPunchesSoundCombobox, audioCues, true);

            // Message combos pass false and sound combos pass true to LoadComboBox. For messages,
            // GetEnvironment stores the combo text, not a selected entity.
            GenericUIUtilities.LoadComboBox(inPunchesMessageComboBox, messages, false);
            GenericUIUtilities.LoadComboBox(outPunchesMessageComboBox, messages, false);

            if (Personality.IsSimplexBuild)
            {
                // Simplex builds replace the literal phrase "PC50 and PC600" in the resource text
                // with the personality's PC600 text. If the resource lacks that phrase, the
                // caption is unchanged.
                audioEnableCheckbox.Text = StringService.GetString("AudioEnableCheckBoxText").Replace("PC50 and PC600", Personality.PC600);
            }
            else
            {
                audioEnableCheckbox.Text = StringService.GetString("AudioEnableCheckBoxText");
            }

            // Each counter list holds "Always" at index 0 and then "1" to "30", so index n (for n
            // of 1 or more) holds the string n. GetEnvironment relies on "Always" failing to parse
            // as a number.
            inCounterCombobox.Items.Clear();
            inCounterCombobox.Items.Add(StringService.GetString("Always"));
            for (int i = 1; i < 31; ++i)
                inCounterCombobox.Items.Add(i.ToString());

            outCounterCombobox.Items.Clear();
            outCounterCombobox.Items.Add(StringService.GetString("Always"));
            for (int i = 1; i < 31; ++i)
                outCounterCombobox.Items.Add(i.ToString());

            // Clear the grid first of all.
            messagesGrid.Rows.Count = 1;

            // If this terminal has no environment loaded into it, then load default values.
            if (null == environment)
            {
                // Defaults: in/out mode, empty sound in both combos, and "Always" for both
                // counters. The checkboxes and the volume keep whatever values they already have.
                messagesByInOutRadiobutton.Checked = true;
                GenericUIUtilities.SelectEntity(inPunchesSoundCombobox, Constants.EmptyText);
                GenericUIUtilities.SelectEntity(outPunchesSoundCombobox, Constants.EmptyText);

                inCounterCombobox.SelectedIndex = 0;
                outCounterCombobox.SelectedIndex = 0;
            }
            else // Load the environment values from the provider into the UI controls.
            {
                audioEnableCheckbox.Checked = environment.AudioEnabled;
                // Called directly because setting Checked to its current value raises no
                // CheckedChanged, which would leave the volume group's enabled state stale.
                audioEnableCheckbox_CheckedChanged(this, new EventArgs());
                // Throws if AudioVolume lies outside the trackbar range that the mode switch
                // methods set.
                audioVolumeTrackbar.Value = environment.AudioVolume;
                // MessagesBy 0 selects in/out mode and 1 selects time/date mode. Any other value
                // leaves whichever radio button was already checked.
                switch (environment.MessagesBy)
                {
                    case 0:
                        messagesByInOutRadiobutton.Checked = true;
                        break;

                    case 1:
                        messagesByTimeDateRadiobutton.Checked = true;
                        break;
                }

                inPunchesCheckbox.Checked = environment.AllInPunchesEnabled;
                outPunchesCheckbox.Checked = environment.AllOutPunchesEnabled;
                inPunchesShowThisMessageCheckbox.Checked = environment.ShowInMessage;
                outPunchesShowThisMessageCheckbox.Checked = environment.ShowOutMessage;
                // The Text is set rather than the selection, so a stored message that is not in
                // the list still shows as typed text.
                inPunchesMessageComboBox.Text = environment.InMessage;
                outPunchesMessageComboBox.Text = environment.OutMessage;
                GenericUIUtilities.SelectEntity(inPunchesSoundCombobox, environment.InAudioCue);
                GenericUIUtilities.SelectEntity(outPunchesSoundCombobox, environment.OutAudioCue);

                // A stored counter of null or 0 selects "Always"; a stored 7 selects item "7" at
                // index 7.
                if (environment.InMessageCounter != null && environment.InMessageCounter.Value != 0)
                    inCounterCombobox.SelectedItem = environment.InMessageCounter.Value.ToString();
                else
                    inCounterCombobox.SelectedIndex = 0;

                if (environment.OutMessageCounter != null && environment.OutMessageCounter.Value != 0)
                    outCounterCombobox.SelectedItem = environment.OutMessageCounter.Value.ToString();
                else
                    outCounterCombobox.SelectedIndex = 0;

                // Just send the entity from what comes from the DAL.
                foreach (EnvironmentMessageRangeEntity environmentMessageRange in environment.EnvironmentMessageRange)
                {
                    // Links without a MessageRange get no grid row. GetEnvironment later deletes
                    // every link anyway and rebuilds the links only from the grid rows.
                    if (null != environmentMessageRange.MessageRange)
                    {
                        // Start and stop times are stored as text in the locale time format, and
                        // column 4 holds the cue's friendly name or Constants.EmptyText.
                        // GetMessageRanges casts these cells back, so every cell must stay a bool
                        // or a string.
                        var row = messagesGrid.Rows.Add();
                        row[1] = environmentMessageRange.MessageRange.MessageActive;
                        row[2] = environmentMessageRange.MessageRange.StartTime.ToString(ControlLibraryUtilities.GetTimeFormat());
                        row[3] = environmentMessageRange.MessageRange.StopTime.ToString(ControlLibraryUtilities.GetTimeFormat());
                        row[4] = null == environmentMessageRange.MessageRange.AudioCue ? Constants.EmptyText : environmentMessageRange.MessageRange.AudioCue.FriendlyName;
                        row[5] = environmentMessageRange.MessageRange.MessageText;
                        row[6] = environmentMessageRange.MessageRange.ShowMessageEnabled;
                    }
                }
            }

            // In/out runs first and time/date second, so when time/date is checked its button
            // states win. Both calls also raise PC600EnvironmentChanged.
            messagesByInOutRadiobutton_CheckedChanged(this, new EventArgs());
            messagesByTimeDateRadiobutton_CheckedChanged(this, new EventArgs());

            // Reset the cursor back to the initial cell after setting all the values.
            messagesGrid.Row = 0;
            // Row 0 is the header, so after setting Row to 0 the selection normally starts at 0.
            // That leaves only Add enabled in time/date mode, while in/out mode disables all four
            // grid buttons.
            CellRange curSel = messagesGrid.Selection;
            int curRow = curSel.r1;

            if (messagesByTimeDateRadiobutton.Checked)
            {
                if (curRow > 0)
                {
                    SetMessageButtonEnableStates(true, true, true, true);
                }
                else
                {
                    SetMessageButtonEnableStates(true, false, false, false);
                }
            }
            else
            {
                SetMessageButtonEnableStates(false, false, false, false);
            }

            // Repeated at the end so the volume group matches the checkbox on the default path
            // too, where the earlier call does not run.
            audioEnableCheckbox_CheckedChanged(this, new EventArgs());

            // Restore the default cursor.
            Cursor.Current = Cursors.Arrow;
        }

        #region Public Methods

        public void SwitchToPC600Mode()
        {
            // In PC600 mode the volume goes up to 4 in steps of one, and the minimum comes from
            // the designer. Switch modes before LoadForm assigns a stored volume.
            audioVolumeTrackbar.Maximum = 4;
            audioVolumeTrackbar.LargeChange = 1;
            audioVolumeTrackbar.SmallChange = 1;
        }

        public void SwitchToPC60Mode()
        {
            // In PC60 mode the volume goes up to 100, moving one step per key press and per page.
            audioVolumeTrackbar.Maximum = 100;
            audioVolumeTrackbar.LargeChange = 1;
            audioVolumeTrackbar.SmallChange = 1;
        }

        /// <summary>
        /// Hide controls and settings that are not applicable to Employees.
        /// </summary>
        public void SwitchToEmployeeMode()
        {
            //Always enabled in employee mode.
            audioEnableCheckbox.Checked = true;
            // Because Checked is forced true above, GetEnvironment always stores AudioEnabled as
            // true in employee mode.
            audioEnableCheckbox.Visible = false;
            audioEnableGroupbox.Visible = false;
            // The settings group moves into the top-left corner of the hidden volume group.
            audioSettingsGroupbox.Top = audioEnableGroupbox.Top;
            audioSettingsGroupbox.Left = audioEnableGroupbox.Left;
        }

        /// <summary>
        /// Return all the data and properties on this form in an EnvironmentsEntity.
        /// </summary>
        /// <returns>EnvironmentsEntity made up from all the settings on this form.</returns>
        public EnvironmentsEntity GetEnvironment()
        {
            // Mutates and returns the stored entity rather than a copy, so the caller and this
            // control share one object.
            if (null == environment)
            {
                environment = new EnvironmentsEntity();
                environment.CompanyId = 1; //Currently only 1 company is supported.
            }

            // The company id is written again even for an existing entity.
            environment.CompanyId = 1;
            environment.AudioEnabled = audioEnableCheckbox.Checked;
            environment.AudioVolume = (short)audioVolumeTrackbar.Value;
            // If neither radio button is checked, MessagesBy keeps its previous value.
            if (messagesByInOutRadiobutton.Checked)
            {
                environment.MessagesBy = 0;
            }
            else if (messagesByTimeDateRadiobutton.Checked)
            {
                environment.MessagesBy = 1;
            }

            environment.AllInPunchesEnabled = inPunchesCheckbox.Checked;
            environment.AllOutPunchesEnabled = outPunchesCheckbox.Checked;
            environment.ShowInMessage = inPunchesShowThisMessageCheckbox.Checked;
            environment.ShowOutMessage = outPunchesShowThisMessageCheckbox.Checked;
            environment.InMessage = inPunchesMessageComboBox.Text;
            environment.OutMessage = outPunchesMessageComboBox.Text;
            // The sound combos can hold a placeholder that is not an entity; the as cast turns
            // that into null.
            environment.InAudioCue = inPunchesSoundCombobox.SelectedItem as AudioCueEntity;
            environment.OutAudioCue = outPunchesSoundCombobox.SelectedItem as AudioCueEntity;
            // Needs a selected item in each counter box, which LoadForm provides. "Always" fails
            // to parse and stores null, while "12" stores 12; Convert parses the same string
            // again.
            int temp;
            if (Int32.TryParse(inCounterCombobox.SelectedItem.ToString(), out temp))
                environment.InMessageCounter = System.Convert.ToInt32(inCounterCombobox.SelectedItem);
            else
                environment.InMessageCounter = null;
            if (Int32.TryParse(outCounterCombobox.SelectedItem.ToString(), out temp))
                environment.OutMessageCounter = System.Convert.ToInt32(outCounterCombobox.SelectedItem);
            else
                environment.OutMessageCounter = null;

            // Deletes each existing link and its message range from the database at once, through
            // a new DataProvider. Reading the form therefore changes the database; the replacement
            // ranges built below are only attached to the entity and are not saved here.
            using (DataProvider provider = new DataProvider())
            {
                foreach (EnvironmentMessageRangeEntity emr in environment.EnvironmentMessageRange)
                {
                    provider.DeleteEntity(emr);
                    provider.DeleteEntity(emr.MessageRange);
                }
            }
            // The collection is cleared after the loop so it does not change while it is being
            // enumerated.
            environment.EnvironmentMessageRange.Clear();

            // Builds one link per grid row, each pointing at a new MessageRangeEntity and at the
            // environment's current id.
            EntityCollection<MessageRangeEntity> messageRanges = GetMessageRanges();
            foreach (MessageRangeEntity m in messageRanges)
            {
                EnvironmentMessageRangeEntity emr = new EnvironmentMessageRangeEntity();
                emr.CompanyId = 1;
                emr.EnvironmentId = environment.EnvironmentId;
                emr.MessageRangeId = m.MessageRangeId;
                emr.MessageRange = m;
                environment.EnvironmentMessageRange.Add(emr);
            }
            return environment;
        }

        /// <summary>
        /// Only do the validation if the audio checkbox is not enabled.  If it is enabled, then any messages etc. are not used.
        /// </summary>
        /// <returns></returns>
        public bool AudioOrMessagesConfigured()
        {
            // If Audio is enabled, then these other values don't matter.
            if (!audioEnableCheckbox.Checked)
            {
                // Reads MessagesBy from the stored environment, not from the radio buttons, so the
                // result reflects the last LoadForm or GetEnvironment; environment must not be
                // null here. With audio off, time/date mode and at least one grid row, the form
                // counts as configured.
                if (environment.MessagesBy != 1 ||
                    GetMessageRanges().Count <= 0)
                {
                    // && binds tighter than ||, so this means (in/out checked and in-message
                    // shown) or out-message shown. For example, with audio off and MessagesBy 0,
                    // showing only the out message gives true, and showing nothing gives false.
                    return (messagesByInOutRadiobutton.Checked && inPunchesShowThisMessageCheckbox.Checked) ||
                        outPunchesShowThisMessageCheckbox.Checked;
                }
            }
            return true;
        }

        /// <summary>
        /// Load the audio combo boxes with the provided audio cues entity collection.
        /// </summary>
        /// <param name="audioCues"></param>
        public void LoadAudioComboBoxes(EntityCollection<AudioCueEntity> audioCues)
        {
            // Only the combo boxes are refilled; the audioCues field used for name lookups and
            // dialogs keeps its earlier collection.
            GenericUIUtilities.LoadComboBox(inPunchesSoundCombobox, audioCues, true);
            GenericUIUtilities.LoadComboBox(outPunchesSoundCombobox, audioCues, true);
        }

        /// <summary>
        /// Load the message comboboxes with the provide messages collection.
        /// </summary>
        /// <param name="messages"></param>
        public void LoadMessageComboBoxes(EntityCollection<MessageEntity> messages)
        {
            // Only the combo boxes are refilled; the messages field handed to range dialogs is not
            // replaced.
            GenericUIUtilities.LoadComboBox(inPunchesMessageComboBox, messages, false);
            GenericUIUtilities.LoadComboBox(outPunchesMessageComboBox, messages, false);
        }

        #endregion Public Methods

        #region Private Helper Methods

        /// <summary>
        /// Gets the message ranges from the grid and adds them to an entity collection.
        /// </summary>
        /// <returns></returns>
        private EntityCollection<MessageRangeEntity> GetMessageRanges()
        {
            // Builds new entities from every row below the header, in grid order. Nothing here
            // checks for overlapping or duplicate ranges.
            EntityCollection<MessageRangeEntity> messageRanges = new EntityCollection<MessageRangeEntity>();

            for (int i = 1; i < messagesGrid.Rows.Count; ++i)
            {
                MessageRangeEntity newMessageRange = new MessageRangeEntity();
                newMessageRange.CompanyId = 1;

                Row row = messagesGrid.Rows[i];
                // These casts throw if a cell holds null or another type, for example in a row
                // whose cells were never filled.
                newMessageRange.MessageActive = (bool)row[1]; //Grid Column 2: Message Active filled out correctly.
                newMessageRange.StartTime = new Common.TimeOfDay((string)row[2]); //Grid Column 3: Start Time
                newMessageRange.StopTime = new Common.TimeOfDay((string)row[3]); //Grid Column 4: End Time
                // A name that matches no cue, such as the empty placeholder, gives a null
                // AudioCue.
                newMessageRange.AudioCue = GetAudioCueByFriendlyName((string)row[4]); //Grid Column 5: Sound
                newMessageRange.MessageText = (string)row[5]; //Grid Column 6: Message D
                newMessageRange.ShowMessageEnabled = (bool)row[6];

                messageRanges.Add(newMessageRange);
            }

            return messageRanges;
        }

        /// <summary>
        /// This provides a common routine for setting all the buttons in the group under the grid.
        /// </summary>
        /// <param name="addEnable"></param>
        /// <param name="editEnable"></param>
        /// <param name="removeEnable"></param>
        /// <param name="playEnable"></param>
        private void SetMessageButtonEnableStates(bool addEnable, bool editEnable, bool removeEnable, bool playEnable)
        {
            addMessageButton.Enabled = addEnable;
            editMessageButton.Enabled = editEnable;
            removeMessageButton.Enabled = removeEnable;
            playMessageButton.Enabled = playEnable;
        }

        private void LoadMessages(DataProvider provider)
        {
            // Refetches messages from the database and replaces the messages field, so later range
            // dialogs see the manager's changes.
            messages = provider.FetchMessages(false);
            GenericUIUtilities.LoadComboBox(inPunchesMessageComboBox, messages, false);
            GenericUIUtilities.LoadComboBox(outPunchesMessageComboBox, messages, false);
        }

        private void LoadSoundComboBoxes(DataProvider provider)
        {
            // Refetches cues and replaces the audioCues field, so name lookups and range dialogs
            // use the new list.
            audioCues = provider.FetchAudioCues(false);

            GenericUIUtilities.LoadComboBox(inPunchesSoundCombobox, audioCues, true);
            GenericUIUtilities.LoadComboBox(outPunchesSoundCombobox, audioCues, true);
        }

        /// <summary>
        /// Given a friendly name, return the corresponding audio cue for that name.
        /// </summary>
        /// <param name="friendlyName"></param>
        /// <returns></returns>
        private AudioCueEntity GetAudioCueByFriendlyName(string friendlyName)
        {
            // Linear search using exact, case-sensitive string equality. If names repeat, the
            // first match wins; if none match, it returns null.
            foreach (AudioCueEntity audioCue in audioCues)
            {
                if (audioCue.FriendlyName == friendlyName)
                    return audioCue;
            }

            return null;
        }

        #endregion Private Helper Methods

        #region UI Helper Methods

        private void audioEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The volume controls can only be used while audio is enabled.
            audioEnableGroupbox.Enabled = audioEnableCheckbox.Checked;
        }

        /// <summary>
        /// When in/out is checked, enables the per-punch area and disables the grid and all four
        /// grid buttons. Each punch group also needs its own checkbox to be enabled.
        /// </summary>
        private void messagesByInOutRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            inPunchesCheckbox.Enabled = messagesByInOutRadiobutton.Checked;
            outPunchesCheckbox.Enabled = messagesByInOutRadiobutton.Checked;
            inPunchesGroupbox.Enabled = inPunchesCheckbox.Checked && messagesByInOutRadiobutton.Checked;
            outPunchesGroupbox.Enabled = outPunchesCheckbox.Checked && messagesByInOutRadiobutton.Checked;
            messagesGrid.Enabled = !messagesByInOutRadiobutton.Checked;
            addMessageButton.Enabled = !messagesByInOutRadiobutton.Checked;
            editMessageButton.Enabled = !messagesByInOutRadiobutton.Checked;
            removeMessageButton.Enabled = !messagesByInOutRadiobutton.Checked;
            playMessageButton.Enabled = !messagesByInOutRadiobutton.Checked;

            if (PC600EnvironmentChanged != null)
            {
                PC600EnvironmentChanged(this, new EventArgs());
            }
        }

        private void messagesByTimeDateRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            inPunchesCheckbox.Enabled = !messagesByTimeDateRadiobutton.Checked;
            outPunchesCheckbox.Enabled = !messagesByTimeDateRadiobutton.Checked;
            // The punch groups depend on the in/out radio button here too, which is the inverse of
            // this one when exactly one of the two is checked.
            inPunchesGroupbox.Enabled = inPunchesCheckbox.Checked && messagesByInOutRadiobutton.Checked;
            outPunchesGroupbox.Enabled = outPunchesCheckbox.Checked && messagesByInOutRadiobutton.Checked;
            messagesGrid.Enabled = messagesByTimeDateRadiobutton.Checked;
            addMessageButton.Enabled = messagesByTimeDateRadiobutton.Checked;
            editMessageButton.Enabled = messagesByTimeDateRadiobutton.Checked;
            removeMessageButton.Enabled = messagesByTimeDateRadiobutton.Checked;
            playMessageButton.Enabled = messagesByTimeDateRadiobutton.Checked;

            // In time/date mode the grid buttons follow the selection: the header row enables only
            // Add, and a data row enables all four. Because Row is first moved to the header, only
            // Add is enabled right after this.
            if (messagesByTimeDateRadiobutton.Checked)
            {
                messagesGrid.Row = 0;
                CellRange curSel = messagesGrid.Selection;
                int curRow = curSel.r1;
                if (curRow > 0)
                {
                    SetMessageButtonEnableStates(true, true, true, true);
                }
                else
                {
                    SetMessageButtonEnableStates(true, false, false, false);
                }
            }

            if (PC600EnvironmentChanged != null)
            {
                PC600EnvironmentChanged(this, new EventArgs());
            }
        }

        private void inPunchesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Force the combo box to be consistent with this checkbox.  Probably should be taken care of in the checkbox changed event, but did it here for simplicity.
            inPunchesShowThisMessageCheckbox_CheckedChanged(this, new EventArgs());

            inPunchesGroupbox.Enabled = inPunchesCheckbox.Checked;

            if (PC600EnvironmentChanged != null)
            {
                PC600EnvironmentChanged(this, new EventArgs());
            }
        }

        private void outPunchesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Force the combo box to be consistent with this checkbox.  Probably should be taken care of in the checkbox changed event, but did it here for simplicity.
            outPunchesShowThisMessageCheckbox_CheckedChanged(this, new EventArgs());

            // Makes the out message combo and the out group follow their checkboxes in the same
            // way as the in-punch handler.
            outPunchesGroupbox.Enabled = outPunchesCheckbox.Checked;

            if (PC600EnvironmentChanged != null)
            {
                PC600EnvironmentChanged(this, new EventArgs());
            }
        }

        private void inPunchesShowThisMessageCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            inPunchesMessageComboBox.Enabled = inPunchesShowThisMessageCheckbox.Checked;
        }

        private void outPunchesShowThisMessageCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            outPunchesMessageComboBox.Enabled = outPunchesShowThisMessageCheckbox.Checked;
        }

        /// <summary>
        /// Runs both radio handlers again whenever the control's Enabled flag flips, restoring the
        /// mode-based enable states of the child controls.
        /// </summary>
        private void ucMessageCenter_EnabledChanged(object sender, EventArgs e)
        {
            messagesByInOutRadiobutton_CheckedChanged(this, new EventArgs());
            messagesByTimeDateRadiobutton_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Every row, including the header, gets the named "Normal" or "Disabled" style, so both
        /// styles must exist in the grid's style set.
        /// </summary>
        private void messagesGrid_EnabledChanged(object sender, EventArgs e)
        {
            // There is no way to change the appearance of the disabled grid.
            // So we do it manually.
            if (messagesGrid.Enabled)
            {
                foreach (Row row in messagesGrid.Rows)
                {
                    row.Style = messagesGrid.Styles["Normal"];
                }
            }
            else
            {
                foreach (Row row in messagesGrid.Rows)
                {
                    row.Style = messagesGrid.Styles["Disabled"];
                }
            }
        }

        private void messageManagerButton_Click(object sender, EventArgs e)
        {
            // After the modal manager closes, the messages are reloaded whatever the dialog result
            // was.
            var frmMessageManager = new frmMessageManager();
            frmMessageManager.ShowDialog();
            frmMessageManager.Dispose();
            using (var provider = new DataProvider())
            {
                LoadMessages(provider);
            }
        }

        private void audioManagerButton_Click(object sender, EventArgs e)
        {
            // The selections are captured before the reload, because refilling the combos replaces
            // their items.
            var inSelection = inPunchesSoundCombobox.SelectedItem;
            var outSelection = outPunchesSoundCombobox.SelectedItem;

            var frmAudioManager = new frmAudioManager();
            frmAudioManager.ShowDialog();
            frmAudioManager.Dispose();
            using (var provider = new DataProvider())
            {
                LoadSoundComboBoxes(provider);
            }

            // The earlier choices are restored however the dialog was closed.
            SetSelectedSoundComboItem(inSelection, inPunchesSoundCombobox);
            SetSelectedSoundComboItem(outSelection, outPunchesSoundCombobox);
        }

        /// <summary>
        /// A string item maps to Constants.EmptyText, and so does null. An AudioCueEntity is
        /// matched by FriendlyName in the refetched audioCues; a cue that was renamed or deleted
        /// falls back to EmptyText.
        /// </summary>
        private void SetSelectedSoundComboItem(object item, ComboBox box)
        {
            if (item != null)
            {
                if (item.GetType() == typeof(string))
                    GenericUIUtilities.SelectEntity(box, Constants.EmptyText);
                else
                {
                    var audioCue = audioCues.FirstOrDefault(x => x.FriendlyName == (item as AudioCueEntity).FriendlyName);
                    GenericUIUtilities.SelectEntity(box, audioCue != null ? audioCue : Constants.EmptyText);
                }
            }
            else
                GenericUIUtilities.SelectEntity(box, Constants.EmptyText);
        }
        /// <summary>
        /// Rebuilds an entity from the selected row, taking the show flag from column 6, and passes
        /// it to the range dialog. On OK the grid is refilled from that entity's fields.
        /// </summary>
        private void messagesGrid_DoubleClick(object sender, EventArgs e)
        {
            CellRange curSel = messagesGrid.Selection;
            int curRow = curSel.r1;
            if (curRow > 0)
            {
                Row row = messagesGrid.Rows[curRow];
                MessageRangeEntity m = new MessageRangeEntity();
                m.MessageActive = (bool)row[1]; //Grid Column 2: Message Active filled out correctly.
                m.StartTime = new Common.TimeOfDay((string)row[2]); //Grid Column 3: Start Time
                m.StopTime = new Common.TimeOfDay((string)row[3]); //Grid Column 4: End Time
                m.AudioCue = GetAudioCueByFriendlyName((string)row[4]); //Grid Column 5: Sound
                m.MessageText = (string)row[5]; //Grid Column 6: Message D
                m.ShowMessageEnabled = (bool)row[6];

                frmEditSoundRange frmEditSoundRange = new frmEditSoundRange(m, audioCues, messages);
                frmEditSoundRange.ShowDialog();
                if (frmEditSoundRange.DialogResult == DialogResult.OK)
                {
                    row = messagesGrid.Rows[curSel.r1];
                    row[1] = m.MessageActive;
                    // Times are written in fixed 12-hour form, so 13:05 becomes "01:05 PM", while
                    // LoadForm and Add use ControlLibraryUtilities.GetTimeFormat.
                    row[2] = m.StartTime.ToString("hh:mm tt");
                    row[3] = m.StopTime.ToString("hh:mm tt");
                    // The sound cell takes the cue's ToString text, which
                    // GetAudioCueByFriendlyName later compares with FriendlyName.
                    row[4] = m.AudioCue == null ? string.Empty : m.AudioCue.ToString();
                    row[5] = m.MessageText;
                    row[6] = m.ShowMessageEnabled;
                }
                frmEditSoundRange.Dispose();
            }
        }

        /// <summary>
        /// A blank entity is passed to the dialog. On OK a row is appended at the end of the grid;
        /// otherwise the grid is unchanged.
        /// </summary>
        private void addMessageButton_Click(object sender, EventArgs e)
        {
            MessageRangeEntity m = new MessageRangeEntity();
            var frmEditSoundRange = new frmEditSoundRange(m, audioCues, messages);
            frmEditSoundRange.ShowDialog();
            if (frmEditSoundRange.DialogResult == DialogResult.OK)
            {
                Row row = messagesGrid.Rows.Add();
                row[1] = m.MessageActive;
                row[2] = m.StartTime.ToString(ControlLibraryUtilities.GetTimeFormat());
                row[3] = m.StopTime.ToString(ControlLibraryUtilities.GetTimeFormat());
                row[4] = m.AudioCue == null ? string.Empty : m.AudioCue.ToString();
                row[5] = m.MessageText;
                row[6] = m.ShowMessageEnabled;
            }
            frmEditSoundRange.Dispose();
        }

        private void editMessageButton_Click(object sender, EventArgs e)
        {
            CellRange curSel = messagesGrid.Selection;
            int curRow = curSel.r1;
            if (curRow > 0)
            {
                Row row = messagesGrid.Rows[curRow];
                MessageRangeEntity m = new MessageRangeEntity();
                m.MessageActive = (bool)row[1]; //Grid Column 2: Message Active filled out correctly.
                m.StartTime = new Common.TimeOfDay((string)row[2]); //Grid Column 3: Start Time
                m.StopTime = new Common.TimeOfDay((string)row[3]); //Grid Column 4: End Time
                m.AudioCue = GetAudioCueByFriendlyName((string)row[4]); //Grid Column 5: Sound
                m.MessageText = (string)row[5]; //Grid Column 6: Message Display
                // Unlike the double-click path, the show flag passed to the dialog is derived
                // here: it is true exactly when the row's message text is non-empty.
                m.ShowMessageEnabled = !String.IsNullOrEmpty(m.MessageText);

                frmEditSoundRange frmEditSoundRange = new frmEditSoundRange(m, audioCues, messages);
                frmEditSoundRange.ShowDialog();
                if (frmEditSoundRange.DialogResult == DialogResult.OK)
                {
                    row = messagesGrid.Rows[curSel.r1];
                    row[1] = m.MessageActive;
                    row[2] = m.StartTime.ToString("hh:mm tt");
                    row[3] = m.StopTime.ToString("hh:mm tt");
                    row[4] = m.AudioCue == null ? string.Empty : m.AudioCue.ToString();
                    row[5] = m.MessageText;
                    row[6] = m.ShowMessageEnabled;
                }
                frmEditSoundRange.Dispose();
            }
        }

        private void removeMessageButton_Click(object sender, EventArgs e)
        {
            CellRange curSel = messagesGrid.Selection;
            int curRow = curSel.r1;
            // Confirmation is asked before the selection is checked. On Yes, only a data row
            // (index above 0) is removed, and then the form is marked dirty.
            if ((System.Windows.Forms.DialogResult.No == MessageBox.Show(StringService.GetString("MessageRangeRemove"), StringService.GetString("ConfirmDelete"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)))
            {
                return;
            }

            if (curRow > 0)
            {
                messagesGrid.Rows.Remove(curRow);
                OnFormDirty(this, new EventArgs());
            }
        }

        private void playMessageButton_Click(object sender, EventArgs e)
        {
            // Grab the audio entity from the specified friendly name.
            CellRange curSel = messagesGrid.Selection;
            int curRow = curSel.r1;
            // Plays nothing when the header is selected or the sound name matches no cue. A
            // non-empty error string from PlayWavFile is shown in an error dialog.
            if (curRow > 0)
            {
                Row row = messagesGrid.Rows[curRow];
                AudioCueEntity audioCue = GetAudioCueByFriendlyName((string)row[4]);
                if (audioCue != null)
                {
                    string error = MediaUtilities.PlayWavFile(audioCue.Filename);
                    if (!string.IsNullOrEmpty(error))
                    {
                        System.Windows.Forms.MessageBox.Show(error, StringService.GetString("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void inPunchesPlayButton_Click(object sender, EventArgs e)
        {
            // Grab the current text from the combo box.
            AudioCueEntity audioCue = inPunchesSoundCombobox.SelectedItem as AudioCueEntity;
            // A placeholder or empty selection is not an AudioCueEntity, so nothing plays.
            if (audioCue != null)
            {
                string error = MediaUtilities.PlayWavFile(audioCue.Filename);
                if (!string.IsNullOrEmpty(error))
                {
                    System.Windows.Forms.MessageBox.Show(error, StringService.GetString("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void outPunchesPlayButton_Click(object sender, EventArgs e)
        {
            // Grab the current text from the combo box.
            AudioCueEntity audioCue = outPunchesSoundCombobox.SelectedItem as AudioCueEntity;
            // Plays the out sound the same way as the in-punch play button, and reports a
            // non-empty error string in a dialog.
            if (audioCue != null)
            {
                string error = MediaUtilities.PlayWavFile(audioCue.Filename);
                if (!string.IsNullOrEmpty(error))
                {
                    System.Windows.Forms.MessageBox.Show(error, StringService.GetString("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void messagesGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Every row goes back to "Normal" first. A data row then gets "Highlight" and enables
            // all four buttons, while selecting the header leaves the button states as they were.
            CellRange selection = messagesGrid.Selection;
            int row = selection.r1;

            // Clear the current selection line and set to the default.
            foreach (Row r in messagesGrid.Rows)
            {
                r.Style = messagesGrid.Styles["Normal"];
            }

            if (row > 0)
            {
                // Cheesy highlight of row
                SetMessageButtonEnableStates(true, true, true, true);
                for (int i = 0; i < 7; ++i)
                {
                    messagesGrid.Rows[row].Style = messagesGrid.Styles["Highlight"];
                }
            }
        }

        private void messagesGrid_CellChanged(object sender, RowColEventArgs e)
        {
            // Any cell change marks the form dirty, passing null instead of event args.
            OnFormDirty(this, null);
        }

        #endregion UI Helper Methods
    }
}
