using System;

/// <summary>
/// Writes each message as one line on standard output, prefixed with its level.
/// </summary>
class Logging
{
    public const int DEBUG_CRITICAL = 1;
    public const int DEBUG_VERBOSE = 3;

    public static void Log(int level, String text)
    {
        Console.WriteLine("[" + level + "] " + text);
    }

    public static void LogWithHex(int level, String text, byte[] data)
    {
        Log(level, text + BitConverter.ToString(data).Replace("-", " "));
    }
}
