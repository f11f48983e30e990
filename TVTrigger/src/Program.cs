/*
 * Runs MainForm only when no other instance holds the machine-wide named mutex, and only if
 * Calibri is installed or the user chooses Ignore. The mutex is passed to MainForm, and any
 * exception escaping the message loop is shown in a box.
 */
namespace TVTrigger
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // True only when this call created the mutex; otherwise the process exits silently.
            bool noIdea;           

            string guid = "Global\\TVTrigger";
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(true, guid, out noIdea))
            {
                if (noIdea)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Lets UI-thread exceptions leave Application.Run and reach the catch below.
                    Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.ThrowException);

                    if (PelbeRix.Fonts.IsFontInstalled("Calibri") || CALMENO.FontsExceptionForm.Appear() == DialogResult.Ignore)
                    {
                        try
                        {
                            Application.Run(new MainForm(mutex));
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                // A null InnerException makes this throw, so the outer exception
                                // is shown instead.
                                JALNERO.TriggerBox.Appear(ex.InnerException.Message, ex.InnerException.Source);
                            }
                            catch
                            {
                                JALNERO.TriggerBox.Appear(ex.Message, ex.Source);
                            }
                        }
                    }
                }
            }
        }
    }
}
