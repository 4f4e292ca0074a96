// Stand-in for the outside command-bar library (namespace C1.Win.C1Command) as the message center (012)
// uses it: commands with a Click event, command links, a command holder and a tool bar. The tool
// bar is an ordinary WinForms ToolStrip with one button per link; clicking a button raises its
// command's Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public enum VisualStyle
    {
        Custom,
        System,
        Office2007Blue,
        Office2007Black,
        Office2007Silver,
    }

    [Flags]
    public enum ButtonLookFlags
    {
        Default = 0,
        Text = 1,
        Image = 2,
    }

    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(C1Command command)
        {
            this.Command = command;
        }

        public C1Command Command { get; private set; }
    }

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class C1Command : Component
    {
        private bool enabled = true;
        private string text;
        private Image image;

        public event ClickEventHandler Click;

        /// <summary>Raised when Text, Image or Enabled changes, so bound buttons follow.</summary>
        public event EventHandler Changed;

        public string Name { get; set; }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; this.OnChanged(); }
        }

        public string ToolTipText { get; set; }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.OnChanged(); }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.OnChanged(); }
        }

        /// <summary>Raises Click, as a click on a linked button does; a disabled command does nothing.</summary>
        public void PerformClick()
        {
            if (this.enabled && this.Click != null)
            {
                this.Click(this, new ClickEventArgs(this));
            }
        }

        private void OnChanged()
        {
            if (this.Changed != null)
            {
                this.Changed(this, EventArgs.Empty);
            }
        }
    }

    public class C1CommandLink : Component
    {
        public C1CommandLink()
        {
            this.ButtonLook = ButtonLookFlags.Default;
        }

        private C1Command command;
        private ButtonLookFlags buttonLook;
        private int sortOrder;

        /// <summary>The tool bar showing this link; it rebuilds its buttons when the link changes.</summary>
        internal C1ToolBar Owner { get; set; }

        public C1Command Command { get { return this.command; } set { this.command = value; this.OnChanged(); } }
        public ButtonLookFlags ButtonLook { get { return this.buttonLook; } set { this.buttonLook = value; this.OnChanged(); } }
        public int SortOrder { get { return this.sortOrder; } set { this.sortOrder = value; this.OnChanged(); } }
        public string ToolTipText { get; set; }

        private void OnChanged()
        {
            if (this.Owner != null)
            {
                this.Owner.RebuildButtons();
            }
        }
    }

    public class C1CommandHolder : Component, ISupportInitialize
    {
        public C1CommandHolder()
        {
            this.Commands = new List<C1Command>();
        }

        public List<C1Command> Commands { get; private set; }

        public Control Owner { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class C1ToolBar : ToolStrip
    {
        public C1ToolBar()
        {
            this.CommandLinks = new CommandLinkCollection(this);
            this.GripStyle = ToolStripGripStyle.Hidden;
        }

        public C1CommandHolder CommandHolder { get; set; }
        public CommandLinkCollection CommandLinks { get; private set; }
        /// <summary>
        /// In this stub, Movable, VisualStyle and VisualStyleBase are only stored and change
        /// nothing on screen. In the C1Command library they decide whether the bar can be dragged
        /// and which look it draws with.
        /// </summary>
        public bool Movable { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }

        /// <summary>Rebuilds the buttons from the links in SortOrder.</summary>
        internal void RebuildButtons()
        {
            foreach (ToolStripItem old in this.Items.Cast<ToolStripItem>().ToList())
            {
                old.Dispose();
            }
            this.Items.Clear();
            List<C1CommandLink> links = new List<C1CommandLink>(this.CommandLinks.Links);
            links.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
            foreach (C1CommandLink link in links)
            {
                if (link.Command != null)
                {
                    this.Items.Add(new CommandButton(link));
                }
            }
        }

        public class CommandLinkCollection
        {
            private readonly C1ToolBar owner;

            internal CommandLinkCollection(C1ToolBar owner)
            {
                this.owner = owner;
                this.Links = new List<C1CommandLink>();
            }

            internal List<C1CommandLink> Links { get; private set; }

            public int Count { get { return this.Links.Count; } }

            public C1CommandLink this[int index] { get { return this.Links[index]; } }

            public void Add(C1CommandLink link)
            {
                link.Owner = this.owner;
                this.Links.Add(link);
                this.owner.RebuildButtons();
            }

            public void AddRange(C1CommandLink[] links)
            {
                foreach (C1CommandLink link in links)
                {
                    link.Owner = this.owner;
                }
                this.Links.AddRange(links);
                this.owner.RebuildButtons();
            }
        }

        /// <summary>A tool bar button showing its command (text and/or image as the link's look says).</summary>
        private class CommandButton : ToolStripButton
        {
            private readonly C1CommandLink link;

            public CommandButton(C1CommandLink link)
            {
                this.link = link;
                this.command = link.Command;
                this.command.Changed += this.OnCommandChanged;
                this.Follow();
            }

            private readonly C1Command command;

            private void OnCommandChanged(object sender, EventArgs e)
            {
                this.Follow();
            }

            protected override void Dispose(bool disposing)
            {
                this.command.Changed -= this.OnCommandChanged;
                base.Dispose(disposing);
            }

            private void Follow()
            {
                C1Command command = this.command;
                bool showImage = (this.link.ButtonLook & ButtonLookFlags.Image) != 0 || this.link.ButtonLook == ButtonLookFlags.Default;
                bool showText = (this.link.ButtonLook & ButtonLookFlags.Text) != 0 || this.link.ButtonLook == ButtonLookFlags.Default;
                this.Text = command.Text;
                this.Image = command.Image;
                this.ToolTipText = this.link.ToolTipText ?? command.ToolTipText ?? command.Text;
                this.DisplayStyle = showImage && showText ? ToolStripItemDisplayStyle.ImageAndText
                    : showImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                this.Enabled = command.Enabled;
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                this.command.PerformClick();
            }
        }
    }
}
