/*
 * Drives the library end to end from the command line. It opens the database and stores the
 * firmware file's bytes for the board, marks the board as supported, adds one alternate per extra
 * argument and checks the stored firmware against the given MD5. After that connection is closed,
 * it reads the alternates back through a separate query, loads the built-in configuration and
 * prints each app mode with its triggers. If alternates were given, it fills the shared bootload
 * state under its lock before the choice dialog reads it, and it ends by showing help page 1.
 */
using System;
using System.IO;
using PCAxxessUpdater;

/// <summary>
/// Example caller of the library, doing what the updater around it would: stores a board's firmware
/// and alternates, verifies the firmware, lists the built-in app modes, lets the user choose an
/// alternate and shows the help.
/// </summary>
static class Program
{
    [STAThread]
    static unsafe int Main(String[] args)
    {
        // Board, firmware file and MD5 are required and alternates are optional, so three
        // arguments is the minimum.
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: mono UpdaterExample.exe BOARD FIRMWARE_FILE MD5 [ALTERNATE ...]");
            return 1;
        }
        String board = args[0];
        // Example: the arguments B1 fw.bin abc X Y give 2 alternates, named B1-1 and B1-2, with
        // descriptions X and Y taken from args[3] and args[4].
        int alternates = args.Length - 3;
        int n;

        sqlite3* db = AxxessDB.getDatabase(false);
        AxxessDB.addEntry(db, board, File.ReadAllBytes(args[1]));
        AxxessDB.addBelvoraUpdaterSupportedBoards(db, board);
        for (n = 1; n <= alternates; ++n)
            AxxessDB.addAlternate(db, board, board + "-" + n, args[2 + n]);
        Console.WriteLine("firmware verified: " + AxxessDB.verifyFirmwareMD5(db, board, args[2]));
        Axxess.sqlite3_close(db);

        int rows = 0;
        // The statement takes no connection handle, so it does not depend on db, which is closed
        // above; the row count arrives through the rows pointer.
        AxxessDBResults res = AxxessDBResults.ExecuteSQLStatement("SELECT BoardID, AltID, Description FROM FirmwareAlternates", &rows, false);
        for (n = 0; n < rows; ++n)
            if (board.Equals(res.getResult(n, "BoardID")))
                Console.WriteLine("alternate " + res.getResult(n, "AltID") + ": " + res.getResult(n, "Description"));

        ConfigData384.LoadDataOld();
        foreach (AppMode384 mode in ConfigData384.AppModeList)
            Console.WriteLine("app mode " + mode.id + " " + mode + ": triggers " + String.Join(", ", mode.AllowedTriggerSources));

        if (alternates > 0)
        {
            lock (BootloadState.mutex)
            {
                // Capped at the array's length of 10, so surplus alternate arguments are dropped
                // instead of indexing past alternatesText.
                BootloadState.numAlternates = Math.Min(alternates, BootloadState.alternatesText.Length);
                for (n = 0; n < BootloadState.numAlternates; ++n)
                    BootloadState.alternatesText[n] = args[3 + n];
                // Resets any earlier choice and starts a 300-tick countdown, 30 seconds at tenths,
                // before the dialog reads the state.
                BootloadState.alternateChosen = -1;
                BootloadState.alternateTicksRemaining = 300;
            }
            FirmwareUpdateChoiceDialog.doPopup();
            Console.WriteLine(BootloadState.alternateChosen < 0 ? "no alternate chosen"
                : "chosen alternate: " + BootloadState.alternatesText[BootloadState.alternateChosen]);
        }

        using (HelpWindow help = new HelpWindow(1))
            help.ShowDialog();
        return 0;
    }
}
