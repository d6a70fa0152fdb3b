// Stand-in for ComponentOne C1Command, C1CommandHolder, C1CommandMenu, C1CommandLink and C1CommandControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(C1Command command) { Command = command; }

        public C1Command Command { get; private set; }
    }

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class C1Command : Component
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public Image Image { get; set; }

        public bool Enabled { get; set; } = true;

        public event ClickEventHandler Click;
    }

    public class C1CommandControl : C1Command
    {
        public Icon Icon { get; set; }
    }

    public class C1CommandLink : Component
    {
        public string Text { get; set; }

        public C1Command Command { get; set; }
    }

    public class C1CommandMenu : C1Command
    {
        public List<C1CommandLink> CommandLinks { get; } = new List<C1CommandLink>();
    }

    public class C1CommandHolder : Component, ISupportInitialize
    {
        public List<C1Command> Commands { get; } = new List<C1Command>();

        public Form Owner { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
