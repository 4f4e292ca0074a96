// Opens the message center in a window, with the messages and audio cues of the store
// (MESSAGE_CENTER_DATA_DIR, default <app-data>/MessageCenter). Run: mono MessageCenterExample.exe
using System;
using System.Windows.Forms;
using Ralnenex.Payclock.DataAccess;
using Ralnenex.Payclock.MessageCenter;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        ucMessageCenter center = new ucMessageCenter { Dock = DockStyle.Fill };
        center.SwitchToPC60Mode();
        using (DataProvider provider = new DataProvider())
        {
            center.LoadForm(null, provider.FetchMessages(false), provider.FetchAudioCues(false), true);
        }
        Form window = new Form { Text = "Message Center", ClientSize = center.Size };
        window.Controls.Add(center);
        Application.Run(window);
    }
}
