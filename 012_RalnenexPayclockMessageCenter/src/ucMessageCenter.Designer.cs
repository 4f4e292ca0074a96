namespace Ralnenex.Payclock.MessageCenter
{
    partial class ucMessageCenter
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMessageCenter));
            this.audioSettingsGroupbox = new System.Windows.Forms.GroupBox();
            this.audioManagerButton = new C1.Win.C1Input.C1Button();
            this.outPunchesCheckbox = new System.Windows.Forms.CheckBox();
            this.inPunchesCheckbox = new System.Windows.Forms.CheckBox();
            this.outPunchesGroupbox = new System.Windows.Forms.GroupBox();
            this.outCounterCombobox = new System.Windows.Forms.ComboBox();
            this.outPunchesMessageComboBox = new System.Windows.Forms.ComboBox();
            this.outPunchesPlayButton = new C1.Win.C1Input.C1Button();
            this.outPunchesSoundLabel = new System.Windows.Forms.Label();
            this.outPunchesSoundCombobox = new System.Windows.Forms.ComboBox();
            this.outPunchesShowThisMessageCheckbox = new System.Windows.Forms.CheckBox();
            this.outCounterLabel = new System.Windows.Forms.Label();
            this.messagesByTimeDateRadiobutton = new System.Windows.Forms.RadioButton();
            this.inPunchesGroupbox = new System.Windows.Forms.GroupBox();
            this.inCounterCombobox = new System.Windows.Forms.ComboBox();
            this.inPunchesMessageComboBox = new System.Windows.Forms.ComboBox();
            this.inPunchesPlayButton = new C1.Win.C1Input.C1Button();
            this.inPunchesSoundLabel = new System.Windows.Forms.Label();
            this.inPunchesSoundCombobox = new System.Windows.Forms.ComboBox();
            this.inPunchesShowThisMessageCheckbox = new System.Windows.Forms.CheckBox();
            this.inCounterLabel = new System.Windows.Forms.Label();
            this.messageManagerButton = new C1.Win.C1Input.C1Button();
            this.playMessageButton = new C1.Win.C1Input.C1Button();
            this.removeMessageButton = new C1.Win.C1Input.C1Button();
            this.editMessageButton = new C1.Win.C1Input.C1Button();
            this.addMessageButton = new C1.Win.C1Input.C1Button();
            this.messagesGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.messagesByInOutRadiobutton = new System.Windows.Forms.RadioButton();
            this.audioEnableGroupbox = new System.Windows.Forms.GroupBox();
            this.audioVolumeLabel = new System.Windows.Forms.Label();
            this.audioVolumeTrackbar = new System.Windows.Forms.TrackBar();
            this.audioEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.MessageCenterHelpProvider = new System.Windows.Forms.HelpProvider();
            this.audioSettingsGroupbox.SuspendLayout();
            this.outPunchesGroupbox.SuspendLayout();
            this.inPunchesGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messagesGrid)).BeginInit();
            this.audioEnableGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.audioVolumeTrackbar)).BeginInit();
            this.SuspendLayout();
            // 
            // audioSettingsGroupbox
            // 
            this.audioSettingsGroupbox.Controls.Add(this.audioManagerButton);
            this.audioSettingsGroupbox.Controls.Add(this.outPunchesCheckbox);
            this.audioSettingsGroupbox.Controls.Add(this.inPunchesCheckbox);
            this.audioSettingsGroupbox.Controls.Add(this.outPunchesGroupbox);
            this.audioSettingsGroupbox.Controls.Add(this.messagesByTimeDateRadiobutton);
            this.audioSettingsGroupbox.Controls.Add(this.inPunchesGroupbox);
            this.audioSettingsGroupbox.Controls.Add(this.messageManagerButton);
            this.audioSettingsGroupbox.Controls.Add(this.playMessageButton);
            this.audioSettingsGroupbox.Controls.Add(this.removeMessageButton);
            this.audioSettingsGroupbox.Controls.Add(this.editMessageButton);
            this.audioSettingsGroupbox.Controls.Add(this.addMessageButton);
            this.audioSettingsGroupbox.Controls.Add(this.messagesGrid);
            this.audioSettingsGroupbox.Controls.Add(this.messagesByInOutRadiobutton);
            resources.ApplyResources(this.audioSettingsGroupbox, "audioSettingsGroupbox");
            this.audioSettingsGroupbox.Name = "audioSettingsGroupbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioSettingsGroupbox, ((bool)(resources.GetObject("audioSettingsGroupbox.ShowHelp"))));
            this.audioSettingsGroupbox.TabStop = false;
            // 
            // audioManagerButton
            // 
            resources.ApplyResources(this.audioManagerButton, "audioManagerButton");
            this.audioManagerButton.Name = "audioManagerButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioManagerButton, ((bool)(resources.GetObject("audioManagerButton.ShowHelp"))));
            this.audioManagerButton.UseVisualStyleBackColor = true;
            this.audioManagerButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.audioManagerButton.Click += new System.EventHandler(this.audioManagerButton_Click);
            // 
            // outPunchesCheckbox
            // 
            resources.ApplyResources(this.outPunchesCheckbox, "outPunchesCheckbox");
            this.outPunchesCheckbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.outPunchesCheckbox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.MessageCenterHelpProvider.SetHelpKeyword(this.outPunchesCheckbox, resources.GetString("outPunchesCheckbox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.outPunchesCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outPunchesCheckbox.HelpNavigator"))));
            this.outPunchesCheckbox.Name = "outPunchesCheckbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesCheckbox, ((bool)(resources.GetObject("outPunchesCheckbox.ShowHelp"))));
            this.outPunchesCheckbox.UseVisualStyleBackColor = false;
            this.outPunchesCheckbox.CheckedChanged += new System.EventHandler(this.outPunchesCheckbox_CheckedChanged);
            // 
            // inPunchesCheckbox
            // 
            resources.ApplyResources(this.inPunchesCheckbox, "inPunchesCheckbox");
            this.inPunchesCheckbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.inPunchesCheckbox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.MessageCenterHelpProvider.SetHelpKeyword(this.inPunchesCheckbox, resources.GetString("inPunchesCheckbox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.inPunchesCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("inPunchesCheckbox.HelpNavigator"))));
            this.inPunchesCheckbox.Name = "inPunchesCheckbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesCheckbox, ((bool)(resources.GetObject("inPunchesCheckbox.ShowHelp"))));
            this.inPunchesCheckbox.UseVisualStyleBackColor = false;
            this.inPunchesCheckbox.CheckedChanged += new System.EventHandler(this.inPunchesCheckbox_CheckedChanged);
            // 
            // outPunchesGroupbox
            // 
            this.outPunchesGroupbox.Controls.Add(this.outCounterCombobox);
            this.outPunchesGroupbox.Controls.Add(this.outPunchesMessageComboBox);
            this.outPunchesGroupbox.Controls.Add(this.outPunchesPlayButton);
            this.outPunchesGroupbox.Controls.Add(this.outPunchesSoundLabel);
            this.outPunchesGroupbox.Controls.Add(this.outPunchesSoundCombobox);
            this.outPunchesGroupbox.Controls.Add(this.outPunchesShowThisMessageCheckbox);
            this.outPunchesGroupbox.Controls.Add(this.outCounterLabel);
            resources.ApplyResources(this.outPunchesGroupbox, "outPunchesGroupbox");
            this.outPunchesGroupbox.Name = "outPunchesGroupbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesGroupbox, ((bool)(resources.GetObject("outPunchesGroupbox.ShowHelp"))));
            this.outPunchesGroupbox.TabStop = false;
            // 
            // outCounterCombobox
            // 
            this.outCounterCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outCounterCombobox.FormattingEnabled = true;
            resources.ApplyResources(this.outCounterCombobox, "outCounterCombobox");
            this.outCounterCombobox.Name = "outCounterCombobox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outCounterCombobox, ((bool)(resources.GetObject("outCounterCombobox.ShowHelp"))));
            // 
            // outPunchesMessageComboBox
            // 
            resources.ApplyResources(this.outPunchesMessageComboBox, "outPunchesMessageComboBox");
            this.outPunchesMessageComboBox.FormattingEnabled = true;
            this.MessageCenterHelpProvider.SetHelpKeyword(this.outPunchesMessageComboBox, resources.GetString("outPunchesMessageComboBox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.outPunchesMessageComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outPunchesMessageComboBox.HelpNavigator"))));
            this.outPunchesMessageComboBox.Name = "outPunchesMessageComboBox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesMessageComboBox, ((bool)(resources.GetObject("outPunchesMessageComboBox.ShowHelp"))));
            // 
            // outPunchesPlayButton
            // 
            resources.ApplyResources(this.outPunchesPlayButton, "outPunchesPlayButton");
            this.outPunchesPlayButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.arrow_right_blue;
            this.outPunchesPlayButton.Name = "outPunchesPlayButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesPlayButton, ((bool)(resources.GetObject("outPunchesPlayButton.ShowHelp"))));
            this.outPunchesPlayButton.UseVisualStyleBackColor = true;
            this.outPunchesPlayButton.Click += new System.EventHandler(this.outPunchesPlayButton_Click);
            // 
            // outPunchesSoundLabel
            // 
            resources.ApplyResources(this.outPunchesSoundLabel, "outPunchesSoundLabel");
            this.outPunchesSoundLabel.Name = "outPunchesSoundLabel";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesSoundLabel, ((bool)(resources.GetObject("outPunchesSoundLabel.ShowHelp"))));
            // 
            // outPunchesSoundCombobox
            // 
            this.outPunchesSoundCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outPunchesSoundCombobox.FormattingEnabled = true;
            this.MessageCenterHelpProvider.SetHelpKeyword(this.outPunchesSoundCombobox, resources.GetString("outPunchesSoundCombobox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.outPunchesSoundCombobox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outPunchesSoundCombobox.HelpNavigator"))));
            resources.ApplyResources(this.outPunchesSoundCombobox, "outPunchesSoundCombobox");
            this.outPunchesSoundCombobox.Name = "outPunchesSoundCombobox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesSoundCombobox, ((bool)(resources.GetObject("outPunchesSoundCombobox.ShowHelp"))));
            // 
            // outPunchesShowThisMessageCheckbox
            // 
            resources.ApplyResources(this.outPunchesShowThisMessageCheckbox, "outPunchesShowThisMessageCheckbox");
            this.MessageCenterHelpProvider.SetHelpKeyword(this.outPunchesShowThisMessageCheckbox, resources.GetString("outPunchesShowThisMessageCheckbox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.outPunchesShowThisMessageCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outPunchesShowThisMessageCheckbox.HelpNavigator"))));
            this.outPunchesShowThisMessageCheckbox.Name = "outPunchesShowThisMessageCheckbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.outPunchesShowThisMessageCheckbox, ((bool)(resources.GetObject("outPunchesShowThisMessageCheckbox.ShowHelp"))));
            this.outPunchesShowThisMessageCheckbox.UseVisualStyleBackColor = true;
            this.outPunchesShowThisMessageCheckbox.CheckedChanged += new System.EventHandler(this.outPunchesShowThisMessageCheckbox_CheckedChanged);
            // 
            // outCounterLabel
            // 
            resources.ApplyResources(this.outCounterLabel, "outCounterLabel");
            this.outCounterLabel.Name = "outCounterLabel";
            this.MessageCenterHelpProvider.SetShowHelp(this.outCounterLabel, ((bool)(resources.GetObject("outCounterLabel.ShowHelp"))));
            // 
            // messagesByTimeDateRadiobutton
            // 
            resources.ApplyResources(this.messagesByTimeDateRadiobutton, "messagesByTimeDateRadiobutton");
            this.MessageCenterHelpProvider.SetHelpKeyword(this.messagesByTimeDateRadiobutton, resources.GetString("messagesByTimeDateRadiobutton.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.messagesByTimeDateRadiobutton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messagesByTimeDateRadiobutton.HelpNavigator"))));
            this.messagesByTimeDateRadiobutton.Name = "messagesByTimeDateRadiobutton";
            this.MessageCenterHelpProvider.SetShowHelp(this.messagesByTimeDateRadiobutton, ((bool)(resources.GetObject("messagesByTimeDateRadiobutton.ShowHelp"))));
            this.messagesByTimeDateRadiobutton.TabStop = true;
            this.messagesByTimeDateRadiobutton.UseVisualStyleBackColor = true;
            this.messagesByTimeDateRadiobutton.CheckedChanged += new System.EventHandler(this.messagesByTimeDateRadiobutton_CheckedChanged);
            // 
            // inPunchesGroupbox
            // 
            this.inPunchesGroupbox.Controls.Add(this.inCounterCombobox);
            this.inPunchesGroupbox.Controls.Add(this.inPunchesMessageComboBox);
            this.inPunchesGroupbox.Controls.Add(this.inPunchesPlayButton);
            this.inPunchesGroupbox.Controls.Add(this.inPunchesSoundLabel);
            this.inPunchesGroupbox.Controls.Add(this.inPunchesSoundCombobox);
            this.inPunchesGroupbox.Controls.Add(this.inPunchesShowThisMessageCheckbox);
            this.inPunchesGroupbox.Controls.Add(this.inCounterLabel);
            resources.ApplyResources(this.inPunchesGroupbox, "inPunchesGroupbox");
            this.inPunchesGroupbox.Name = "inPunchesGroupbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesGroupbox, ((bool)(resources.GetObject("inPunchesGroupbox.ShowHelp"))));
            this.inPunchesGroupbox.TabStop = false;
            // 
            // inCounterCombobox
            // 
            this.inCounterCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inCounterCombobox.FormattingEnabled = true;
            resources.ApplyResources(this.inCounterCombobox, "inCounterCombobox");
            this.inCounterCombobox.Name = "inCounterCombobox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inCounterCombobox, ((bool)(resources.GetObject("inCounterCombobox.ShowHelp"))));
            // 
            // inPunchesMessageComboBox
            // 
            resources.ApplyResources(this.inPunchesMessageComboBox, "inPunchesMessageComboBox");
            this.inPunchesMessageComboBox.FormattingEnabled = true;
            this.MessageCenterHelpProvider.SetHelpKeyword(this.inPunchesMessageComboBox, resources.GetString("inPunchesMessageComboBox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.inPunchesMessageComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("inPunchesMessageComboBox.HelpNavigator"))));
            this.inPunchesMessageComboBox.Name = "inPunchesMessageComboBox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesMessageComboBox, ((bool)(resources.GetObject("inPunchesMessageComboBox.ShowHelp"))));
            // 
            // inPunchesPlayButton
            // 
            resources.ApplyResources(this.inPunchesPlayButton, "inPunchesPlayButton");
            this.inPunchesPlayButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.arrow_right_blue;
            this.inPunchesPlayButton.Name = "inPunchesPlayButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesPlayButton, ((bool)(resources.GetObject("inPunchesPlayButton.ShowHelp"))));
            this.inPunchesPlayButton.UseVisualStyleBackColor = true;
            this.inPunchesPlayButton.Click += new System.EventHandler(this.inPunchesPlayButton_Click);
            // 
            // inPunchesSoundLabel
            // 
            resources.ApplyResources(this.inPunchesSoundLabel, "inPunchesSoundLabel");
            this.inPunchesSoundLabel.Name = "inPunchesSoundLabel";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesSoundLabel, ((bool)(resources.GetObject("inPunchesSoundLabel.ShowHelp"))));
            // 
            // inPunchesSoundCombobox
            // 
            this.inPunchesSoundCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inPunchesSoundCombobox.FormattingEnabled = true;
            this.MessageCenterHelpProvider.SetHelpKeyword(this.inPunchesSoundCombobox, resources.GetString("inPunchesSoundCombobox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.inPunchesSoundCombobox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("inPunchesSoundCombobox.HelpNavigator"))));
            resources.ApplyResources(this.inPunchesSoundCombobox, "inPunchesSoundCombobox");
            this.inPunchesSoundCombobox.Name = "inPunchesSoundCombobox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesSoundCombobox, ((bool)(resources.GetObject("inPunchesSoundCombobox.ShowHelp"))));
            // 
            // inPunchesShowThisMessageCheckbox
            // 
            resources.ApplyResources(this.inPunchesShowThisMessageCheckbox, "inPunchesShowThisMessageCheckbox");
            this.MessageCenterHelpProvider.SetHelpKeyword(this.inPunchesShowThisMessageCheckbox, resources.GetString("inPunchesShowThisMessageCheckbox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.inPunchesShowThisMessageCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("inPunchesShowThisMessageCheckbox.HelpNavigator"))));
            this.inPunchesShowThisMessageCheckbox.Name = "inPunchesShowThisMessageCheckbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.inPunchesShowThisMessageCheckbox, ((bool)(resources.GetObject("inPunchesShowThisMessageCheckbox.ShowHelp"))));
            this.inPunchesShowThisMessageCheckbox.UseVisualStyleBackColor = true;
            this.inPunchesShowThisMessageCheckbox.CheckedChanged += new System.EventHandler(this.inPunchesShowThisMessageCheckbox_CheckedChanged);
            // 
            // inCounterLabel
            // 
            resources.ApplyResources(this.inCounterLabel, "inCounterLabel");
            this.inCounterLabel.Name = "inCounterLabel";
            this.MessageCenterHelpProvider.SetShowHelp(this.inCounterLabel, ((bool)(resources.GetObject("inCounterLabel.ShowHelp"))));
            // 
            // messageManagerButton
            // 
            resources.ApplyResources(this.messageManagerButton, "messageManagerButton");
            this.messageManagerButton.Name = "messageManagerButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.messageManagerButton, ((bool)(resources.GetObject("messageManagerButton.ShowHelp"))));
            this.messageManagerButton.UseVisualStyleBackColor = true;
            this.messageManagerButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.messageManagerButton.Click += new System.EventHandler(this.messageManagerButton_Click);
            // 
            // playMessageButton
            // 
            resources.ApplyResources(this.playMessageButton, "playMessageButton");
            this.playMessageButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.arrow_right_blue;
            this.playMessageButton.Name = "playMessageButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.playMessageButton, ((bool)(resources.GetObject("playMessageButton.ShowHelp"))));
            this.playMessageButton.UseVisualStyleBackColor = true;
            this.playMessageButton.Click += new System.EventHandler(this.playMessageButton_Click);
            // 
            // removeMessageButton
            // 
            resources.ApplyResources(this.removeMessageButton, "removeMessageButton");
            this.removeMessageButton.Name = "removeMessageButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.removeMessageButton, ((bool)(resources.GetObject("removeMessageButton.ShowHelp"))));
            this.removeMessageButton.UseVisualStyleBackColor = true;
            this.removeMessageButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.removeMessageButton.Click += new System.EventHandler(this.removeMessageButton_Click);
            // 
            // editMessageButton
            // 
            resources.ApplyResources(this.editMessageButton, "editMessageButton");
            this.editMessageButton.Name = "editMessageButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.editMessageButton, ((bool)(resources.GetObject("editMessageButton.ShowHelp"))));
            this.editMessageButton.UseVisualStyleBackColor = true;
            this.editMessageButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.editMessageButton.Click += new System.EventHandler(this.editMessageButton_Click);
            // 
            // addMessageButton
            // 
            resources.ApplyResources(this.addMessageButton, "addMessageButton");
            this.addMessageButton.Name = "addMessageButton";
            this.MessageCenterHelpProvider.SetShowHelp(this.addMessageButton, ((bool)(resources.GetObject("addMessageButton.ShowHelp"))));
            this.addMessageButton.UseVisualStyleBackColor = true;
            this.addMessageButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.addMessageButton.Click += new System.EventHandler(this.addMessageButton_Click);
            // 
            // messagesGrid
            // 
            this.messagesGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            resources.ApplyResources(this.messagesGrid, "messagesGrid");
            this.messagesGrid.Name = "messagesGrid";
            this.messagesGrid.Rows.DefaultSize = 17;
            this.messagesGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.MessageCenterHelpProvider.SetShowHelp(this.messagesGrid, ((bool)(resources.GetObject("messagesGrid.ShowHelp"))));
            this.messagesGrid.StyleInfo = resources.GetString("messagesGrid.StyleInfo");
            this.messagesGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.messagesGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.messagesGrid_AfterSelChange);
            this.messagesGrid.EnabledChanged += new System.EventHandler(this.messagesGrid_EnabledChanged);
            this.messagesGrid.DoubleClick += new System.EventHandler(this.messagesGrid_DoubleClick);
            this.messagesGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.messagesGrid_CellChanged);
            // 
            // messagesByInOutRadiobutton
            // 
            resources.ApplyResources(this.messagesByInOutRadiobutton, "messagesByInOutRadiobutton");
            this.MessageCenterHelpProvider.SetHelpKeyword(this.messagesByInOutRadiobutton, resources.GetString("messagesByInOutRadiobutton.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.messagesByInOutRadiobutton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messagesByInOutRadiobutton.HelpNavigator"))));
            this.messagesByInOutRadiobutton.Name = "messagesByInOutRadiobutton";
            this.MessageCenterHelpProvider.SetShowHelp(this.messagesByInOutRadiobutton, ((bool)(resources.GetObject("messagesByInOutRadiobutton.ShowHelp"))));
            this.messagesByInOutRadiobutton.TabStop = true;
            this.messagesByInOutRadiobutton.UseVisualStyleBackColor = true;
            this.messagesByInOutRadiobutton.CheckedChanged += new System.EventHandler(this.messagesByInOutRadiobutton_CheckedChanged);
            // 
            // audioEnableGroupbox
            // 
            this.audioEnableGroupbox.Controls.Add(this.audioVolumeLabel);
            this.audioEnableGroupbox.Controls.Add(this.audioVolumeTrackbar);
            resources.ApplyResources(this.audioEnableGroupbox, "audioEnableGroupbox");
            this.audioEnableGroupbox.Name = "audioEnableGroupbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioEnableGroupbox, ((bool)(resources.GetObject("audioEnableGroupbox.ShowHelp"))));
            this.audioEnableGroupbox.TabStop = false;
            // 
            // audioVolumeLabel
            // 
            resources.ApplyResources(this.audioVolumeLabel, "audioVolumeLabel");
            this.MessageCenterHelpProvider.SetHelpKeyword(this.audioVolumeLabel, resources.GetString("audioVolumeLabel.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.audioVolumeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("audioVolumeLabel.HelpNavigator"))));
            this.audioVolumeLabel.Name = "audioVolumeLabel";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioVolumeLabel, ((bool)(resources.GetObject("audioVolumeLabel.ShowHelp"))));
            // 
            // audioVolumeTrackbar
            // 
            resources.ApplyResources(this.audioVolumeTrackbar, "audioVolumeTrackbar");
            this.audioVolumeTrackbar.Name = "audioVolumeTrackbar";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioVolumeTrackbar, ((bool)(resources.GetObject("audioVolumeTrackbar.ShowHelp"))));
            // 
            // audioEnableCheckbox
            // 
            resources.ApplyResources(this.audioEnableCheckbox, "audioEnableCheckbox");
            this.audioEnableCheckbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.audioEnableCheckbox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.MessageCenterHelpProvider.SetHelpKeyword(this.audioEnableCheckbox, resources.GetString("audioEnableCheckbox.HelpKeyword"));
            this.MessageCenterHelpProvider.SetHelpNavigator(this.audioEnableCheckbox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("audioEnableCheckbox.HelpNavigator"))));
            this.audioEnableCheckbox.Name = "audioEnableCheckbox";
            this.MessageCenterHelpProvider.SetShowHelp(this.audioEnableCheckbox, ((bool)(resources.GetObject("audioEnableCheckbox.ShowHelp"))));
            this.audioEnableCheckbox.UseVisualStyleBackColor = false;
            this.audioEnableCheckbox.CheckedChanged += new System.EventHandler(this.audioEnableCheckbox_CheckedChanged);
            // 
            // MessageCenterHelpProvider
            // 
            resources.ApplyResources(this.MessageCenterHelpProvider, "MessageCenterHelpProvider");
            this.MessageCenterHelpProvider.Tag = "195";
            // 
            // ucMessageCenter
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.audioEnableCheckbox);
            this.Controls.Add(this.audioSettingsGroupbox);
            this.Controls.Add(this.audioEnableGroupbox);
            this.Name = "ucMessageCenter";
            this.MessageCenterHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.EnabledChanged += new System.EventHandler(this.ucMessageCenter_EnabledChanged);
            this.audioSettingsGroupbox.ResumeLayout(false);
            this.audioSettingsGroupbox.PerformLayout();
            this.outPunchesGroupbox.ResumeLayout(false);
            this.outPunchesGroupbox.PerformLayout();
            this.inPunchesGroupbox.ResumeLayout(false);
            this.inPunchesGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messagesGrid)).EndInit();
            this.audioEnableGroupbox.ResumeLayout(false);
            this.audioEnableGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.audioVolumeTrackbar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.GroupBox audioSettingsGroupbox;
        internal System.Windows.Forms.GroupBox outPunchesGroupbox;
        internal C1.Win.C1Input.C1Button outPunchesPlayButton;
        internal System.Windows.Forms.Label outPunchesSoundLabel;
        internal System.Windows.Forms.ComboBox outPunchesSoundCombobox;
        internal System.Windows.Forms.CheckBox outPunchesShowThisMessageCheckbox;
        internal System.Windows.Forms.GroupBox inPunchesGroupbox;
        internal C1.Win.C1Input.C1Button inPunchesPlayButton;
        internal System.Windows.Forms.Label inPunchesSoundLabel;
        internal System.Windows.Forms.ComboBox inPunchesSoundCombobox;
        internal System.Windows.Forms.CheckBox inPunchesShowThisMessageCheckbox;
        internal C1.Win.C1Input.C1Button messageManagerButton;
        internal C1.Win.C1Input.C1Button playMessageButton;
        internal C1.Win.C1Input.C1Button removeMessageButton;
        internal C1.Win.C1Input.C1Button editMessageButton;
        internal C1.Win.C1Input.C1Button addMessageButton;
        internal C1.Win.C1FlexGrid.C1FlexGrid messagesGrid;
        internal System.Windows.Forms.RadioButton messagesByTimeDateRadiobutton;
        internal System.Windows.Forms.RadioButton messagesByInOutRadiobutton;
        internal System.Windows.Forms.GroupBox audioEnableGroupbox;
        internal System.Windows.Forms.Label audioVolumeLabel;
        internal System.Windows.Forms.TrackBar audioVolumeTrackbar;
        internal System.Windows.Forms.ComboBox outPunchesMessageComboBox;
        internal System.Windows.Forms.ComboBox inPunchesMessageComboBox;
        internal System.Windows.Forms.CheckBox audioEnableCheckbox;
        internal System.Windows.Forms.CheckBox inPunchesCheckbox;
        internal System.Windows.Forms.CheckBox outPunchesCheckbox;
        private System.Windows.Forms.HelpProvider MessageCenterHelpProvider;
        internal C1.Win.C1Input.C1Button audioManagerButton;
        private System.Windows.Forms.Label outCounterLabel;
        private System.Windows.Forms.ComboBox outCounterCombobox;
        private System.Windows.Forms.Label inCounterLabel;
        private System.Windows.Forms.ComboBox inCounterCombobox;
    }
}
