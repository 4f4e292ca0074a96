/*
 * Hosts the sound-range editor control in a dialog. The constructor hands the message range, audio
 * cues and messages to that control and subscribes to its save-and-close event. That handler sets
 * the save flag and closes the form, and FormClosing turns the flag into the dialog result: OK
 * after save-and-close, Cancel otherwise.
 */
namespace Ralnenex.Payclock.MessageCenter
{
    using C1.Win.C1Ribbon;
    using ControlLibrary;
    using Ralnenex.Payclock.DataAccess;
    using Ralnenex.Payclock.UIPersonality;
    using Payclock.Common;
    using PayclockDAL.EntityClasses;
    using PayclockDAL.HelperClasses;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;

    public class frmEditSoundRange : C1RibbonForm
    {
        private IContainer components;
        internal C1.Win.C1Command.C1CommandHolder C1CommandHolder;
        internal C1.Win.C1Command.C1Command toolbarNewButton;
        internal C1.Win.C1Command.C1Command toolstripSaveButton;
        internal C1.Win.C1Command.C1Command toolstripUndoButton;
        internal C1.Win.C1Command.C1Command toolstripDeleteButton;
        internal C1.Win.C1Command.C1Command toolstripHelpButton;
        private ucEditSoundRange editSoundRange;
        private System.Windows.Forms.HelpProvider EditSoundRangesHelpProvider;
        /// <summary>
        /// Set only by the editor's save-and-close event and read in FormClosing, so it decides OK
        /// versus Cancel.
        /// </summary>
        private bool save;

        public frmEditSoundRange(MessageRangeEntity messageRange, EntityCollection<AudioCueEntity> audioCues, EntityCollection<MessageEntity> messages)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because editSoundRange is created there.
            this.editSoundRange.LoadForm(messageRange, audioCues, messages);
            this.editSoundRange.saveAndCloseClicked += new EventHandler(this.editSoundRange_saveAndCloseClicked);
        }

        private void editSoundRange_saveAndCloseClicked(object sender, EventArgs e)
        {
            this.save = true;
            this.Close();
        }

        private void frmEditSoundRange_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any other way of closing, such as the window's close box, leaves save false, so the
            // caller gets Cancel.
            if (save)
            {
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSoundRange));
            this.C1CommandHolder = new C1.Win.C1Command.C1CommandHolder();
            this.toolbarNewButton = new C1.Win.C1Command.C1Command();
            this.toolstripSaveButton = new C1.Win.C1Command.C1Command();
            this.toolstripUndoButton = new C1.Win.C1Command.C1Command();
            this.toolstripDeleteButton = new C1.Win.C1Command.C1Command();
            this.toolstripHelpButton = new C1.Win.C1Command.C1Command();
            this.editSoundRange = new Ralnenex.Payclock.MessageCenter.ucEditSoundRange();
            this.EditSoundRangesHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.C1CommandHolder)).BeginInit();
            this.SuspendLayout();
            // 
            // C1CommandHolder
            // 
            this.C1CommandHolder.Commands.Add(this.toolbarNewButton);
            this.C1CommandHolder.Commands.Add(this.toolstripSaveButton);
            this.C1CommandHolder.Commands.Add(this.toolstripUndoButton);
            this.C1CommandHolder.Commands.Add(this.toolstripDeleteButton);
            this.C1CommandHolder.Commands.Add(this.toolstripHelpButton);
            this.C1CommandHolder.Owner = this;
            // 
            // toolbarNewButton
            // 
            this.toolbarNewButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.add2;
            this.toolbarNewButton.Name = "toolbarNewButton";
            resources.ApplyResources(this.toolbarNewButton, "toolbarNewButton");
            // 
            // toolstripSaveButton
            // 
            this.toolstripSaveButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.disk_blue;
            this.toolstripSaveButton.Name = "toolstripSaveButton";
            resources.ApplyResources(this.toolstripSaveButton, "toolstripSaveButton");
            // 
            // toolstripUndoButton
            // 
            this.toolstripUndoButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.undo;
            this.toolstripUndoButton.Name = "toolstripUndoButton";
            resources.ApplyResources(this.toolstripUndoButton, "toolstripUndoButton");
            // 
            // toolstripDeleteButton
            // 
            this.toolstripDeleteButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.delete2;
            this.toolstripDeleteButton.Name = "toolstripDeleteButton";
            resources.ApplyResources(this.toolstripDeleteButton, "toolstripDeleteButton");
            // 
            // toolstripHelpButton
            // 
            this.toolstripHelpButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.help2;
            this.toolstripHelpButton.Name = "toolstripHelpButton";
            resources.ApplyResources(this.toolstripHelpButton, "toolstripHelpButton");
            // 
            // editSoundRange
            // 
            this.editSoundRange.AssociatedControl = null;
            this.editSoundRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.editSoundRange.FormDirtyMessage = "SaveChangesPrompt";
            this.editSoundRange.FormDirtyTitle = "SaveChangesPrompt_Caption";
            this.EditSoundRangesHelpProvider.SetHelpKeyword(this.editSoundRange, resources.GetString("editSoundRange.HelpKeyword"));
            this.EditSoundRangesHelpProvider.SetHelpNavigator(this.editSoundRange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("editSoundRange.HelpNavigator"))));
            this.editSoundRange.HostForm = null;
            this.editSoundRange.IsFormDirty = false;
            this.editSoundRange.IsStandAlone = false;
            this.editSoundRange.ListenForSaveEvents = true;
            resources.ApplyResources(this.editSoundRange, "editSoundRange");
            this.editSoundRange.MainForm = null;
            this.editSoundRange.Name = "editSoundRange";
            this.EditSoundRangesHelpProvider.SetShowHelp(this.editSoundRange, ((bool)(resources.GetObject("editSoundRange.ShowHelp"))));
            this.editSoundRange.Tag = "1141";
            // 
            // EditSoundRangesHelpProvider
            // 
            resources.ApplyResources(this.EditSoundRangesHelpProvider, "EditSoundRangesHelpProvider");
            this.EditSoundRangesHelpProvider.Tag = "1141";
            // 
            // frmEditSoundRange
            // 
            this.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.editSoundRange);
            this.EditSoundRangesHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.EditSoundRangesHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "frmEditSoundRange";
            this.EditSoundRangesHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditSoundRange_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.C1CommandHolder)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
