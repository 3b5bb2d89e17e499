/*
 * Shows a modal picker of up to ten firmware alternates and writes the user's pick into the shared
 * BootloadState fields, always while holding BootloadState.mutex. Load fills one radio button per
 * alternate and sizes the form to the alternate count. Select stores the zero-based index of the
 * checked button. A timer counts alternateTicksRemaining down, shows the seconds left, and closes
 * the form once the bootload state reaches STATE_RECOVERY_ASK. Any close with no stored choice
 * zeroes the tick count, the same result as the countdown running out.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace PCAxxessUpdater
{
    public partial class FirmwareUpdateChoiceDialog : Form
    {
        /// <summary>
        /// Creates, shows and disposes one dialog and returns the ShowDialog result; the pick
        /// itself is left in BootloadState.alternateChosen by the Select handler.
        /// </summary>
        public static DialogResult doPopup()
        {
            using (FirmwareUpdateChoiceDialog firmwareUpdateChoiceDialog = new FirmwareUpdateChoiceDialog())
            {
                DialogResult result = firmwareUpdateChoiceDialog.ShowDialog();
                // Call the form's Close method to close the form; a modal form is only freed by Dispose.
                firmwareUpdateChoiceDialog.Close();
                return result;
            }
        }

        public FirmwareUpdateChoiceDialog()
        {
            InitializeComponent();
        }

        private void FirmwareUpdateChoiceDialog_Load(object sender, EventArgs e)
        {
            // Captions come from I18n at load time and replace the texts set in
            // InitializeComponent.
            this.Text = I18n.getString("UPDATER_CHOOSER_TITLE");
            labelChooserSubtitle.Text = I18n.getString("UPDATER_CHOOSER_SUBTITLE");
            buttonSelect.Text = I18n.getString("UPDATER_CHOOSER_SELECT");
            buttonCancel.Text = I18n.getString("UPDATER_CHOOSER_CANCEL");


            // Set the dialog box to have an entry for every alternate
            Monitor.Enter(BootloadState.mutex);

            // Every option reads alternatesText[0] through [9] whether it is visible or not, so
            // that array needs at least ten entries. Only visibility follows numAlternates; for
            // example, 3 shows options 1 to 3.
            radioButtonAltOption1.Visible = (BootloadState.numAlternates > 0);
            radioButtonAltOption1.Text = BootloadState.alternatesText[0];

            radioButtonAltOption2.Visible = (BootloadState.numAlternates > 1);
            radioButtonAltOption2.Text = BootloadState.alternatesText[1];

            radioButtonAltOption3.Visible = (BootloadState.numAlternates > 2);
            radioButtonAltOption3.Text = BootloadState.alternatesText[2];

            radioButtonAltOption4.Visible = (BootloadState.numAlternates > 3);
            radioButtonAltOption4.Text = BootloadState.alternatesText[3];

            radioButtonAltOption5.Visible = (BootloadState.numAlternates > 4);
            radioButtonAltOption5.Text = BootloadState.alternatesText[4];

            radioButtonAltOption6.Visible = (BootloadState.numAlternates > 5);
            radioButtonAltOption6.Text = BootloadState.alternatesText[5];

            radioButtonAltOption7.Visible = (BootloadState.numAlternates > 6);
            radioButtonAltOption7.Text = BootloadState.alternatesText[6];

            radioButtonAltOption8.Visible = (BootloadState.numAlternates > 7);
            radioButtonAltOption8.Text = BootloadState.alternatesText[7];

            radioButtonAltOption9.Visible = (BootloadState.numAlternates > 8);
            radioButtonAltOption9.Text = BootloadState.alternatesText[8];

            radioButtonAltOption10.Visible = (BootloadState.numAlternates > 9);
            radioButtonAltOption10.Text = BootloadState.alternatesText[9];

            // Option 1 starts checked, so Select stores an index even if the user never clicks a
            // radio button.
            radioButtonAltOption1.Checked = true;

            // Both buttons move down 23 pixels per alternate from a base of 76. With 3 alternates
            // they land at y = 145, and the client height below becomes (3 + 5) × 23 = 184.
            buttonSelect.Location = new Point(12, BootloadState.numAlternates * 23 + 76);
            buttonCancel.Location = new Point(141, BootloadState.numAlternates * 23 + 76);

            this.ClientSize = new Size(284, (BootloadState.numAlternates + 5) * 23);

            Monitor.Exit(BootloadState.mutex);
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The checks run in order from 1 to 10 and the first checked button wins; the stored
            // index is zero-based, so option 4 gives 3.
            Monitor.Enter(BootloadState.mutex);

            // Tells the application that a choice has been made
            if (radioButtonAltOption1.Checked)
            {
                BootloadState.alternateChosen = 0;
            }
            else if (radioButtonAltOption2.Checked)
            {
                BootloadState.alternateChosen = 1;
            }
            else if (radioButtonAltOption3.Checked)
            {
                BootloadState.alternateChosen = 2;
            }
            else if (radioButtonAltOption4.Checked)
            {
                BootloadState.alternateChosen = 3;
            }
            else if (radioButtonAltOption5.Checked)
            {
                BootloadState.alternateChosen = 4;
            }
            else if (radioButtonAltOption6.Checked)
            {
                BootloadState.alternateChosen = 5;
            }
            else if (radioButtonAltOption7.Checked)
            {
                BootloadState.alternateChosen = 6;
            }
            else if (radioButtonAltOption8.Checked)
            {
                BootloadState.alternateChosen = 7;
            }
            else if (radioButtonAltOption9.Checked)
            {
                BootloadState.alternateChosen = 8;
            }
            else if (radioButtonAltOption10.Checked)
            {
                BootloadState.alternateChosen = 9;
            }

            // alternateChosen is now non-negative, so the FormClosing handler that Close triggers
            // leaves the countdown alone.
            Monitor.Exit(BootloadState.mutex);

            // Close the dialog
            Close();
        }

        /// <summary>
        /// No choice is stored here, so FormClosing then zeroes the countdown.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close the dialog
            Close();
        }

        /// <summary>
        /// The timer's Interval is never set, so it keeps the WinForms default of 100 ms and ten
        /// ticks make one second. For example, 57 ticks left shows 5 seconds by integer division.
        /// </summary>
        private void timerUpdateTimeout_Tick(object sender, EventArgs e)
        {
            Monitor.Enter(BootloadState.mutex);

            // Tick down the countdown clock
            if (BootloadState.alternateTicksRemaining > 0)
            {
                // The count stops at zero and is never decremented below it.
                BootloadState.alternateTicksRemaining--;
            }
            this.labelTimeRemaining.Text = String.Format(I18n.getString("UPDATER_CHOOSER_COUNTDOWN"), BootloadState.alternateTicksRemaining / 10);

            // If the firmware update has failed, close the dialog
            if (BootloadState.state == bootloadThreadState_t.STATE_RECOVERY_ASK)
            {
                // Close runs FormClosing on this same thread, which enters the mutex again while
                // it is still held; Monitor is reentrant, so this does not block.
                Close();
            }

            Monitor.Exit(BootloadState.mutex);
        }

        private void FirmwareUpdateChoiceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Monitor.Enter(BootloadState.mutex);

            // If the form was closed without a choice, treat it as if the time ran out
            if (BootloadState.alternateChosen < 0)
            {
                // A negative alternateChosen means no pick was stored, as after Cancel, the
                // title-bar close or the recovery close in the timer. Zeroing the ticks makes any
                // of these read as an expired countdown.
                BootloadState.alternateTicksRemaining = 0;
            }

            Monitor.Exit(BootloadState.mutex);
        }
    }
}
