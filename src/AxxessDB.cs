using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Text;

partial class AxxessDB
{
    /// <summary>
    /// getPath builds this once, and every later open reuses it.
    /// </summary>
    private static unsafe sbyte* dbPath;

    /// <summary>
    /// IF NOT EXISTS lets this script run on every open without touching an existing file.
    /// sqlite3_exec runs every statement, so each one must end with a semicolon. Only Firmware and
    /// Connections have keys, so the REPLACE calls overwrite rows there. The other tables accept
    /// duplicate rows on every INSERT.
    /// </summary>
    private const String schema =
        "CREATE TABLE IF NOT EXISTS Firmware (BoardID TEXT PRIMARY KEY, Data BLOB);" +
        "CREATE TABLE IF NOT EXISTS FirmwareAlternates (BoardID TEXT, AltID TEXT, Description TEXT);" +
        "CREATE TABLE IF NOT EXISTS AdditionalFiles (BoardID TEXT, SectionID TEXT, SectionNumber INTEGER);" +
        "CREATE TABLE IF NOT EXISTS Connections (USBVID INTEGER, USBPID INTEGER, ConnectionType TEXT, PRIMARY KEY (USBVID, USBPID));" +
        "CREATE TABLE IF NOT EXISTS BelvoraUpdaterSupportedBoards (BoardID TEXT);";

    /// <summary>
    /// Opens the database at getPath(), creating the file and its tables when they are missing.
    /// Returns null when it cannot be opened.
    /// </summary>
    /// <param name="ThreadedApp">true when several threads share the connection (SQLite's full-mutex mode)</param>
    public static unsafe sqlite3* getDatabase(bool ThreadedApp)
    {
        sqlite3* db;
        int flags = Axxess.SQLITE_OPEN_READWRITE | Axxess.SQLITE_OPEN_CREATE | (ThreadedApp ? Axxess.SQLITE_OPEN_FULLMUTEX : 0);
        int ret = Axxess.sqlite3_open_v2(getPath(), &db, flags, 0);
        if (0 == ret)
        {
            void* sqlPtr = (void*)Marshal.StringToHGlobalAnsi(schema);
            ret = Axxess.sqlite3_exec(db, (sbyte*)sqlPtr, 0, 0, 0);
            Marshal.FreeHGlobal((IntPtr)sqlPtr);
        }
        // This one check covers both a failed open and a failed schema run, and it logs the schema
        // text in either case. The handle is closed even when the open fails, because
        // sqlite3_open_v2 usually allocates a handle on failure as well.
        if (0 != checkResult(db, ret, schema))
        {
            Axxess.sqlite3_close(db);
            return null;
        }
        return db;
    }

    /// <summary>
    /// Logs SQLite's error message when ret is not 0, and returns ret.
    /// </summary>
    internal static unsafe int checkResult(sqlite3* db, int ret, String sql)
    {
        if (0 != ret)
            Logging.Log(Logging.DEBUG_CRITICAL, "sqlite3 returned code " + ret + " for \"" + sql + "\": " +
                Marshal.PtrToStringAnsi(Axxess.sqlite3_errmsg(db)));
        return ret;
    }

    /// <summary>
    /// Prepares sql and binds its ? parameters in order: a byte[] as a blob, anything else as text.
    /// </summary>
    internal static unsafe int prepare(sqlite3* db, sqlite3_stmt** stmt, String sql, params Object[] values)
    {
        int ret;
        // The trailing "\0" together with the length -1 tells SQLite to read up to the terminator.
        // The SQL is sent as UTF-8, unlike the ANSI strings passed to sqlite3_exec.
        byte[] sqlBytes = Encoding.UTF8.GetBytes(sql + "\0");
        fixed (byte* sqlPtr = sqlBytes)
            ret = Axxess.sqlite3_prepare_v2(db, sqlPtr, -1, stmt, 0);

        // SQLite parameters are 1-based, so values[i] binds to ?(i+1). The loop stops at the first
        // failed bind. A null value throws when ToString is called.
        for (int i = 0; 0 == ret && i < values.Length; ++i)
        {
            // Anything that is not a byte[] binds as text through ToString, so the int 5 is stored
            // as '5'.
            byte[] data = values[i] as byte[] ?? Encoding.UTF8.GetBytes(values[i].ToString());
            // -1 is SQLITE_TRANSIENT: SQLite keeps its own copy of the value.
            fixed (byte* dataPtr = data)
                ret = values[i] is byte[] ? Axxess.sqlite3_bind_blob(*stmt, i + 1, dataPtr, data.Length, -1)
                                          : Axxess.sqlite3_bind_text(*stmt, i + 1, dataPtr, data.Length, -1);
        }
        // On a failed prepare or bind, the statement is finalized here. Callers must then neither
        // use nor finalize *stmt again.
        if (0 != checkResult(db, ret, sql))
            Axxess.sqlite3_finalize(*stmt);
        return ret;
    }

    /// <summary>
    /// Runs a statement that returns no rows, with its parameters bound; returns SQLite's result code.
    /// </summary>
    private static unsafe int execute(sqlite3* db, String sql, params Object[] values)
    {
        sqlite3_stmt* stmt;
        int ret = prepare(db, &stmt, sql, values);
        if (0 != ret)
            return ret;
        // The step result is not checked here, because sqlite3_finalize returns the error of the
        // last failed step.
        Axxess.sqlite3_step(stmt);
        return checkResult(db, Axxess.sqlite3_finalize(stmt), sql);
    }

    /// <summary>
    /// Reads a column of the current row as SQLite types it: String, long, double, byte[] or null.
    /// </summary>
    internal static unsafe Object readColumn(sqlite3_stmt* stmt, int col)
    {
        switch (Axxess.sqlite3_column_type(stmt, col))
        {
            case 1: // SQLITE_INTEGER
                return Axxess.sqlite3_column_int64(stmt, col);
            case 2: // SQLITE_FLOAT
                return Axxess.sqlite3_column_double(stmt, col);
            case 3: // SQLITE_TEXT
                // sqlite3_column_text must come before sqlite3_column_bytes, so that the byte
                // count matches the UTF-8 form just produced. The explicit length keeps any
                // embedded NUL characters.
                byte* text = Axxess.sqlite3_column_text(stmt, col);
                return Encoding.UTF8.GetString(text, Axxess.sqlite3_column_bytes(stmt, col));
            case 4: // SQLITE_BLOB
                IntPtr blob = Axxess.sqlite3_column_blob(stmt, col);
                byte[] data = new byte[Axxess.sqlite3_column_bytes(stmt, col)];
                // A zero-length blob comes back as a null pointer, which Marshal.Copy cannot read,
                // so an empty array is returned without copying.
                if (data.Length > 0)
                    Marshal.Copy(blob, data, 0, data.Length);
                return data;
            default: // SQLITE_NULL
                return null;
        }
    }

    /// <summary>
    /// Returns the firmware stored for boardID, or null when the board has none.
    /// </summary>
    private static unsafe byte[] loadFirmware(sqlite3* db, String boardID)
    {
        sqlite3_stmt* stmt;
        byte[] firmware = null;
        // A prepare error has already been logged, and it returns null just like a board with no
        // row. BoardID is the primary key, so at most one row can match. A NULL Data value also
        // gives null.
        if (0 != prepare(db, &stmt, "SELECT Data FROM Firmware WHERE BoardID = ?", boardID))
            return null;
        if (Axxess.SQLITE_ROW == Axxess.sqlite3_step(stmt))
            firmware = readColumn(stmt, 0) as byte[];
        Axxess.sqlite3_finalize(stmt);
        return firmware;
    }

    /// <summary>
    /// The file lives under the common application data folder. CreateDirectory does nothing when
    /// the folder already exists. The path is kept as ANSI because sqlite3_open_v2 takes it as an
    /// sbyte pointer here.
    /// </summary>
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

    /// <summary>
    /// Doubling single quotes lets the value sit inside a '...' literal, so O'Neil becomes O''Neil.
    /// A null value is stored as an empty string, not as NULL.
    /// </summary>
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

        // A missing expected checksum counts as a match, not as a failure.
        if (null == checksumIn)
        {
            Logging.Log(2, "No checksum from manifest for boardID '" + boardID + "'; ignoring!");
            return true;
        }

        byte[] fileBytes = loadFirmware(db, boardID);

        int i;

        // A board with no stored firmware, or a database error, gives false.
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

        // Each byte becomes two lowercase hex digits, for example 0x0a as "0a" and 0xff as "ff".
        // The 16 MD5 bytes therefore give 32 characters.
        for (i = 0; i < calculatedMD5.Length; ++i)
        {
            if (calculatedMD5[i] < 0x10)
            {
                checksum += "0";
            }
            checksum += Convert.ToString(calculatedMD5[i], 16);
        }

        Logging.Log(Logging.DEBUG_VERBOSE, "compare \"" + checksumIn + "\" to \"" + checksum + "\"");

        // Both sides are lowercased, so case does not matter. Surrounding whitespace in checksumIn
        // is not trimmed and causes a mismatch.
        return 0 == String.Compare(checksumIn.ToLower(), checksum.ToLower(), StringComparison.Ordinal);
    }

    public static unsafe int removeEntry(sqlite3* db, String boardID)
    {
        // Deleting a board that has no row still returns 0.
        return execute(db, "DELETE FROM Firmware WHERE BoardID = ?", boardID);
    }

    public static unsafe int addEntry(sqlite3* db, String boardID, byte[] firmware)
    {
        // BoardID is the primary key, so REPLACE overwrites any firmware already stored for that
        // board. A null firmware throws while binding.
        return execute(db, "REPLACE INTO Firmware (BoardID, Data) VALUES (?, ?)", boardID, firmware);
    }

    public static unsafe int addConnectionType(sqlite3* db, int USBVID, int USBPID, String connectionType)
    {
        int ret;
        void* sqlPtr;
        // VID and PID go in as decimal numbers. REPLACE on the (USBVID, USBPID) key keeps one
        // connection type per device.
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
        // The quote string "','" closes one literal and opens the next. StringToHGlobalAnsi below
        // limits the values to the system code page.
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
        // SectionNumber is also written inside quotes, so it is sent as text such as '3'. The
        // INTEGER affinity of the column stores it as the number 3.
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
        // The table has no key, so calling this twice for one board stores two rows.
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
