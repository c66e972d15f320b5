/*
 * Starts the application as a single instance, settles the UI culture, then shows the main form
 * again for as long as it asks to reload. A named mutex keyed by the product name stops a second
 * copy, which exits without any message. The language comes from saved settings; if it is empty or
 * not a valid culture name, the language dialog is shown and cancelling it ends the program.
 * Exceptions from form message loops, other threads and the startup path are all reported through
 * AppMessage.ShowError.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LoggingUnitUtility.UI;
using LoggingUnitUtility.Util;

namespace LoggingUnitUtility
{
    /// <summary>
    /// アプリケーションの起動、終了を処理するクラスです。
    /// </summary>
    public static class Program
    {
        #region [Field]

        /// <summary>ミューテックス。</summary>
        private static Mutex _mutex;

        #endregion

        #region [public Method]

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Registered before any form is shown, so exceptions thrown inside form event handlers
            // during ShowDialog are reported here rather than ending the message loop.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += Application_UnhandledException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            _mutex = new Mutex(false, Application.ProductName);

            // A zero timeout returns at once; a second instance finds the mutex held, closes its
            // own handle and returns before any form appears.
            if (!_mutex.WaitOne(0, false))
            {
                _mutex.Close();
                return;
            }

            try
            {
                // Runs before Config.Language is read, so any change it makes to settings is seen
                // by the language check.
                Config.UpgradeSettings();
                CultureInfo culture = null;
                string language = Config.Language;

                if (!String.IsNullOrEmpty(language))
                {
                    try
                    {
                        // The constructor throws for an unrecognised name; the empty catch leaves
                        // culture null, which sends startup to the language dialog.
                        culture = new CultureInfo(language);
                    }
                    catch
                    {
                    }
                }

                if (culture == null)
                {
                    // Returning here still passes through finally, so the mutex is released when
                    // the user cancels.
                    using (LanguageForm frm = new LanguageForm())
                    {
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    CultureUtil.SetUICulture(culture);
                }

                // ShowMainForm blocks until the reload loop ends; only then is Application.Exit
                // called.
                ShowMainForm();
                ApplicationExit();
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
            }
            finally
            {
                // Runs on every path after the mutex was acquired, including the early return and
                // the catch.
                _mutex.ReleaseMutex();
                _mutex.Close();
            }
        }

        /// <summary>
        /// アプリケーションを終了します。
        /// </summary>
        public static void ApplicationExit()
        {
            Application.Exit();
        }

        /// <summary>
        /// 言語設定フォームを表示します。
        /// </summary>
        /// <returns>true：言語変更あり、false：言語変更なし</returns>
        public static bool ShowLanguageForm()
        {
            // The culture is captured before the dialog so it can be compared afterwards; the
            // result is true only when the dialog returns OK and the culture actually differs.
            CultureInfo currentCulture = CultureUtil.GetUICulture();

            using (LanguageForm frm = new LanguageForm())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                if (CultureUtil.GetUICulture().Equals(currentCulture))
                {
                    // 言語変更なし
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// メイン フォームを表示します。
        /// </summary>
        public static void ShowMainForm()
        {
            // Each pass builds a new MainForm, so a reload starts from a fresh instance; the loop
            // ends once a form closes with Reload false.
            while (true)
            {
                using (MainForm frm = new MainForm())
                {
                    frm.ShowDialog();

                    if (!frm.Reload)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// アプリケーションの例外が発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源です。</param>
        /// <param name="e">イベントのデータです。</param>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AppMessage.ShowError(e.Exception);
        }

        /// <summary>
        /// 処理されない例外が発生したときのハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源です。</param>
        /// <param name="e">イベントのデータです。</param>
        public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object; a value that is not an Exception is not
            // reported.
            Exception ex = e.ExceptionObject as Exception;

            if (ex != null)
            {
                AppMessage.ShowError(ex);
            }
        }

        #endregion
    }
}
