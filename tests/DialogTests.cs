/*
 * Drives the Windows Forms dialogs through BootloadState, the state they share with the bootload
 * thread. The constructor resets that static state under its lock to three alternates, no choice,
 * a 300-tick countdown and the idle state, because xUnit builds a new instance for each test. Each
 * dialog test shows a form modally and acts on it from its Shown event. It then asserts on what
 * the handler captured and on BootloadState after the form has closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCAxxessUpdater;
using Xunit;

public class DialogTests
{
    public DialogTests()
    {
        lock (BootloadState.mutex)
        {
            BootloadState.numAlternates = 3;
            // All ten texts are filled although only three count, so the test can check that the
            // extra buttons stay hidden.
            for (int n = 0; n < BootloadState.alternatesText.Length; ++n)
                BootloadState.alternatesText[n] = "Alternate " + (n + 1);
            BootloadState.alternateChosen = -1;
            BootloadState.alternateTicksRemaining = 300;
            BootloadState.state = bootloadThreadState_t.STATE_IDLE;
        }
    }

    static T find<T>(Form form, String name) where T : Control
    {
        // Searches child controls by name, recursively; Single throws if the name is missing or
        // appears more than once.
        return (T)form.Controls.Find(name, true).Single();
    }

    // Shows the form and runs onShown once it is on screen; onShown must close it.
    static void show(Form form, Action onShown)
    {
        // ShowDialog blocks until the form closes, so the action runs inside its message loop; if
        // the action never closes the form, the test hangs.
        form.Shown += (sender, e) => onShown();
        form.ShowDialog();
        form.Dispose();
    }

    [Fact]
    public void ChooserShowsTheAlternatesAndRecordsTheChoice()
    {
        FirmwareUpdateChoiceDialog dialog = new FirmwareUpdateChoiceDialog();
        // The buttons are named radioButtonAltOption1 to radioButtonAltOption10, one for each slot
        // of alternatesText.
        RadioButton[] options = Enumerable.Range(1, 10).Select(n => find<RadioButton>(dialog, "radioButtonAltOption" + n)).ToArray();
        bool[] visible = null;
        String[] texts = null;
        bool firstChecked = false;
        String title = null;

        show(dialog, () =>
        {
            visible = options.Select(option => option.Visible).ToArray();
            texts = options.Take(3).Select(option => option.Text).ToArray();
            firstChecked = options[0].Checked;
            title = dialog.Text;
            // Checking the second option selects index 1, which buttonSelect is expected to store
            // in alternateChosen.
            options[1].Checked = true;
            find<Button>(dialog, "buttonSelect").PerformClick();
        });

        Assert.Equal("Upgrade Options", title);
        Assert.Equal(Enumerable.Range(0, 10).Select(n => n < 3), visible);
        Assert.Equal(new[] { "Alternate 1", "Alternate 2", "Alternate 3" }, texts);
        Assert.True(firstChecked);
        Assert.Equal(1, BootloadState.alternateChosen);
        // Select is expected to leave the countdown running, whereas Cancel sets it to 0.
        Assert.True(BootloadState.alternateTicksRemaining > 0);
    }

    [Fact]
    public void CancelEndsTheCountdownWithoutAChoice()
    {
        FirmwareUpdateChoiceDialog dialog = new FirmwareUpdateChoiceDialog();
        show(dialog, () => find<Button>(dialog, "buttonCancel").PerformClick());

        Assert.Equal(0, BootloadState.alternateTicksRemaining);
        Assert.Equal(-1, BootloadState.alternateChosen);
    }

    [Fact]
    public void PopupClosesItselfWhenTheUpdateAsksForRecovery()
    {
        // With recovery asked, doPopup is expected to return without any click and leave the
        // countdown at zero.
        BootloadState.state = bootloadThreadState_t.STATE_RECOVERY_ASK;
        FirmwareUpdateChoiceDialog.doPopup();

        Assert.Equal(0, BootloadState.alternateTicksRemaining);
    }

    [Fact]
    public void HelpWindowLoadsItsDocuments()
    {
        StringWriter log = new StringWriter();
        TextWriter stdout = Console.Out;
        // Captures standard output so the test can check that no help-document load failure was
        // written there.
        Console.SetOut(log);
        try
        {
            HelpWindow help = new HelpWindow(1);
            show(help, () => find<Button>(help, "buttonClose").PerformClick());
        }
        finally
        {
            // Restoring the writer in finally keeps a failing dialog from leaving later tests
            // writing into the StringWriter.
            Console.SetOut(stdout);
        }
        Assert.DoesNotContain("failed to load builtin help doc", log.ToString());
    }

    [Fact]
    public void ListControlsShowTheFieldNames()
    {
        ComboBox box = new ComboBox();
        box.Items.Add(new LocalizedAddCamField(7, "Rear camera"));
        box.Items.Add(new LocalizedAddCamField());

        // The ComboBox displays each field's text; a default-constructed field displays an empty
        // string and has id -1.
        Assert.Equal("Rear camera", box.GetItemText(box.Items[0]));
        Assert.Equal(7, ((LocalizedAddCamField)box.Items[0]).getID());
        Assert.Equal("", box.GetItemText(box.Items[1]));
        Assert.Equal(-1, ((LocalizedAddCamField)box.Items[1]).getID());
    }
}
