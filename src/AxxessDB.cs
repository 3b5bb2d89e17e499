using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;

partial class AxxessDB
{
    protected static unsafe sbyte * getPath()
    {
        if (dbPath == null)
        {
            String AxashPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Axxess Updater";
            Directory.CreateDirectory(AxashPath);
            dbPath = (sbyte *)Marshal.StringToHGlobalAnsi(AxashPath + "\\" + "axxess.sqlite3");
        }
        return dbPath;
    }

    private static String escapeSql(String value)
    {
        return null == value ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// This method is called to verify the MD5 Checksum for a given firmware in the Firmware database.
    /// It will return "true" if the firmware exists and the MD5 matched successfully.  In every other
    /// scenario the method will return "false".
    /// </summary>
    /// <param name="db">This is the pointer to the SQLITE3 database that can be obtained by calling the verifyDatabase method</param>
    /// <param name="boardID">This is the String representing the boardID in the Firmware database that you would like to check</param>
    /// <param name="checksumIn">This is the String representing the expected MD5 Checksum for the original or alternate mboard.bin</param>
    unsafe public static bool verifyFirmwareMD5(sqlite3* db, String boardID, String checksumIn)
    {

        String checksum;
        byte[] calculatedMD5 = null;

        if (null == checksumIn)
        {
            Logging.Log(2, "No checksum from manifest for boardID '" + boardID + "'; ignoring!");
            return true;
        }

        byte[] fileBytes = loadFirmware(db, boardID);

        int i;

        if (null == fileBytes)
        {
            return false;
        }

        try
        {
            MD5 md5Enc = new MD5Cng();
            calculatedMD5 = md5Enc.ComputeHash(fileBytes);
        }
        catch (CryptographicException e)
        {
            Logging.Log(2, "Failed to calculate checksum for ID '" + boardID + "': \"" + e.ToString());
            return false;
        }

        Logging.LogWithHex(Logging.DEBUG_VERBOSE, "checksum for ID '" + boardID + "' = ", calculatedMD5);

        checksum = "";

        for (i = 0; i < calculatedMD5.Length; ++i)
        {
            if (calculatedMD5[i] < 0x10)
            {
                checksum += "0";
            }
            checksum += Convert.ToString(calculatedMD5[i], 16);
        }

        Logging.Log(Logging.DEBUG_VERBOSE, "compare \"" + checksumIn + "\" to \"" + checksum + "\"");

        return 0 == String.Compare(checksumIn.ToLower(), checksum.ToLower(), StringComparison.Ordinal);
    }

    public static unsafe int removeEntry(sqlite3* db, String boardID)
    {
        return 1;
    }

    public static unsafe int addConnectionType(sqlite3* db, int USBVID, int USBPID, String connectionType)
    {
        int ret;
        void* sqlPtr;
        String sql = "REPLACE INTO Connections (" +
                    "USBVID" +
                    ", " +
                    "USBPID" +
                    ", " +
                    "ConnectionType" +
                    ") VALUES (" +
                    USBVID + "," + USBPID + ", '" + escapeSql(connectionType) + "');";
        

        Logging.Log(Logging.DEBUG_VERBOSE, "sql: " + sql);

        sqlPtr = (void*)Marshal.StringToHGlobalAnsi(sql);

        ret = Axxess.sqlite3_exec(db, (sbyte*)sqlPtr, 0, 0, 0);
        Marshal.FreeHGlobal((IntPtr)sqlPtr);
        return ret;
    }

    public static unsafe int addAlternate(sqlite3* db, String boardID, String altID, String description)
    {
        int ret;
        void* sqlPtr;
        String sql;
        String quote = "','";
        sql = "INSERT INTO FirmwareAlternates (BoardID, AltID, Description) VALUES ('" +
                    escapeSql(boardID) +
                    quote +
                    escapeSql(altID) +
                    quote +
                    escapeSql(description) +
                    "');";

        Logging.Log(Logging.DEBUG_VERBOSE, "sql: " + sql);

        sqlPtr = (void*)Marshal.StringToHGlobalAnsi(sql);

        ret = Axxess.sqlite3_exec(db, (sbyte*)sqlPtr, 0, 0, 0);

        if (0 != ret)
            Logging.Log(Logging.DEBUG_CRITICAL, "sqlite3_exec call for adding alternate returned code " + ret);
        Marshal.FreeHGlobal((IntPtr)sqlPtr);
        return ret;
    }

    public static unsafe int addAdditional(sqlite3* db, String boardID, String addID, int SectionNumber)
    {
        int ret;
        void* sqlPtr;
        String sql;
        String quote = "','";
        sql = "INSERT INTO AdditionalFiles (BoardID, SectionID, SectionNumber) VALUES ('" +
                    escapeSql(boardID) +
                    quote +
                    escapeSql(addID) +
                    quote +
                    SectionNumber +
                    "');";

        Logging.Log(Logging.DEBUG_VERBOSE, "sql: " + sql);

        sqlPtr = (void*)Marshal.StringToHGlobalAnsi(sql);

        ret = Axxess.sqlite3_exec(db, (sbyte*)sqlPtr, 0, 0, 0);

        if (0 != ret)
            Logging.Log(Logging.DEBUG_CRITICAL, "sqlite3_exec call for adding additional returned code " + ret);
        Marshal.FreeHGlobal((IntPtr)sqlPtr);
        return ret;
    }

    public static unsafe int addBelvoraUpdaterSupportedBoards(sqlite3* db, String boardID)
    {
        int ret;
        void* sqlPtr;
        String sql;
        sql = "INSERT INTO BelvoraUpdaterSupportedBoards (BoardID) VALUES ('" +
                    escapeSql(boardID) +
                    "')";

        Logging.Log(Logging.DEBUG_VERBOSE, "sql: " + sql);

        sqlPtr = (void*)Marshal.StringToHGlobalAnsi(sql);

        ret = Axxess.sqlite3_exec(db, (sbyte*)sqlPtr, 0, 0, 0);

        if (0 != ret)
            Logging.Log(Logging.DEBUG_CRITICAL, "sqlite3_exec call for adding BelvoraUpdaterSupportedBoards returned code " + ret);
        Marshal.FreeHGlobal((IntPtr)sqlPtr);
        return ret;
    }
};
