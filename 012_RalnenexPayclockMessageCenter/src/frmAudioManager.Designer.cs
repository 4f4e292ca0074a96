namespace Ralnenex.Payclock.MessageCenter
{
	partial class frmAudioManager
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		 
		#region Class Member Iterators

		internal C1.Win.C1Input.C1Button		removeButton;
		internal C1.Win.C1Command.C1ToolBar		C1ToolBar1;
		private C1.Win.C1Command.C1CommandHolder				c1CommandHolder;
		private C1.Win.C1Command.C1Command						closeButton;
		private C1.Win.C1Command.C1Command						undoButton;
		private C1.Win.C1Command.C1Command						helpButton;
		private C1.Win.C1Command.C1CommandLink					c1CommandLink1;
		private C1.Win.C1Command.C1CommandLink					c1CommandLink2;
		private C1.Win.C1Command.C1CommandLink					c1CommandLink3;
		private System.Windows.Forms.Label						friendlyNameLabel;
		private System.Windows.Forms.TextBox					friendlyNameTextbox;
		internal C1.Win.C1Input.C1Button addButton;
		private System.Windows.Forms.HelpProvider		AudioMgrHelpProvider;
		private C1.Win.C1FlexGrid.C1FlexGrid audioGrid;
		private System.Windows.Forms.Label		filenameLabel;
		private System.Windows.Forms.ComboBox	filenameCombobox;

		#endregion
		#region Construction / Destruction

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose( bool disposing )
		{
			this.BeingDisposed = true;

			if( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAudioManager));
			this.C1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
			this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
			this.closeButton = new C1.Win.C1Command.C1Command();
			this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
			this.undoButton = new C1.Win.C1Command.C1Command();
			this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
			this.helpButton = new C1.Win.C1Command.C1Command();
			this.c1CommandHolder = new C1.Win.C1Command.C1CommandHolder();
			this.friendlyNameTextbox = new System.Windows.Forms.TextBox();
			this.friendlyNameLabel = new System.Windows.Forms.Label();
			this.AudioMgrHelpProvider = new System.Windows.Forms.HelpProvider();
			this.addButton = new C1.Win.C1Input.C1Button();
			this.removeButton = new C1.Win.C1Input.C1Button();
			this.filenameLabel = new System.Windows.Forms.Label();
			this.audioGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.filenameCombobox = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.audioGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// C1ToolBar1
			// 
			resources.ApplyResources(this.C1ToolBar1, "C1ToolBar1");
			this.C1ToolBar1.CommandHolder = null;
			this.C1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink3});
			this.C1ToolBar1.Movable = false;
			this.C1ToolBar1.Name = "C1ToolBar1";
			this.AudioMgrHelpProvider.SetShowHelp(this.C1ToolBar1, ((bool)(resources.GetObject("C1ToolBar1.ShowHelp"))));
			this.C1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.System;
			this.C1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.System;
			// 
			// c1CommandLink1
			// 
			this.c1CommandLink1.ButtonLook = (C1.Win.C1Command.ButtonLookFlags) ((C1.Win.C1Command.ButtonLookFlags.Image | C1.Win.C1Command.ButtonLookFlags.Text)); 
			this.c1CommandLink1.Command = this.closeButton;
			resources.ApplyResources(this.c1CommandLink1, "c1CommandLink1");
			// 
			// closeButton
			// 
			this.closeButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.disk_blue;
			this.closeButton.Name = "closeButton";
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Click += new C1.Win.C1Command.ClickEventHandler(this.closeButton_Click);
			// 
			// c1CommandLink2
			// 
			this.c1CommandLink2.ButtonLook = (C1.Win.C1Command.ButtonLookFlags) ((C1.Win.C1Command.ButtonLookFlags.Image | C1.Win.C1Command.ButtonLookFlags.Text)); 
			this.c1CommandLink2.Command = this.undoButton;
			this.c1CommandLink2.SortOrder = 1;
			// 
			// undoButton
			// 
			this.undoButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.undo;
			this.undoButton.Name = "undoButton";
			resources.ApplyResources(this.undoButton, "undoButton");
			this.undoButton.Click += new C1.Win.C1Command.ClickEventHandler(this.undoButton_Click);
			// 
			// c1CommandLink3
			// 
			this.c1CommandLink3.ButtonLook = (C1.Win.C1Command.ButtonLookFlags) ((C1.Win.C1Command.ButtonLookFlags.Image | C1.Win.C1Command.ButtonLookFlags.Text)); 
			this.c1CommandLink3.Command = this.helpButton;
			this.c1CommandLink3.SortOrder = 2;
			// 
			// helpButton
			// 
			this.helpButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.help2;
			this.helpButton.Name = "helpButton";
			resources.ApplyResources(this.helpButton, "helpButton");
			this.helpButton.Click += new C1.Win.C1Command.ClickEventHandler(this.helpButton_Click);
			// 
			// c1CommandHolder
			// 
			this.c1CommandHolder.Commands.Add(this.closeButton);
			this.c1CommandHolder.Commands.Add(this.undoButton);
			this.c1CommandHolder.Commands.Add(this.helpButton);
			this.c1CommandHolder.Owner = this;
			// 
			// friendlyNameTextbox
			// 
			resources.ApplyResources(this.friendlyNameTextbox, "friendlyNameTextbox");
			this.AudioMgrHelpProvider.SetHelpKeyword(this.friendlyNameTextbox, resources.GetString("friendlyNameTextbox.HelpKeyword"));
			this.friendlyNameTextbox.Name = "friendlyNameTextbox";
			this.AudioMgrHelpProvider.SetShowHelp(this.friendlyNameTextbox, ((bool)(resources.GetObject("friendlyNameTextbox.ShowHelp"))));
			this.friendlyNameTextbox.TextChanged += new System.EventHandler(this.friendlyNameTextbox_TextChanged);
			// 
			// friendlyNameLabel
			// 
			resources.ApplyResources(this.friendlyNameLabel, "friendlyNameLabel");
			this.friendlyNameLabel.Name = "friendlyNameLabel";
			this.AudioMgrHelpProvider.SetShowHelp(this.friendlyNameLabel, ((bool)(resources.GetObject("friendlyNameLabel.ShowHelp"))));
			// 
			// AudioMgrHelpProvider
			// 
			resources.ApplyResources(this.AudioMgrHelpProvider, "AudioMgrHelpProvider");
			this.AudioMgrHelpProvider.Tag = "1938";
			// 
			// addButton
			// 
			this.AudioMgrHelpProvider.SetHelpKeyword(this.addButton, resources.GetString("addButton.HelpKeyword"));
			this.AudioMgrHelpProvider.SetHelpNavigator(this.addButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("addButton.HelpNavigator"))));
			resources.ApplyResources(this.addButton, "addButton");
			this.addButton.Name = "addButton";
			this.AudioMgrHelpProvider.SetShowHelp(this.addButton, ((bool)(resources.GetObject("addButton.ShowHelp"))));
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			resources.ApplyResources(this.removeButton, "removeButton");
			this.AudioMgrHelpProvider.SetHelpKeyword(this.removeButton, resources.GetString("removeButton.HelpKeyword"));
			this.AudioMgrHelpProvider.SetHelpNavigator(this.removeButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("removeButton.HelpNavigator"))));
			this.removeButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.delete2;
			this.removeButton.Name = "removeButton";
			this.AudioMgrHelpProvider.SetShowHelp(this.removeButton, ((bool)(resources.GetObject("removeButton.ShowHelp"))));
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// filenameLabel
			// 
			resources.ApplyResources(this.filenameLabel, "filenameLabel");
			this.filenameLabel.Name = "filenameLabel";
			this.AudioMgrHelpProvider.SetShowHelp(this.filenameLabel, ((bool)(resources.GetObject("filenameLabel.ShowHelp"))));
			// 
			// audioGrid
			// 
			this.audioGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.audioGrid.AllowEditing = false;
			this.audioGrid.AutoGenerateColumns = false;
			this.audioGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.audioGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAscii;
			resources.ApplyResources(this.audioGrid, "audioGrid");
			this.audioGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.audioGrid.ExtendLastCol = true;
			this.audioGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.audioGrid.Name = "audioGrid";
			this.audioGrid.Rows.Count = 13;
			this.audioGrid.Rows.DefaultSize = 17;
			this.audioGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.audioGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.audioGrid.StyleInfo = resources.GetString("audioGrid.StyleInfo");
			this.audioGrid.Tree.Column = 1;
			this.audioGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.audioGrid_AfterSelChange);
			this.audioGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.audioGrid_OwnerDrawCell);
			this.audioGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.audioGrid_CellChanged);
			// 
			// filenameCombobox
			// 
			this.filenameCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.filenameCombobox, "filenameCombobox");
			this.filenameCombobox.FormattingEnabled = true;
			this.filenameCombobox.Name = "filenameCombobox";
			this.filenameCombobox.SelectedIndexChanged += new System.EventHandler(this.filenameCombobox_SelectedIndexChanged);
			// 
			// frmAudioManager
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
			this.Controls.Add(this.filenameCombobox);
			this.Controls.Add(this.filenameLabel);
			this.Controls.Add(this.audioGrid);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.friendlyNameLabel);
			this.Controls.Add(this.friendlyNameTextbox);
			this.Controls.Add(this.C1ToolBar1);
			this.Controls.Add(this.removeButton);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.AudioMgrHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.AudioMgrHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAudioManager";
			this.AudioMgrHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.Tag = "1938";
			this.TopMost = true;
			this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ChildRibbonForm_ControlAdded);
			((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.audioGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
