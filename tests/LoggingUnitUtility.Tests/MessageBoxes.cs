using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LoggingUnitUtility.Tests
{
    /// <summary>
    /// Closes each message box that opens while it lives and keeps its text. It reads the text
    /// from the field of Mono's message box form.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly Timer _timer = new Timer();

        public List<string> Texts { get; } = new List<string>();

        public MessageBoxes()
        {
            _timer.Interval = 50;
            _timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && form.Visible)
                    {
                        Texts.Add((string)text.GetValue(form));
                        form.Close();
                    }
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
