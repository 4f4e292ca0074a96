using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Accounting.Tests.MessageCenter
{
    /// <summary>
    /// Gives each test its own store and media folder, reaches the forms' private
    /// controls, and works a modal dialog from a timer while the code under test waits in ShowDialog.
    /// </summary>
    internal sealed class PayclockFolder : IDisposable
    {
        public PayclockFolder()
        {
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Path);
            Environment.SetEnvironmentVariable("MESSAGE_CENTER_DATA_DIR", this.Path);
            Environment.SetEnvironmentVariable("MESSAGE_CENTER_MEDIA_DIR", System.IO.Path.Combine(this.Path, "Media"));
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Environment.SetEnvironmentVariable("MESSAGE_CENTER_DATA_DIR", null);
            Environment.SetEnvironmentVariable("MESSAGE_CENTER_MEDIA_DIR", null);
            Directory.Delete(this.Path, true);
        }
    }

    internal static class FormDriver
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Runs open (which shows a modal form of type TForm); once that form is up, drive works it
        /// and must close it. A form left open is closed so that open returns; drive's exception is rethrown.
        /// </summary>
        public static void WhileModal<TForm>(Action open, Action<TForm> drive) where TForm : Form
        {
            Exception failure = null;
            bool done = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    TForm form = Application.OpenForms.OfType<TForm>().LastOrDefault();
                    if (done || form == null || !form.Visible)
                    {
                        return;
                    }
                    done = true;
                    timer.Stop();
                    try
                    {
                        drive(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    if (form.Visible)
                    {
                        form.Close();
                    }
                };
                timer.Start();
                open();
            }
            if (failure != null)
            {
                throw new Exception("Driving " + typeof(TForm).Name + " failed", failure);
            }
            if (!done)
            {
                throw new Exception(typeof(TForm).Name + " was not shown");
            }
        }

        /// <summary>Closes the next message box that opens (a form of the WinForms library itself, other than a plain Form),
        /// through its button of the given text if one is given.</summary>
        public static Timer DismissMessageBoxes(Action<string> seen, string answer = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType() != typeof(Form) && form.GetType().Assembly == typeof(Form).Assembly && form.Visible)
                    {
                        seen(form.Text);
                        Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                        if (button != null) button.PerformClick(); else form.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }
    }
}
