/*
 * Shows every dialog through MessageBox.Show with Config.AppTitle as its caption. The short
 * helpers always use a single OK button and choose an information, warning or error icon. The
 * exception overloads join an exception chain into one text and then show it as an error.
 */
using System;
using System.Windows.Forms;

namespace LoggingUnitUtility
{
    public class AppMessage
    {
        private AppMessage()
        {
        }

        public static DialogResult Show(String message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(message, Config.AppTitle, buttons, icon, defaultButton);
        }

        public static DialogResult Show(String message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, Config.AppTitle, buttons, icon);
        }
        
        public static void Show(String message)
        {
            AppMessage.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void ShowWarning(String message)
        {
            AppMessage.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(String message)
        {
            AppMessage.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Adds each exception's Message on its own line, following InnerException until it is
        /// null, so a prefix with one inner exception shows three lines.
        /// </summary>
        public static void ShowError(String message, Exception ex)
        {
            while (ex != null)
            {
                message = message + "\n" + ex.Message;
                ex = ex.InnerException;
            }
            ShowError(message);
        }

        public static void ShowError(Exception ex)
        {
            if(ex.InnerException != null)
            {
                ShowError(ex.Message, ex.InnerException);
                return;
            }
            ShowError(ex.Message);
        }
    }
}
