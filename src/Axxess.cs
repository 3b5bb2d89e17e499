/*
 * Declares the P/Invoke entry points into the native SQLite library, plus the SQLite constants
 * that callers pass in or compare against. Connections and statements are handled only as pointers
 * to the empty sqlite3 and sqlite3_stmt structs, so callers must use unsafe code. They must also
 * pair each successful open with sqlite3_close and each prepare with sqlite3_finalize, or the
 * native handles are never released.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque SQLite connection handle; only ever used through a pointer.
/// </summary>
struct sqlite3 { }

/// <summary>
/// Opaque SQLite prepared statement handle; only ever used through a pointer.
/// </summary>
struct sqlite3_stmt { }

/// <summary>
/// The native SQLite calls (libsqlite3; under Mono mapped by AxxessDB.dll.config).
/// </summary>
unsafe static class Axxess
{
    /// <summary>
    /// These are SQLite's own flag values. The open flags are ORed together for sqlite3_open_v2,
    /// and sqlite3_step returns SQLITE_ROW while a result row is available.
    /// </summary>
    public const int SQLITE_OPEN_READWRITE = 0x00000002;
    public const int SQLITE_OPEN_CREATE = 0x00000004;
    public const int SQLITE_OPEN_FULLMUTEX = 0x00010000;
    public const int SQLITE_ROW = 100;

    [DllImport("sqlite3")]
    public static extern int sqlite3_open_v2(sbyte* filename, sqlite3** ppDb, int flags, nint zVfs);

    [DllImport("sqlite3")]
    public static extern int sqlite3_close(sqlite3* db);

    [DllImport("sqlite3")]
    public static extern int sqlite3_exec(sqlite3* db, sbyte* sql, nint callback, nint arg, nint errmsg);

    [DllImport("sqlite3")]
    public static extern IntPtr sqlite3_errmsg(sqlite3* db);

    /// <summary>
    /// An nByte of -1 makes SQLite read up to the terminating zero byte; otherwise nByte is the
    /// byte length of the UTF-8 text.
    /// </summary>
    [DllImport("sqlite3")]
    public static extern int sqlite3_prepare_v2(sqlite3* db, byte* sql, int nByte, sqlite3_stmt** ppStmt, nint pzTail);

    /// <summary>
    /// A destructor of -1 (SQLITE_TRANSIENT) makes SQLite copy the value during the call, so a
    /// pinned buffer need only stay fixed until the call returns.
    /// </summary>
    [DllImport("sqlite3")]
    public static extern int sqlite3_bind_text(sqlite3_stmt* stmt, int index, byte* value, int n, nint destructor);

    [DllImport("sqlite3")]
    public static extern int sqlite3_bind_blob(sqlite3_stmt* stmt, int index, byte* value, int n, nint destructor);

    [DllImport("sqlite3")]
    public static extern int sqlite3_step(sqlite3_stmt* stmt);

    [DllImport("sqlite3")]
    public static extern int sqlite3_finalize(sqlite3_stmt* stmt);

    [DllImport("sqlite3")]
    public static extern int sqlite3_column_count(sqlite3_stmt* stmt);

    /// <summary>
    /// The returned text is owned by SQLite and stays valid only until the statement is stepped
    /// again or finalized, so it must be copied into a managed string before then.
    /// </summary>
    [DllImport("sqlite3")]
    public static extern IntPtr sqlite3_column_name(sqlite3_stmt* stmt, int col);

    [DllImport("sqlite3")]
    public static extern int sqlite3_column_type(sqlite3_stmt* stmt, int col);

    [DllImport("sqlite3")]
    public static extern long sqlite3_column_int64(sqlite3_stmt* stmt, int col);

    [DllImport("sqlite3")]
    public static extern double sqlite3_column_double(sqlite3_stmt* stmt, int col);

    [DllImport("sqlite3")]
    public static extern byte* sqlite3_column_text(sqlite3_stmt* stmt, int col);

    [DllImport("sqlite3")]
    public static extern IntPtr sqlite3_column_blob(sqlite3_stmt* stmt, int col);

    /// <summary>
    /// Call this after sqlite3_column_blob or sqlite3_column_text for the same column, because
    /// those calls can convert the value and change its byte length.
    /// </summary>
    [DllImport("sqlite3")]
    public static extern int sqlite3_column_bytes(sqlite3_stmt* stmt, int col);
}
