/*
 * Exercises the database layer against a fresh file. The constructor deletes the file at the path
 * AxxessDB reports and reopens it, so each test starts with empty tables, and Dispose closes that
 * connection. Writes go through the AxxessDB add and remove methods on the test's handle. Reads go
 * through AxxessDBResults.ExecuteSQLStatement, which the query helper wraps so the row count is
 * checked both through the pointer and through getRows.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Xunit;

// The tests share the database file, static state and forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class DatabaseTests : IDisposable
{
    // Derived only to reach the protected getPath().
    class DatabasePath : AxxessDB
    {
        /// <summary>
        /// getPath returns a native character pointer, which is read here as an ANSI string.
        /// </summary>
        public static String get() { return Marshal.PtrToStringAnsi((IntPtr)getPath()); }
    }

    sqlite3* db;

    public DatabaseTests()
    {
        // File.Delete does not fail on a missing file, so the first run works too; getDatabase
        // then creates the database again.
        File.Delete(DatabasePath.get());
        db = AxxessDB.getDatabase(false);
    }

    public void Dispose()
    {
        Axxess.sqlite3_close(db);
    }

    static AxxessDBResults query(String sql, int expectedRows)
    {
        int rows = 0;
        // The count arrives through the pointer, so rows must be a local whose address can be
        // taken.
        AxxessDBResults res = AxxessDBResults.ExecuteSQLStatement(sql, &rows, true);
        Assert.Equal(expectedRows, rows);
        Assert.Equal(expectedRows, res.getRows());
        return res;
    }

    [Fact]
    public void EntriesAreRecordedAndReadBack()
    {
        Assert.Equal(0, AxxessDB.addConnectionType(db, 0x1234, 0x5678, "HID"));
        // The same VID and PID twice leave one row that holds the later type, so the second call
        // replaces the first instead of adding a row.
        Assert.Equal(0, AxxessDB.addConnectionType(db, 0x1234, 0x5678, "Serial"));
        Assert.Equal(0, AxxessDB.addAlternate(db, "B1", "B1-1", "Driver's side"));
        Assert.Equal(0, AxxessDB.addAdditional(db, "B1", "EXTRA", 3));
        Assert.Equal(0, AxxessDB.addBelvoraUpdaterSupportedBoards(db, "B1"));

        AxxessDBResults res = query("SELECT * FROM Connections", 1);
        // Integer columns come back boxed as long, hence 0x1234L.
        Assert.Equal(0x1234L, res.getResult(0, "USBVID"));
        Assert.Equal("Serial", res.getResult(0, "ConnectionType"));

        res = query("SELECT BoardID, AltID, Description FROM FirmwareAlternates", 1);
        Assert.Equal(new[] { "BoardID", "AltID", "Description" }, Enumerable.Range(0, res.getColumns()).Select(res.getColumnName));
        // Results can be read by column index as well as by name, and the apostrophe in the
        // description comes back intact.
        Assert.Equal(new Object[] { "B1", "B1-1", "Driver's side" }, Enumerable.Range(0, 3).Select(col => res.getResult(0, col)));

        res = query("SELECT SectionID, SectionNumber FROM AdditionalFiles WHERE BoardID = 'B1'", 1);
        Assert.Equal("EXTRA", res.getResult(0, "SectionID"));
        Assert.Equal(3L, res.getResult(0, "SectionNumber"));

        res = query("SELECT BoardID FROM BelvoraUpdaterSupportedBoards", 1);
        Assert.Equal("B1", res.getResult(0, "BoardID"));
    }

    [Fact]
    public void StoredFirmwareIsVerifiedAgainstItsMD5()
    {
        byte[] firmware = { 1, 2, 3, 250 };
        String md5 = BitConverter.ToString(MD5.Create().ComputeHash(firmware)).Replace("-", "").ToLower();

        // The board gets two entries, and verification is expected to match the later bytes, so
        // the second addEntry replaces the first firmware.
        Assert.Equal(0, AxxessDB.addEntry(db, "B1", new byte[] { 9 }));
        Assert.Equal(0, AxxessDB.addEntry(db, "B1", firmware));
        Assert.True(AxxessDB.verifyFirmwareMD5(db, "B1", md5));
        // The comparison ignores the case of the hex letters.
        Assert.True(AxxessDB.verifyFirmwareMD5(db, "B1", md5.ToUpper()));
        Assert.False(AxxessDB.verifyFirmwareMD5(db, "B1", new String('0', 32)));
        Assert.False(AxxessDB.verifyFirmwareMD5(db, "B2", md5));
        // With a null MD5 the check passes even though B2 has no stored firmware.
        Assert.True(AxxessDB.verifyFirmwareMD5(db, "B2", null));

        Assert.Equal(0, AxxessDB.removeEntry(db, "B1"));
        // After removeEntry, the hash that matched before no longer matches.
        Assert.False(AxxessDB.verifyFirmwareMD5(db, "B1", md5));
    }

    [Fact]
    public void StatementsAreTypedOrRefused()
    {
        // Each SQLite storage class maps to one .NET type: text to String, integer to long, real
        // to double, blob to byte[] and NULL to null.
        AxxessDBResults res = query("SELECT 'a', 1, 1.5, x'0102', NULL", 1);
        Assert.Equal(new Object[] { "a", 1L, 1.5, new byte[] { 1, 2 }, null }, Enumerable.Range(0, 5).Select(col => res.getResult(0, col)));
        // A statement with no result columns still returns a results object, with zero columns and
        // zero rows.
        Assert.Equal(0, query("DELETE FROM Firmware", 0).getColumns());

        int rows = 0;
        // A statement that fails to prepare, here because the table is unknown, gives null instead
        // of throwing.
        Assert.Null(AxxessDBResults.ExecuteSQLStatement("SELECT * FROM NoSuchTable", &rows, false));
        query("INSERT INTO Connections VALUES (1, 2, 'HID')", 0);
        // This INSERT repeats the row just added, and the table refuses it, unlike
        // addConnectionType, which replaced its row; the failure also comes back as null.
        Assert.Null(AxxessDBResults.ExecuteSQLStatement("INSERT INTO Connections VALUES (1, 2, 'HID')", &rows, false));
    }
}
