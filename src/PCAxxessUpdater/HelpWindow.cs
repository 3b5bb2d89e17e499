/*
 * Shows help text in two tabbed web browsers, filled from HTML resources embedded in the assembly
 * when the form loads. Each "<I18N key>" tag in that HTML is replaced by I18n's string for key
 * before display. The page given to the constructor picks the tab once the SWC document has
 * finished loading; an out-of-range page falls back to the first tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PCAxxessUpdater
{
    public partial class HelpWindow : Form
    {
        /// <summary>
        /// Read only in webBrowserSWC_DocumentCompleted, so setting it after that event has no
        /// effect.
        /// </summary>
        public int page;

        public HelpWindow(int page)
        {
            InitializeComponent();
            this.page = page;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public static void loadAndLocalizeHelp(WebBrowser pane, string name)
        {
            string raw = null;
            // A null pane makes the call do nothing.
            if (null != pane)
            {
                try
                {
                    // A missing resource name gives a null stream, so the StreamReader constructor
                    // throws and the catch below shows an error page instead.
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(
                                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name)))
                        raw = reader.ReadToEnd();

                }
                catch (Exception e)
                {
                    Logging.Log(Logging.DEBUG_CRITICAL,
                                    "failed to load builtin help doc \"" + name + "\": " + e);
                    pane.DocumentText = "<html><body bgcolor=black text=white>Error loading help!</body></html>";
                    return;
                }

                // Example: "<I18N title>" at start 10 has its '>' at 21, so length is 11 and the
                // key is Substring(16, 5), "title". Removing length + 1 = 12 characters drops the
                // whole tag. The search resumes at start, so the inserted text is scanned again.
                for (int start = 0; start < raw.Length; )
                {
                    start = raw.IndexOf("<I18N ", start);
                    if (-1 == start || start >= raw.Length)
                        break;
                    int length = raw.IndexOf(">", start) - start;
                    String localized = I18n.getString(raw.Substring(start + 6, length - 6));

                    // replace the tag with localized text
                    raw = raw.Remove(start, length + 1);
                    raw = raw.Insert(start, localized);
                }
                pane.DocumentText = raw;

            }
        }

        private void HelpWindow_Load(object sender, EventArgs e)
        {
            loadAndLocalizeHelp(webBrowserSWC, "helpSWC.html");
            loadAndLocalizeHelp(webBrowserUpdate, "helpUpdating.html");
        }

        private void webBrowserSWC_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The SWC browser is created hidden and is shown only once its document is complete.
            webBrowserSWC.Visible = true;

            if (page >= 0 && page < tabControlHelp.TabPages.Count)
            {
                tabControlHelp.SelectedIndex = page;
            }
            else
            {
                if (tabControlHelp.TabPages.Count > 0)
                {
                    tabControlHelp.SelectedIndex = 0;
                }
            }
        }
    }
}
