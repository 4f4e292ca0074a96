namespace Ralnenex.Payclock.MessageCenter
{
    partial class ucEditSoundRange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEditSoundRange));
            this.C1CommandHolder = new C1.Win.C1Command.C1CommandHolder();
            this.toolbarNewButton = new C1.Win.C1Command.C1Command();
            this.SaveButton = new C1.Win.C1Command.C1Command();
            this.UndoButton = new C1.Win.C1Command.C1Command();
            this.toolstripDeleteButton = new C1.Win.C1Command.C1Command();
            this.HelpButton = new C1.Win.C1Command.C1Command();
            this.C1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.C1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.C1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.C1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.settingsGroupbox = new System.Windows.Forms.GroupBox();
            this.endTimePicker = new ControlLibrary.TimeOfDayPicker();
            this.startTimePicker = new ControlLibrary.TimeOfDayPicker();
            this.messageComboBox = new System.Windows.Forms.ComboBox();
            this.endTimeLabel = new System.Windows.Forms.Label();
            this.showMessageOnTerminalCheckbox = new System.Windows.Forms.CheckBox();
            this.playButton = new C1.Win.C1Input.C1Button();
            this.soundCombobox = new System.Windows.Forms.ComboBox();
            this.soundLabel = new System.Windows.Forms.Label();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.activeCheckbox = new System.Windows.Forms.CheckBox();
            this.EditSoundRangeHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.C1CommandHolder)).BeginInit();
            this.settingsGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endTimePicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimePicker)).BeginInit();
            this.SuspendLayout();
            // 
            // C1CommandHolder
            // 
            this.C1CommandHolder.Commands.Add(this.toolbarNewButton);
            this.C1CommandHolder.Commands.Add(this.SaveButton);
            this.C1CommandHolder.Commands.Add(this.UndoButton);
            this.C1CommandHolder.Commands.Add(this.toolstripDeleteButton);
            this.C1CommandHolder.Commands.Add(this.HelpButton);
            this.C1CommandHolder.Owner = this;
            // 
            // toolbarNewButton
            // 
            this.toolbarNewButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.add2;
            this.toolbarNewButton.Name = "toolbarNewButton";
            resources.ApplyResources(this.toolbarNewButton, "toolbarNewButton");
            // 
            // SaveButton
            // 
            this.SaveButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.disk_blue;
            this.SaveButton.Name = "SaveButton";
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Click += new C1.Win.C1Command.ClickEventHandler(this.SaveButton_Click);
            // 
            // UndoButton
            // 
            this.UndoButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.undo;
            this.UndoButton.Name = "UndoButton";
            resources.ApplyResources(this.UndoButton, "UndoButton");
            this.UndoButton.Click += new C1.Win.C1Command.ClickEventHandler(this.UndoButton_Click);
            // 
            // toolstripDeleteButton
            // 
            this.toolstripDeleteButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.delete2;
            this.toolstripDeleteButton.Name = "toolstripDeleteButton";
            resources.ApplyResources(this.toolstripDeleteButton, "toolstripDeleteButton");
            // 
            // HelpButton
            // 
            this.HelpButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.help2;
            this.HelpButton.Name = "HelpButton";
            resources.ApplyResources(this.HelpButton, "HelpButton");
            this.HelpButton.Click += new C1.Win.C1Command.ClickEventHandler(this.HelpButton_Click);
            // 
            // C1ToolBar1
            // 
            resources.ApplyResources(this.C1ToolBar1, "C1ToolBar1");
            this.C1ToolBar1.CommandHolder = this.C1CommandHolder;
            this.C1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.C1CommandLink2,
            this.C1CommandLink3,
            this.C1CommandLink5});
            this.C1ToolBar1.Movable = false;
            this.C1ToolBar1.Name = "C1ToolBar1";
            this.C1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.C1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // C1CommandLink2
            // 
            this.C1CommandLink2.ButtonLook = ((C1.Win.C1Command.ButtonLookFlags)((C1.Win.C1Command.ButtonLookFlags.Text | C1.Win.C1Command.ButtonLookFlags.Image)));
            this.C1CommandLink2.Command = this.SaveButton;
            resources.ApplyResources(this.C1CommandLink2, "C1CommandLink2");
            // 
            // C1CommandLink3
            // 
            this.C1CommandLink3.ButtonLook = ((C1.Win.C1Command.ButtonLookFlags)((C1.Win.C1Command.ButtonLookFlags.Text | C1.Win.C1Command.ButtonLookFlags.Image)));
            this.C1CommandLink3.Command = this.UndoButton;
            this.C1CommandLink3.SortOrder = 1;
            // 
            // C1CommandLink5
            // 
            this.C1CommandLink5.ButtonLook = ((C1.Win.C1Command.ButtonLookFlags)((C1.Win.C1Command.ButtonLookFlags.Text | C1.Win.C1Command.ButtonLookFlags.Image)));
            this.C1CommandLink5.Command = this.HelpButton;
            this.C1CommandLink5.SortOrder = 2;
            // 
            // settingsGroupbox
            // 
            this.settingsGroupbox.Controls.Add(this.endTimePicker);
            this.settingsGroupbox.Controls.Add(this.startTimePicker);
            this.settingsGroupbox.Controls.Add(this.messageComboBox);
            this.settingsGroupbox.Controls.Add(this.endTimeLabel);
            this.settingsGroupbox.Controls.Add(this.showMessageOnTerminalCheckbox);
            this.settingsGroupbox.Controls.Add(this.playButton);
            this.settingsGroupbox.Controls.Add(this.soundCombobox);
            this.settingsGroupbox.Controls.Add(this.soundLabel);
            this.settingsGroupbox.Controls.Add(this.startTimeLabel);
            resources.ApplyResources(this.settingsGroupbox, "settingsGroupbox");
            this.settingsGroupbox.Name = "settingsGroupbox";
            this.settingsGroupbox.TabStop = false;
            // 
            // endTimePicker
            // 
            this.endTimePicker.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.endTimePicker, "endTimePicker");
            this.endTimePicker.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("endTimePicker.Calendar.Font")));
            this.endTimePicker.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.endTimePicker.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.endTimePicker.CustomValue = ((System.Nullable<Ralnenex.Payclock.Common.TimeOfDay>)(resources.GetObject("endTimePicker.CustomValue")));
            this.endTimePicker.DisplayFormat.CustomFormat = resources.GetString("endTimePicker.DisplayFormat.CustomFormat");
            this.endTimePicker.EditFormat.CustomFormat = resources.GetString("endTimePicker.EditFormat.CustomFormat");
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.endTimePicker, resources.GetString("endTimePicker.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.endTimePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("endTimePicker.HelpNavigator"))));
            this.endTimePicker.Name = "endTimePicker";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.endTimePicker, ((bool)(resources.GetObject("endTimePicker.ShowHelp"))));
            this.endTimePicker.Tag = null;
            this.endTimePicker.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // startTimePicker
            // 
            this.startTimePicker.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.startTimePicker, "startTimePicker");
            this.startTimePicker.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("startTimePicker.Calendar.Font")));
            this.startTimePicker.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.startTimePicker.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.startTimePicker.CustomValue = ((System.Nullable<Ralnenex.Payclock.Common.TimeOfDay>)(resources.GetObject("startTimePicker.CustomValue")));
            this.startTimePicker.DisplayFormat.CustomFormat = resources.GetString("startTimePicker.DisplayFormat.CustomFormat");
            this.startTimePicker.EditFormat.CustomFormat = resources.GetString("startTimePicker.EditFormat.CustomFormat");
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.startTimePicker, resources.GetString("startTimePicker.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.startTimePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("startTimePicker.HelpNavigator"))));
            this.startTimePicker.Name = "startTimePicker";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.startTimePicker, ((bool)(resources.GetObject("startTimePicker.ShowHelp"))));
            this.startTimePicker.Tag = null;
            this.startTimePicker.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // messageComboBox
            // 
            resources.ApplyResources(this.messageComboBox, "messageComboBox");
            this.messageComboBox.FormattingEnabled = true;
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.messageComboBox, resources.GetString("messageComboBox.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.messageComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messageComboBox.HelpNavigator"))));
            this.messageComboBox.Name = "messageComboBox";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.messageComboBox, ((bool)(resources.GetObject("messageComboBox.ShowHelp"))));
            // 
            // endTimeLabel
            // 
            resources.ApplyResources(this.endTimeLabel, "endTimeLabel");
            this.endTimeLabel.Name = "endTimeLabel";
            // 
            // showMessageOnTerminalCheckbox
            // 
            resources.ApplyResources(this.showMessageOnTerminalCheckbox, "showMessageOnTerminalCheckbox");
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.showMessageOnTerminalCheckbox, resources.GetString("showMessageOnTerminalCheckbox.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.showMessageOnTerminalCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("showMessageOnTerminalCheckbox.HelpNavigator"))));
            this.showMessageOnTerminalCheckbox.Name = "showMessageOnTerminalCheckbox";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.showMessageOnTerminalCheckbox, ((bool)(resources.GetObject("showMessageOnTerminalCheckbox.ShowHelp"))));
            this.showMessageOnTerminalCheckbox.UseVisualStyleBackColor = true;
            this.showMessageOnTerminalCheckbox.CheckedChanged += new System.EventHandler(this.showMessageOnTerminalCheckbox_CheckedChanged);
            // 
            // playButton
            // 
            resources.ApplyResources(this.playButton, "playButton");
            this.playButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.arrow_right_blue;
            this.playButton.Name = "playButton";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // soundCombobox
            // 
            this.soundCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.soundCombobox.FormattingEnabled = true;
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.soundCombobox, resources.GetString("soundCombobox.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.soundCombobox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("soundCombobox.HelpNavigator"))));
            resources.ApplyResources(this.soundCombobox, "soundCombobox");
            this.soundCombobox.Name = "soundCombobox";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.soundCombobox, ((bool)(resources.GetObject("soundCombobox.ShowHelp"))));
            // 
            // soundLabel
            // 
            resources.ApplyResources(this.soundLabel, "soundLabel");
            this.soundLabel.Name = "soundLabel";
            // 
            // startTimeLabel
            // 
            resources.ApplyResources(this.startTimeLabel, "startTimeLabel");
            this.startTimeLabel.Name = "startTimeLabel";
            // 
            // activeCheckbox
            // 
            resources.ApplyResources(this.activeCheckbox, "activeCheckbox");
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this.activeCheckbox, resources.GetString("activeCheckbox.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this.activeCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("activeCheckbox.HelpNavigator"))));
            this.activeCheckbox.Name = "activeCheckbox";
            this.EditSoundRangeHelpProvider.SetShowHelp(this.activeCheckbox, ((bool)(resources.GetObject("activeCheckbox.ShowHelp"))));
            this.activeCheckbox.UseVisualStyleBackColor = true;
            this.activeCheckbox.CheckedChanged += new System.EventHandler(this.activeCheckbox_CheckedChanged);
            // 
            // EditSoundRangeHelpProvider
            // 
            resources.ApplyResources(this.EditSoundRangeHelpProvider, "EditSoundRangeHelpProvider");
            this.EditSoundRangeHelpProvider.Tag = "1141";
            // 
            // ucEditSoundRange
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.settingsGroupbox);
            this.Controls.Add(this.activeCheckbox);
            this.Controls.Add(this.C1ToolBar1);
            this.EditSoundRangeHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.EditSoundRangeHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ucEditSoundRange";
            this.EditSoundRangeHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Tag = "1141";
            ((System.ComponentModel.ISupportInitialize)(this.C1CommandHolder)).EndInit();
            this.settingsGroupbox.ResumeLayout(false);
            this.settingsGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endTimePicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimePicker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal C1.Win.C1Command.C1CommandHolder C1CommandHolder;
        internal C1.Win.C1Command.C1Command toolbarNewButton;
        internal C1.Win.C1Command.C1Command SaveButton;
        internal C1.Win.C1Command.C1Command UndoButton;
        internal C1.Win.C1Command.C1Command toolstripDeleteButton;
        internal C1.Win.C1Command.C1Command HelpButton;
        internal C1.Win.C1Command.C1ToolBar C1ToolBar1;
        internal C1.Win.C1Command.C1CommandLink C1CommandLink2;
        internal C1.Win.C1Command.C1CommandLink C1CommandLink3;
        internal C1.Win.C1Command.C1CommandLink C1CommandLink5;
        internal System.Windows.Forms.GroupBox settingsGroupbox;
        internal System.Windows.Forms.CheckBox showMessageOnTerminalCheckbox;
        internal C1.Win.C1Input.C1Button playButton;
        internal System.Windows.Forms.ComboBox soundCombobox;
        internal System.Windows.Forms.Label soundLabel;
        internal System.Windows.Forms.Label startTimeLabel;
        internal System.Windows.Forms.CheckBox activeCheckbox;
        internal System.Windows.Forms.Label endTimeLabel;
        internal System.Windows.Forms.ComboBox messageComboBox;
        private ControlLibrary.TimeOfDayPicker endTimePicker;
        private ControlLibrary.TimeOfDayPicker startTimePicker;
        private System.Windows.Forms.HelpProvider EditSoundRangeHelpProvider;
    }
}
