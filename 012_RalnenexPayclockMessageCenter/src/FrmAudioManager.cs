namespace Ralnenex.Payclock.MessageCenter
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	using PayclockDAL.EntityClasses;
	using PayclockDAL.HelperClasses;

	using C1.Win.C1Command;
	using C1.Win.C1FlexGrid;
	using C1.Win.C1Ribbon;

	using Ralnenex.Payclock.Common.Global;
	using Ralnenex.Payclock.DataAccess;
	using Ralnenex.Payclock.BusinessLogic;

	public partial class frmAudioManager : C1.Win.C1Ribbon.C1RibbonForm
	{
		/// <summary>
		/// Identifies the number of empty rows to maintain in the Audio grid so that the grid doesn't look as 
		/// cramped when it contains a small number of users
		/// </summary>
		private const int AudioGridMinimumRows = 0;


		#region Class Member Iterators


		/// <summary>
		/// A flag that identifies whether the form is in the process of being disposed.
		/// </summary>
		internal bool	BeingDisposed;

		#endregion


		#region Construction / Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="frmAudioManager"/> class.
		/// </summary>
		public frmAudioManager ()
		{
			this.InitializeComponent ();

			this.audioGrid.Cols[0].Caption = Global.StringService.GetString ( "Friendlyname" );
			this.audioGrid.Cols[1].Caption = Global.StringService.GetString ( "Filename" );

			// While IsLoading is set, the selection, text, combobox and cell-change handlers
			// return at once, so loading neither writes into entities nor enables save and undo.
			this.IsLoading = true;

			using ( DataProvider provider = new DataProvider () )
			{
				// This collection is the baseline for undo and for finding deleted cues.
				this.AudioCues = provider.FetchAudioCues ( false );
			}

			// Only a successful save sets OK, so any other way of closing reports Cancel.
			this.DialogResult = DialogResult.Cancel;

			this.LoadAudioGrid ( );

			this.LoadFilenameCombobox();

			// Preselecting the first file gives new cues a default filename.
			if (this.filenameCombobox.Items.Count > 0)
				this.filenameCombobox.SelectedIndex = 0;

			// Deselect any cells in the audio grid.
			CellRange	range	= new CellRange ();
			range.c1 = range.c2 = 0;
			range.r1 = range.r2 = 0;

			this.audioGrid.Select ( range );

			this.closeButton.Enabled = false;
			this.undoButton.Enabled = false;

			this.IsLoading = false;
		}

		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether this instance is loading.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is loading; otherwise, <c>false</c>.
		/// </value>
		public bool IsLoading { get; set; }
		
		/// <summary>
		/// Gets or sets the audio cues.
		/// </summary>
		/// <value>The audio cues.</value>
		public EntityCollection<AudioCueEntity> AudioCues { get; set; }

		#region Audio Cue Handling

		/// <summary>
		/// Loads the data from the persistence store.
		/// </summary>
		private void LoadAudioGrid ()
		{
			// Keeps only the header row; every data row is rebuilt from the AudioCues cache.
			this.audioGrid.Rows.Count	= 1;

			foreach ( AudioCueEntity audioCue in AudioCues )
			{
				Row fgRow		= this.audioGrid.Rows.Add ();

				fgRow["FriendlyNameColumn"]	= audioCue.FriendlyName;
				fgRow["FilenameColumn"]		= audioCue.Filename;
				fgRow.UserData				= audioCue;
			}

			// Rows sort by friendly name, and UserData moves with its row, so each row keeps its
			// entity.
			this.audioGrid.Sort ( SortFlags.Ascending, 0 ); 
		}

		/// <summary>
		/// Loads the filename combobox.
		/// </summary>
		private void LoadFilenameCombobox()
		{
			this.filenameCombobox.Items.Clear();

			if (MediaUtilities.MediaDirectoryExists())
			{
				List<string> files = MediaUtilities.GetWavFilesInMediaFolder();

				foreach(string file in files)
				{
					this.filenameCombobox.Items.Add(file);
				}
			}
			else
			{
				MediaUtilities.CreateMediaDirectory();
			}
		}

		#region Event Handlers

		/// <summary>
		/// Handles the ControlAdded event of the ChildRibbonForm control.
		/// </summary>
		private void ChildRibbonForm_ControlAdded ( object sender, ControlEventArgs e )
		{
			e.Control.Dock = DockStyle.Fill;
		}


		/// <summary>
		/// Handles the Click event of the addButton control.
		/// </summary>
		private void addButton_Click ( object sender, EventArgs e )
		{
			// check to see if any of the rows have been added
			Row	freeRow = null;

			foreach ( Row row in this.audioGrid.Rows )
			{
				// Row 0 is the header. The loop has no break, so the last blank row is the one
				// reused.
				if ( ( row.UserData == null ) && ( row.Index != 0 ) )
				{
					freeRow = row;
				}
			}

			// if none of the rows have been added, add another row
			if ( freeRow == null )
			{
				freeRow = this.audioGrid.Rows.Add ();
			}

			CellRange	range	= new CellRange ();
			range.c1 = range.c2 = 0;
			range.r1 = range.r2 = 0;

			this.audioGrid.Select ( range );	// Danger - will throw a SelectionChanged event.

			// The header row is selected first and the free row second. Since UserData is attached
			// only afterwards, AfterSelChange returns early and leaves the editors alone.
			range.r1 = range.r2 = freeRow.Index;

			this.audioGrid.Select ( range );

			// Puts the cursor automatically into the editable column 
			this.friendlyNameTextbox.Enabled	= true;
			// The new row has no UserData yet, so the TextChanged this raises finds a null entity
			// and writes nothing.
			this.friendlyNameTextbox.Text		= String.Empty;
			this.friendlyNameTextbox.Focus ();

			this.filenameCombobox.Enabled = true;

			AudioCueEntity	newAudioCue = new AudioCueEntity();

			// The same company id is passed to DeleteAudioCuesDirectly on save.
			newAudioCue.CompanyId = 1;
			// This is null when the media folder holds no files and nothing is selected.
			newAudioCue.Filename = this.filenameCombobox.SelectedItem as string;
			newAudioCue.FriendlyName = this.friendlyNameTextbox.Text;

			freeRow["FriendlyNameColumn"]	= newAudioCue.FriendlyName;
			freeRow["FilenameColumn"]		= newAudioCue.Filename;
			freeRow.UserData				= newAudioCue;
		}


		/// <summary>
		/// Handles the Click event of the removeButton control.
		/// </summary>
		private void removeButton_Click ( object sender, EventArgs e )
		{
			AudioCueEntity audioCue = this.audioGrid.Rows[this.audioGrid.Selection.r1].UserData as AudioCueEntity;

			if ( audioCue == null )
			{
				return;
			}

			// Only the grid row goes here; the entity is deleted on save, when its id is no longer
			// found among the grid rows.
			this.audioGrid.Rows.Remove ( this.audioGrid.Selection.r1 );

			while ( this.audioGrid.Rows.Count < AudioGridMinimumRows )
			{
				this.audioGrid.Rows.Add ();
			}

			// Refreshes the editors from whichever row the grid selects after the removal.
			this.audioGrid_AfterSelChange ( this, new RangeEventArgs ( this.audioGrid.Selection, this.audioGrid.Selection ) );

			// A count of 1 means only the header row is left, so there is nothing to edit.
			if (this.audioGrid.Rows.Count == 1)
			{
				this.friendlyNameTextbox.Enabled = false;
				this.friendlyNameTextbox.Text = String.Empty;

				this.filenameCombobox.Enabled = false;

				if(this.filenameCombobox.Items.Count > 0)
					this.filenameCombobox.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Handles the AfterSelChange event of the audioGrid control.
		/// </summary>
		private void audioGrid_AfterSelChange ( object sender, RangeEventArgs e )
		{ 
			// Changes what can/cannot be seen when a cell in the grid is being updated
			if ( ( e.NewRange.r1 < 0 ) || ( this.IsLoading == true ) )
			{
				return;
			}

			Row	row	= this.audioGrid.Rows[e.NewRange.r1];

			AudioCueEntity audioCue = row.UserData as AudioCueEntity;

			if ( audioCue == null )
			{
				return;
			}

			// update the form with infornation from the grid
			this.friendlyNameTextbox.Text	= audioCue.FriendlyName;

			// The match is exact. If the cue's file is not in the media folder listing, the
			// combobox keeps its previous selection.
			for (int i = 0; i < this.filenameCombobox.Items.Count; i++)
			{
				if ((string)this.filenameCombobox.Items[i] == audioCue.Filename)
				{
					this.filenameCombobox.SelectedIndex = i;
					break;
				}
			}

			this.friendlyNameTextbox.Enabled = true;
			this.filenameCombobox.Enabled = true;
		}


		#endregion

		#region Form Validation and Close Event Handlers

		/// <summary>
		/// Handles the SelectedIndexChanged event of the filenameCombobox control.
		/// </summary>
		private void filenameCombobox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((this.audioGrid.Selection.r1 < 0)
				|| this.IsLoading)
				return;

			Row row = this.audioGrid.Rows[this.audioGrid.Selection.r1];

			AudioCueEntity audioCue = row.UserData as AudioCueEntity;

			if (audioCue == null)
				return;

			audioCue.Filename = this.filenameCombobox.SelectedItem as string;
			row["FilenameColumn"] = audioCue.Filename;
		}

		/// <summary>
		/// Handles the TextChanged event of the friendlyNameTextbox control.
		/// </summary>
		private void friendlyNameTextbox_TextChanged ( object sender, EventArgs e )
		{
			if ( ( this.audioGrid.Selection.r1 < 0 ) || ( this.IsLoading == true ) )
			{
				return;
			}

			Row	row	= this.audioGrid.Rows[this.audioGrid.Selection.r1];

			AudioCueEntity audioCue = row.UserData as AudioCueEntity;

			if ( audioCue == null )
			{
				return;
			}

			audioCue.FriendlyName = this.friendlyNameTextbox.Text;
			row["FriendlyNameColumn"]	= audioCue.FriendlyName;
		}




		/// <summary>
		/// Handles the Click event of the close button.
		/// </summary>
		private void closeButton_Click ( object sender, ClickEventArgs e )
		{
			// Build a collection of audio cues from the grid
			EntityCollection<AudioCueEntity> audioCuesFromGrid = new EntityCollection<AudioCueEntity> ();

			// The header and blank rows carry no entity and are skipped.
			foreach ( Row row in this.audioGrid.Rows )
			{
				AudioCueEntity audioCue = row.UserData as AudioCueEntity;

				if ( audioCue == null )
				{
					continue;
				}

				audioCuesFromGrid.Add ( audioCue );
			}

			// verify that the friendly names are unique
			List<string> errorList = new List<string> ();

			foreach ( AudioCueEntity audioCue in audioCuesFromGrid )
			{
				// String == is case-sensitive, so "Bell" and "bell" both pass. Each duplicate is
				// added once per occurrence: three cues named "Bell" add "Bell" three times, and
				// Distinct below leaves one.
				if ( audioCuesFromGrid.Count ( gridCue => gridCue.FriendlyName == audioCue.FriendlyName ) > 1 )
				{
					errorList.Add ( audioCue.FriendlyName );
				}
			}

			errorList = errorList.Distinct ().ToList ();

			if ( errorList.Count > 0 )
			{
				StringBuilder errorMsg = new StringBuilder ();

				errorMsg.AppendLine ( Global.StringService.GetString ( "FriendlyNameNotUnique" ) );
				errorMsg.AppendLine ();

				// report an error
				foreach ( string error in errorList )
				{
					errorMsg.AppendLine ( error );
				}

				MessageBox.Show ( errorMsg.ToString (), Global.StringService.GetString ( "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );

				// The form stays open and nothing is saved.
				return;
			}

			List<int> audioCuesRemoved = new List<int> ();

			// verify that all the audio cues in the cache still exist in the grid
			foreach ( AudioCueEntity cachedAudioCue in this.AudioCues )
			{
				// A removed row leaves the grid but not the cache, so any cached cue whose id
				// matches no grid entity is queued for deletion here.
				if ( audioCuesFromGrid.Count ( gridCue => gridCue.AudioCueId == cachedAudioCue.AudioCueId ) == 0 )
				{
					audioCuesRemoved.Add ( cachedAudioCue.AudioCueId );
				}
			}

			// delete any removed items
			using ( DataProvider provider = new DataProvider () )
			{
				provider.DeleteAudioCuesDirectly ( audioCuesRemoved.ToArray (), 1 );
				provider.SaveCollection ( audioCuesFromGrid, false );
			}

			this.DialogResult = DialogResult.OK;

			Close ();
		}


		/// <summary>
		/// Reloads the AudioCues cache from the store and rebuilds the rows from it with the handlers
		/// muted, then disables save and undo until the next edit.
		/// </summary>
		private void undoButton_Click(object sender, ClickEventArgs e)
		{
			this.IsLoading = true;

			using ( DataProvider provider = new DataProvider () )
			{
				this.AudioCues = provider.FetchAudioCues ( false );
			}

			this.LoadAudioGrid();

			this.IsLoading = false;

			this.closeButton.Enabled = false;
			this.undoButton.Enabled = false;
		}


		/// <summary>
		/// Handles the Click event of the helpButton control.
		/// </summary>
		private void helpButton_Click(object sender, ClickEventArgs e)
		{
			// The form's Tag, set in the designer, supplies the help topic id.
			Help.ShowHelp( this , "PayClock.chm" , HelpNavigator.TopicId , this.Tag );
		}


		/// <summary>
		/// Handles the CellChanged event of the audioGrid control.
		/// </summary>
		private void audioGrid_CellChanged(object sender, RowColEventArgs e)
		{
			if (this.IsLoading)
			{
				return;
			}

			// Save and undo stay disabled until a handler writes a grid cell outside loading.
			this.closeButton.Enabled = true;
			this.undoButton.Enabled = true;
		}

		#endregion Form Validation and Close Event Handlers
		#endregion


		#region Event Handlers

		/// <summary>
		/// Handles the OwnerDrawCell event of the audioGrid control.
		/// </summary>
		private void audioGrid_OwnerDrawCell ( object sender, OwnerDrawCellEventArgs e )
		{
			// Set the color of the background
			if ( e.Row == 0 )
			{
				Graphics screenGraphics = e.Graphics;
				LinearGradientBrush topBrush = new LinearGradientBrush ( e.Bounds, Color.FromArgb ( 249, 252, 253 ), Color.FromArgb ( 216, 223, 236	), LinearGradientMode.Vertical );

				screenGraphics.FillRectangle ( topBrush, e.Bounds );

				// Draw borders and contents
				e.DrawCell ( DrawCellFlags.Border );
				e.DrawCell ( DrawCellFlags.Content );
			}
		}

		#endregion
	}
}
