/*
 * Drives the message center control and its message, audio and sound-range dialogs through their
 * own WinForms controls, which FormDriver reaches by field name. Each test seeds the store with a
 * DataProvider, acts by setting control values and calling PerformClick, then opens a fresh
 * DataProvider to read back what was saved. Modal dialogs are worked inside FormDriver.WhileModal
 * callbacks, and message boxes are dismissed and recorded through FormDriver.DismissMessageBoxes.
 * Every test runs inside a PayclockFolder using-block that is disposed when the test ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using ControlLibrary;
using PayclockDAL.EntityClasses;
using PayclockDAL.HelperClasses;
using Ralnenex.Payclock.Common;
using Ralnenex.Payclock.DataAccess;
using Ralnenex.Payclock.MessageCenter;
using Xunit;

namespace Accounting.Tests.MessageCenter
{
    /// <summary>
    /// xUnit does not run tests that share this collection name in parallel with each other.
    /// </summary>
    [Collection("MessageCenter")]
    public class MessageCenterTests
    {
        /// <summary>
        /// Creates the center, calls SwitchToPC60Mode, and loads it with the given environment and
        /// the messages and audio cues currently stored. The environment may be null, as the first
        /// test passes. The provider is closed once LoadForm returns. The control is then placed in
        /// a form sized to it and shown, so its child controls exist and are laid out before the
        /// test clicks them.
        /// </summary>
        private static ucMessageCenter ShowCenter(EnvironmentsEntity environment)
        {
            ucMessageCenter center = new ucMessageCenter { Dock = DockStyle.Fill };
            center.SwitchToPC60Mode();
            using (DataProvider provider = new DataProvider())
            {
                center.LoadForm(environment, provider.FetchMessages(false), provider.FetchAudioCues(false), true);
            }
            Form host = new Form { ClientSize = center.Size };
            host.Controls.Add(center);
            host.Show();
            return center;
        }

        /// <summary>
        /// Turns list or combo items into their display strings so they can be compared with plain
        /// string arrays.
        /// </summary>
        private static List<string> Texts(IEnumerable<object> items)
        {
            return items.Select(i => i.ToString()).ToList();
        }

        [Fact]
        public void MessageManagerAddsEditsAndDeletesStoredMessagesAndTheCenterListsThem()
        {
            using (new PayclockFolder())
            {
                using (DataProvider provider = new DataProvider())
                {
                    // One message is stored before the center loads, so the center's punch-in
                    // combo must list it.
                    provider.SaveEntity(new MessageEntity { MessageText = "Good morning" }, true);
                }
                ucMessageCenter center = ShowCenter(null);
                ComboBox inMessages = FormDriver.Field<ComboBox>(center, "inPunchesMessageComboBox");
                Assert.Equal(new[] { "Good morning" }, Texts(inMessages.Items.Cast<object>()));

                // Captured inside the modal callback so the dialog can still be checked after it
                // has closed.
                frmMessageManager closed = null;
                // WhileModal clicks the button that opens the manager and runs the callback while
                // that dialog is shown.
                FormDriver.WhileModal<frmMessageManager>(() => FormDriver.Field<Button>(center, "messageManagerButton").PerformClick(), manager =>
                {
                    closed = manager;
                    TextBox text = FormDriver.Field<TextBox>(manager, "messageTextBox");
                    ListBox list = FormDriver.Field<ListBox>(manager, "messageListBox");
                    Button add = FormDriver.Field<Button>(manager, "addMessageButton");
                    Button remove = FormDriver.Field<Button>(manager, "removeMessageButton");

                    text.Text = "Lunch";
                    add.PerformClick();
                    text.Text = "Break";
                    add.PerformClick();
                    // New messages are appended in order after the stored one.
                    Assert.Equal(new[] { "Good morning", "Lunch", "Break" }, Texts(list.Items.Cast<object>()));

                    // Selecting an item copies its text into the text box. Pressing add while an
                    // item is selected replaces that item instead of appending, so "Lunch" at
                    // index 1 becomes "Late lunch".
                    list.SelectedIndex = 1;
                    Assert.Equal("Lunch", text.Text);
                    text.Text = "Late lunch";
                    add.PerformClick();

                    // Index 2 is "Break". Removing it leaves two messages.
                    list.SelectedIndex = 2;
                    remove.PerformClick();
                    Assert.Equal(new[] { "Good morning", "Late lunch" }, Texts(list.Items.Cast<object>()));

                    FormDriver.Field<C1Command>(manager, "closeButton").PerformClick();
                });
                // left undisposed, the dialog (owner of its message boxes) is laid out by finalizers at exit over freed fonts: GDI+ error, exit 255
                Assert.True(closed.IsDisposed);

                // The edits reached the store, not only the dialog's list.
                using (DataProvider provider = new DataProvider())
                {
                    Assert.Equal(new[] { "Good morning", "Late lunch" }, provider.FetchMessages(false).Select(m => m.MessageText));
                }
                // The center's combo shows the edited list once the manager closes, with no reload
                // by the test.
                Assert.Equal(new[] { "Good morning", "Late lunch" }, Texts(inMessages.Items.Cast<object>()));
            }
        }

        [Fact]
        public void BlankAndDuplicateMessagesAreRefusedAndLeaveTheStoreAlone()
        {
            using (new PayclockFolder())
            {
                using (DataProvider provider = new DataProvider())
                {
                    provider.SaveEntity(new MessageEntity { MessageText = "Hello" }, true);
                }
                // The manager is shown modelessly here, so no WhileModal callback is needed.
                frmMessageManager manager = new frmMessageManager();
                manager.Show();
                TextBox text = FormDriver.Field<TextBox>(manager, "messageTextBox");
                Button add = FormDriver.Field<Button>(manager, "addMessageButton");
                List<string> shown = new List<string>();
                // Each message box raised while this scope is open is dismissed, and its text is
                // added to shown.
                using (FormDriver.DismissMessageBoxes(shown.Add))
                {
                    // A blank text and then a duplicate of the stored "Hello" are each refused
                    // with one box, which gives the count of two below.
                    text.Text = string.Empty;
                    add.PerformClick();
                    text.Text = "Hello";
                    add.PerformClick();
                }
                Assert.Equal(2, shown.Count);
                using (DataProvider provider = new DataProvider())
                {
                    // Neither refused add reached the store.
                    Assert.Equal(new[] { "Hello" }, provider.FetchMessages(false).Select(m => m.MessageText));
                }
            }
        }

        /// <summary>
        /// Creates a Media folder holding two empty wave files and stores two company-1 cues that
        /// point at them, with Chime saved before Bell.
        /// </summary>
        private static string SeedCuesAndMedia(PayclockFolder folder)
        {
            string media = Path.Combine(folder.Path, "Media");
            Directory.CreateDirectory(media);
            File.WriteAllBytes(Path.Combine(media, "bell.wav"), new byte[0]);
            File.WriteAllBytes(Path.Combine(media, "chime.wav"), new byte[0]);
            using (DataProvider provider = new DataProvider())
            {
                provider.SaveEntity(new AudioCueEntity { CompanyId = 1, FriendlyName = "Chime", Filename = "chime.wav" }, true);
                provider.SaveEntity(new AudioCueEntity { CompanyId = 1, FriendlyName = "Bell", Filename = "bell.wav" }, true);
            }
            return media;
        }

        [Fact]
        public void AudioManagerListsCuesAndTheEditedSoundRangeIsTakenIntoTheEnvironment()
        {
            using (PayclockFolder folder = new PayclockFolder())
            {
                SeedCuesAndMedia(folder);
                frmAudioManager audio = new frmAudioManager();
                audio.Show();
                C1FlexGrid audioGrid = FormDriver.Field<C1FlexGrid>(audio, "audioGrid");
                // The grid's first row is its heading, so cue rows start at row 1. The names come
                // out as Bell then Chime even though Chime was saved first.
                Assert.Equal(new[] { "Bell", "Chime" }, audioGrid.Rows.Skip(1).Select(r => (string)r["FriendlyNameColumn"]));
                Assert.Equal(new[] { "bell.wav", "chime.wav" }, FormDriver.Field<ComboBox>(audio, "filenameCombobox").Items.Cast<string>());
                audio.Close();

                AudioCueEntity bell;
                using (DataProvider provider = new DataProvider())
                {
                    // The stored Bell cue is fetched so the range below refers to that same cue
                    // record.
                    bell = provider.FetchAudioCues(false).First(c => c.FriendlyName == "Bell");
                }
                // One active 08:00 to 09:00 range that plays Bell and shows "Good morning".
                EnvironmentsEntity environment = new EnvironmentsEntity { MessagesBy = 1 };
                environment.EnvironmentMessageRange.Add(new EnvironmentMessageRangeEntity
                {
                    MessageRange = new MessageRangeEntity
                    {
                        MessageActive = true,
                        StartTime = new TimeOfDay("08:00"),
                        StopTime = new TimeOfDay("09:00"),
                        AudioCue = bell,
                        ShowMessageEnabled = true,
                        MessageText = "Good morning",
                    },
                });
                ucMessageCenter center = ShowCenter(environment);
                C1FlexGrid ranges = FormDriver.Field<C1FlexGrid>(center, "messagesGrid");
                // One heading row plus one row for the single range.
                Assert.Equal(2, ranges.Rows.Count);
                // Column 4 of the range grid shows the cue's friendly name.
                Assert.Equal("Bell", ranges.Rows[1][4]);

                // The range row is selected before edit is clicked, so the dialog opens on that
                // range.
                ranges.Row = 1;
                FormDriver.WhileModal<frmEditSoundRange>(() => FormDriver.Field<Button>(center, "editMessageButton").PerformClick(), dialog =>
                {
                    ucEditSoundRange editor = FormDriver.Field<ucEditSoundRange>(dialog, "editSoundRange");
                    FormDriver.Field<TimeOfDayPicker>(editor, "startTimePicker").CustomValue = new TimeOfDay("13:15");
                    FormDriver.Field<TimeOfDayPicker>(editor, "endTimePicker").CustomValue = new TimeOfDay("14:45");
                    ComboBox sound = FormDriver.Field<ComboBox>(editor, "soundCombobox");
                    sound.SelectedItem = sound.Items.OfType<AudioCueEntity>().Single(c => c.FriendlyName == "Chime");
                    // Turning off show-message also clears the range's message text on save, as
                    // the last assertion shows.
                    FormDriver.Field<CheckBox>(editor, "showMessageOnTerminalCheckbox").Checked = false;
                    FormDriver.Field<C1Command>(editor, "SaveButton").PerformClick();
                });

                // The edits are read back from the range inside the environment the center holds.
                MessageRangeEntity saved = center.GetEnvironment().EnvironmentMessageRange.Single().MessageRange;
                Assert.Equal("13:15", saved.StartTime.ToString("HH:mm"));
                Assert.Equal("14:45", saved.StopTime.ToString("HH:mm"));
                Assert.Equal("Chime", saved.AudioCue.FriendlyName);
                Assert.False(saved.ShowMessageEnabled);
                Assert.Equal(string.Empty, saved.MessageText);
            }
        }

        [Fact]
        public void ARangeAddedAndThenRemovedThroughTheCenterIsGoneFromTheStore()
        {
            using (new PayclockFolder())
            {
                // The environment starts with no ranges, and the range is added through the
                // center's add button.
                ucMessageCenter center = ShowCenter(new EnvironmentsEntity { MessagesBy = 1 });
                FormDriver.WhileModal<frmEditSoundRange>(() => FormDriver.Field<Button>(center, "addMessageButton").PerformClick(), dialog =>
                {
                    ucEditSoundRange editor = FormDriver.Field<ucEditSoundRange>(dialog, "editSoundRange");
                    FormDriver.Field<TimeOfDayPicker>(editor, "startTimePicker").CustomValue = new TimeOfDay("08:00");
                    FormDriver.Field<TimeOfDayPicker>(editor, "endTimePicker").CustomValue = new TimeOfDay("09:00");
                    FormDriver.Field<C1Command>(editor, "SaveButton").PerformClick();
                });
                // the host saves the environment's ranges
                using (DataProvider provider = new DataProvider())
                {
                    foreach (EnvironmentMessageRangeEntity link in center.GetEnvironment().EnvironmentMessageRange)
                    {
                        provider.SaveEntity(link.MessageRange, true);
                        provider.SaveEntity(link, true);
                    }
                }
                // After the host-style save, the store holds exactly one range row.
                Assert.Single(new PayclockDAL.DatabaseSpecific.DataAccessAdapter().Tables.MessageRanges);

                FormDriver.Field<C1FlexGrid>(center, "messagesGrid").Row = 1;
                List<string> shown = new List<string>();
                // The confirmation that remove asks is answered "Yes", and its text is recorded.
                using (FormDriver.DismissMessageBoxes(shown.Add, "Yes"))
                {
                    FormDriver.Field<Button>(center, "removeMessageButton").PerformClick();
                }
                Assert.Single(shown);

                // Removing drops the range from the environment and also deletes it from the
                // store, with no separate save by the test.
                Assert.Empty(center.GetEnvironment().EnvironmentMessageRange);
                Assert.Empty(new PayclockDAL.DatabaseSpecific.DataAccessAdapter().Tables.MessageRanges);
            }
        }

        [Fact]
        public void SoundRangeClosedWithoutSaveIsNotTaken()
        {
            using (new PayclockFolder())
            {
                MessageRangeEntity range = new MessageRangeEntity { MessageActive = true, StartTime = new TimeOfDay("08:00"), StopTime = new TimeOfDay("09:00") };
                // The dialog gets the range object itself, plus empty cue and message collections.
                frmEditSoundRange dialog = new frmEditSoundRange(range, new EntityCollection<AudioCueEntity>(), new EntityCollection<MessageEntity>());
                FormDriver.WhileModal<frmEditSoundRange>(() => dialog.ShowDialog(), form =>
                {
                    ucEditSoundRange editor = FormDriver.Field<ucEditSoundRange>(form, "editSoundRange");
                    FormDriver.Field<TimeOfDayPicker>(editor, "startTimePicker").CustomValue = new TimeOfDay("23:00");
                    // Closing without pressing save gives Cancel and copies nothing back, so the
                    // range keeps its 08:00 start.
                    form.Close();
                });
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal("08:00", range.StartTime.ToString("HH:mm"));
            }
        }

        [Fact]
        public void AudioManagerUndoShowsTheStoredNamesAgain()
        {
            using (PayclockFolder folder = new PayclockFolder())
            {
                SeedCuesAndMedia(folder);
                frmAudioManager audio = new frmAudioManager();
                audio.Show();
                C1FlexGrid grid = FormDriver.Field<C1FlexGrid>(audio, "audioGrid");
                // Row 2 is Chime, the second cue row after the heading.
                grid.Select(new CellRange { r1 = 2, r2 = 2 });
                FormDriver.Field<TextBox>(audio, "friendlyNameTextbox").Text = "Gong";
                // Undo restores the names from the stored cues, which drops the unsaved "Gong".
                FormDriver.Field<C1Command>(audio, "undoButton").PerformClick();

                Assert.Equal(new[] { "Bell", "Chime" }, grid.Rows.Skip(1).Select(r => (string)r["FriendlyNameColumn"]));
            }
        }

        [Fact]
        public void AudioManagerRefusesDuplicateFriendlyNamesAndSavesRenamesAndRemovals()
        {
            using (PayclockFolder folder = new PayclockFolder())
            {
                SeedCuesAndMedia(folder);
                frmAudioManager audio = new frmAudioManager();
                audio.Show();
                C1FlexGrid grid = FormDriver.Field<C1FlexGrid>(audio, "audioGrid");
                TextBox name = FormDriver.Field<TextBox>(audio, "friendlyNameTextbox");
                // The closeButton command both saves and closes, as the DialogResult check below
                // shows.
                C1Command save = FormDriver.Field<C1Command>(audio, "closeButton");

                grid.Select(new CellRange { r1 = 2, r2 = 2 });
                Assert.Equal("Chime", name.Text);
                // Renaming Chime to Bell's name is refused on save. One box is shown, the form
                // stays open and the store is unchanged.
                name.Text = "Bell";
                List<string> shown = new List<string>();
                using (FormDriver.DismissMessageBoxes(shown.Add))
                {
                    save.PerformClick();
                }
                Assert.Single(shown);
                Assert.True(audio.Visible);
                using (DataProvider provider = new DataProvider())
                {
                    Assert.Equal(new[] { "Bell", "Chime" }, provider.FetchAudioCues(false).Select(c => c.FriendlyName));
                }

                // Chime's row is still selected, so it takes "Gong". Bell's row is then selected
                // and removed before saving.
                name.Text = "Gong";
                grid.Select(new CellRange { r1 = 1, r2 = 1 });
                FormDriver.Field<Button>(audio, "removeButton").PerformClick();
                save.PerformClick();

                // With no duplicate left, save closes with OK and the store holds only the renamed
                // cue.
                Assert.Equal(DialogResult.OK, audio.DialogResult);
                using (DataProvider provider = new DataProvider())
                {
                    Assert.Equal(new[] { "Gong" }, provider.FetchAudioCues(false).Select(c => c.FriendlyName));
                }
            }
        }
    }
}
