/*
 * Runs one SQLite query through the native sqlite3 calls and keeps its whole result in memory,
 * with column names in ColumnNames and each row as an object array in RowResults. The static
 * ExecuteSQLStatement overloads fill a new instance, and the getters then read it by row index and
 * by column index or name, giving null or -1 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

partial class AxxessDBResults
{
    /// <summary>
    /// The constructor leaves numRows and numCols at zero, so the getters reject every index until
    /// ExecuteSQLStatement sets them.
    /// </summary>
    protected int numRows;
    protected int numCols;

    protected String[] ColumnNames;
    protected List<Object[]> RowResults;

    /// <summary>
    /// This funcion uses the sqlstatement in the first entry to call the second function.  Please
    /// note that you are responsible for opening and closing the database for such a call.
    /// </summary>
    /// <param name="SQLStatement">This is the SQL Command to the execured.</param>
    /// <param name="i">This is the pointer to an int that has the value of zero in it to start.  This is 
    /// required for the sqlite3 command.</param>
    /// <param name="ThreadedApp">Set this to true if your application using the AxxessDB.dll has more than one 
    /// thread making calls to the dll.  For instance the BelvoraUpdater runs on a secondary thread updating
    /// the camera.  If manala.exe was making calls to the dll then this flag will be set to true.</param>
    public static unsafe AxxessDBResults ExecuteSQLStatement(String SQLStatement, int* i, bool ThreadedApp)
    {
        sqlite3* db = AxxessDB.getDatabase(ThreadedApp);
        AxxessDBResults res = ExecuteSQLStatement(db, SQLStatement, i);
        // The handle is closed whether the query succeeded or returned null.
        Axxess.sqlite3_close(db);
        return res;
    }

    /// <summary>
    /// Runs SQLStatement on db and returns its column names and rows, each value as SQLite types it;
    /// *i is incremented for every row read. Returns null when SQLite refuses the statement.
    /// </summary>
    public static unsafe AxxessDBResults ExecuteSQLStatement(sqlite3* db, String SQLStatement, int* i)
    {
        sqlite3_stmt* stmt;
        int col;
        // On a failed prepare nothing is stepped and *i is left unchanged.
        if (0 != AxxessDB.prepare(db, &stmt, SQLStatement))
            return null;

        AxxessDBResults res = new AxxessDBResults(Axxess.sqlite3_column_count(stmt));
        res.numCols = res.ColumnNames.Length;
        for (col = 0; col < res.numCols; ++col)
            res.ColumnNames[col] = Marshal.PtrToStringAnsi(Axxess.sqlite3_column_name(stmt, col));

        // Stops on anything other than SQLITE_ROW, whether end of results or an error; the
        // finalize check below tells which.
        while (Axxess.SQLITE_ROW == Axxess.sqlite3_step(stmt))
        {
            Object[] row = new Object[res.numCols];
            for (col = 0; col < res.numCols; ++col)
                row[col] = AxxessDB.readColumn(stmt, col);
            res.RowResults.Add(row);
            // *i starting at 0 ends at 3 after a three-row query.
            ++*i;
        }
        res.numRows = res.RowResults.Count;

        // On a finalize error the rows read are dropped and null is returned, though *i already
        // counts them.
        if (0 != AxxessDB.checkResult(db, Axxess.sqlite3_finalize(stmt), SQLStatement))
            return null;
        return res;
    }

    public AxxessDBResults(int columns)
    {
        RowResults = new List<object[]>();
        ColumnNames = new string[columns];
    }

    public int getRows()
    {
        return numRows;
    }

    public int getColumns()
    {
        return numCols;
    }

    public String getColumnName(int col)
    {
        if (col >= 0 && col < numCols)
            return ColumnNames[col];
        return null;
    }

    public int getColumnNumber(String columnName)
    {
        // With a duplicated name, IndexOf gives the first match; {"id","id"} gives 0.
        if (!ColumnNames.Contains(columnName))
            return -1;
        return Array.IndexOf(ColumnNames, columnName);
    }

    public bool hasColumn(String columnName)
    {
        return ColumnNames.Contains(columnName);
    }

    public object getResult(int row, String col)
    {
        int i;
        if (!ColumnNames.Contains(col))
            i = -1;
        else
            i = Array.IndexOf(ColumnNames, col);

        // An unknown name becomes -1, which the range check in the other overload turns into null.
        return getResult(row, i);
    }

    public object getResult(int row, int col)
    {
        // Out-of-range rows or columns give null, not an exception.
        if (row >= 0 && row < numRows && col >= 0 && col < numCols)
            return RowResults[row][col];
        return null;
    }

};
