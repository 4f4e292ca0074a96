/*
 * Lists the stored messages and lets the user add, rename or delete them. LoadMessageListBox
 * fetches the messages through a short-lived DataProvider into the messages field and refills the
 * list box, and every save or delete calls it again. Picking a list item copies its text into the
 * text box. The add button then saves that text as a new message when nothing is selected, or
 * writes it into the selected one. The cached messages field is what the add button's duplicate
 * check reads.
 */
namespace Ralnenex.Payclock.MessageCenter
{
    using C1.Win.C1Command;
    using C1.Win.C1Ribbon;
    using Ralnenex.Payclock.DataAccess;
    using Ralnenex.Payclock.UIPersonality;
    using ControlLibrary;
    using PayclockDAL;
    using PayclockDAL.HelperClasses;
    using PayclockDAL.EntityClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using C1.Win.C1Input;

    public class frmMessageManager : C1RibbonForm
    {
        /// <summary>
        /// Holds the result of the last LoadMessageListBox. The duplicate check reads it, so it is
        /// only as current as the last reload.
        /// </summary>
        private EntityCollection<MessageEntity> messages;
        internal bool BeingDisposed;
        private IContainer components;
        private ListBox messageListBox;
        internal C1.Win.C1Input.C1Button removeMessageButton;
        internal C1ToolBar C1ToolBar1;
        private C1CommandHolder c1CommandHolder;
        private C1Command closeButton;
        private C1Command undoButton;
        private C1Command helpButton;
        private C1CommandLink c1CommandLink1;
        private C1CommandLink c1CommandLink2;
        private C1CommandLink c1CommandLink3;
        private Label label1;
        private TextBox messageTextBox;
        internal C1.Win.C1Input.C1Button addMessageButton;
        private System.Windows.Forms.HelpProvider MessageMgrHelpProvider;

        public frmMessageManager()
        {
            this.InitializeComponent();
            this.LoadMessageListBox();
        }   
     
        private void LoadMessageListBox()
        {
            // The provider is disposed once the fetch returns, and the fetched entities are used
            // after that.
            using (DataProvider provider = new DataProvider())
            {
                this.messages = provider.FetchMessages(false);
            }
            // Clearing first stops a reload after a save or delete from showing rows twice.
            this.messageListBox.Items.Clear();
            foreach (MessageEntity entity in this.messages)
            {
                // Entities are stored rather than strings, so the handlers can cast SelectedItem
                // back to MessageEntity.
                this.messageListBox.Items.Add(entity);
            }
        }

        private void ChildRibbonForm_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // Every control added to the form is stretched to fill it.
            e.Control.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void addMessageButton_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is refused, so text made only of spaces passes this
            // check.
            if (this.messageTextBox.Text != string.Empty)
            {
                // An exact, case-sensitive comparison against the cached list, so "Lunch" and
                // "lunch" both count as new.
                bool messageExists = this.messages.Where<MessageEntity>(x => x.MessageText == this.messageTextBox.Text).Count<MessageEntity>() > 0;
                MessageEntity selectedItem = this.messageListBox.SelectedItem as MessageEntity;
                // The text is new. With no selection it becomes a new message; otherwise it
                // renames the selected one.
                if (!messageExists)
                {
                    if (selectedItem == null)
                    {
                        MessageEntity newMessage = new MessageEntity();
                        newMessage.MessageText = this.messageTextBox.Text;                       
                        using (DataProvider provider = new DataProvider())
                        {
                            provider.SaveEntity(newMessage, true);
                        }
                    }
                    else
                    {
                        selectedItem.MessageText = this.messageTextBox.Text;
                        using (DataProvider provider = new DataProvider())
                        {
                            provider.SaveEntity(selectedItem, true);
                        }
                    }
                    // Reloading clears the list, which also drops the selection, so the next add
                    // without picking an item creates a new message.
                    this.messageTextBox.Text = string.Empty;
                    this.LoadMessageListBox();
                }
                else if (selectedItem == null)
                {
                    // Duplicate text with nothing selected is refused, and nothing is saved.
                    MessageBox.Show(Ralnenex.Payclock.Common.Global.StringService.GetString("MessageExists"), Ralnenex.Payclock.Common.Global.StringService.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Duplicate text with an item selected is still saved. For example, selecting
                    // "Lunch" and pressing add without editing rewrites that entity with the same
                    // text.
                    selectedItem.MessageText = this.messageTextBox.Text;                    
                    using (DataProvider provider = new DataProvider())
                    {
                        provider.SaveEntity(selectedItem, true);
                    }
                    this.messageTextBox.Text = string.Empty;
                    this.LoadMessageListBox();
                }
            }
            else
            {
                MessageBox.Show(Ralnenex.Payclock.Common.Global.StringService.GetString("MessageBlank"), Ralnenex.Payclock.Common.Global.StringService.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void removeMessageButton_Click(object sender, EventArgs e)
        {
            MessageEntity selectedItem = this.messageListBox.SelectedItem as MessageEntity;
            // Does nothing when no item is selected. It deletes with no confirmation, and the text
            // box keeps the old text.
            if (selectedItem != null)
            {
                using (DataProvider provider = new DataProvider())
                {
                    provider.DeleteEntity(selectedItem);
                }
                this.LoadMessageListBox();
            }
        }

        private void closeButton_Click(object sender, ClickEventArgs e)
        {            
            this.Close();
        }

        private void frmMessageManager_Shown(object sender, EventArgs e)
        {
            // Runs in Shown, because the text box cannot take focus before the form is visible.
            this.messageTextBox.Focus();
        }
                
		
		#region Help         

        private void helpButton_Click(object sender, ClickEventArgs e)
        {
            // Opens PayClock.chm at the topic id held in the form's Tag.
            System.Windows.Forms.Help.ShowHelp(this, "PayClock.chm", System.Windows.Forms.HelpNavigator.TopicId, this.Tag);
        }

        #endregion

        private void messageListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MessageEntity selectedItem = this.messageListBox.SelectedItem as MessageEntity;
            // Clearing the selection leaves the text box unchanged.
            if (selectedItem != null)
            {
                this.messageTextBox.Text = selectedItem.MessageText;
            }
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The flag is set before any components are released.
            BeingDisposed = true;
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageManager));
            this.messageListBox = new System.Windows.Forms.ListBox();
            this.C1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.closeButton = new C1.Win.C1Command.C1Command();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.undoButton = new C1.Win.C1Command.C1Command();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.helpButton = new C1.Win.C1Command.C1Command();
            this.c1CommandHolder = new C1.Win.C1Command.C1CommandHolder();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MessageMgrHelpProvider = new System.Windows.Forms.HelpProvider();
            this.addMessageButton = new C1.Win.C1Input.C1Button();
            this.removeMessageButton = new C1.Win.C1Input.C1Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder)).BeginInit();
            this.SuspendLayout();
            // 
            // messageListBox
            // 
            this.messageListBox.FormattingEnabled = true;
            this.MessageMgrHelpProvider.SetHelpKeyword(this.messageListBox, resources.GetString("messageListBox.HelpKeyword"));
            this.MessageMgrHelpProvider.SetHelpNavigator(this.messageListBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messageListBox.HelpNavigator"))));
            resources.ApplyResources(this.messageListBox, "messageListBox");
            this.messageListBox.Name = "messageListBox";
            this.MessageMgrHelpProvider.SetShowHelp(this.messageListBox, ((bool)(resources.GetObject("messageListBox.ShowHelp"))));
            this.messageListBox.SelectedIndexChanged += new System.EventHandler(this.messageListBox_SelectedIndexChanged);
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
            this.MessageMgrHelpProvider.SetShowHelp(this.C1ToolBar1, ((bool)(resources.GetObject("C1ToolBar1.ShowHelp"))));
            this.C1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Black;
            this.C1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Black;
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Image;
            this.c1CommandLink1.Command = this.closeButton;
            resources.ApplyResources(this.c1CommandLink1, "c1CommandLink1");
            // 
            // closeButton
            // 
            this.closeButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.delete21;
            this.closeButton.Name = "closeButton";
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Click += new C1.Win.C1Command.ClickEventHandler(this.closeButton_Click);
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Image;
            this.c1CommandLink2.Command = this.undoButton;
            this.c1CommandLink2.SortOrder = 1;
            // 
            // undoButton
            // 
            this.undoButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.undo;
            this.undoButton.Name = "undoButton";
            resources.ApplyResources(this.undoButton, "undoButton");
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Image;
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
            // messageTextBox
            // 
            this.MessageMgrHelpProvider.SetHelpKeyword(this.messageTextBox, resources.GetString("messageTextBox.HelpKeyword"));
            this.MessageMgrHelpProvider.SetHelpNavigator(this.messageTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messageTextBox.HelpNavigator"))));
            resources.ApplyResources(this.messageTextBox, "messageTextBox");
            this.messageTextBox.Name = "messageTextBox";
            this.MessageMgrHelpProvider.SetShowHelp(this.messageTextBox, ((bool)(resources.GetObject("messageTextBox.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.MessageMgrHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // MessageMgrHelpProvider
            // 
            resources.ApplyResources(this.MessageMgrHelpProvider, "MessageMgrHelpProvider");
            this.MessageMgrHelpProvider.Tag = "1185";
            // 
            // addMessageButton
            // 
            resources.ApplyResources(this.addMessageButton, "addMessageButton");
            this.addMessageButton.Name = "addMessageButton";
            this.MessageMgrHelpProvider.SetShowHelp(this.addMessageButton, ((bool)(resources.GetObject("addMessageButton.ShowHelp"))));
            this.addMessageButton.UseVisualStyleBackColor = true;
            this.addMessageButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.addMessageButton.Click += new System.EventHandler(this.addMessageButton_Click);
            // 
            // removeMessageButton
            // 
            resources.ApplyResources(this.removeMessageButton, "removeMessageButton");
            this.removeMessageButton.Image = global::Ralnenex.Payclock.MessageCenter.Properties.Resources.delete2;
            this.removeMessageButton.Name = "removeMessageButton";
            this.MessageMgrHelpProvider.SetShowHelp(this.removeMessageButton, ((bool)(resources.GetObject("removeMessageButton.ShowHelp"))));
            this.removeMessageButton.UseVisualStyleBackColor = true;
            this.removeMessageButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
            this.removeMessageButton.Click += new System.EventHandler(this.removeMessageButton_Click);
            // 
            // frmMessageManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.addMessageButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.C1ToolBar1);
            this.Controls.Add(this.removeMessageButton);
            this.Controls.Add(this.messageListBox);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageManager";
            this.MessageMgrHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Tag = "1185";
            this.TopMost = true;
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ChildRibbonForm_ControlAdded);
            this.Shown += new System.EventHandler(this.frmMessageManager_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
    }
}
