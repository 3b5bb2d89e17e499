/*
 * Builds in-memory lookup tables from one semicolon-separated text: 12V switch functions, VSS
 * input and output functions, trigger sources, app modes and vehicles, each kept in a static list
 * on ConfigData384. LoadDataOld splits the text and hands each line to the Read* parser for the
 * current section. Later sections refer to earlier ones by list position, not by id, so the three
 * function lists must load before trigger sources, trigger sources before app modes, and app modes
 * before vehicles. Integer helpers convert speeds between mph and kph.
 */
using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Third field of an app mode line: whether the mode offers OEM programming.
/// </summary>
enum OEMProgrammingOption_t
{
    OEM_PROGRAMMING_NONE = 0,
    OEM_PROGRAMMING_OPTIONAL = 1,
    OEM_PROGRAMMING_REQUIRED = 2
}

class Switch12VFunction384
{
    public int      id;
    public String   Name;
    public override String ToString()
    {
        return Name;
    }
}

class VSSOutFunction384
{
    public int      id;
    public String   Name;
    public override String ToString()
    {
        return Name;
    }
}

class VSSInFunction384
{
    public int      id;
    public String   Name;
    public override String ToString()
    {
        return Name;
    }
}

/// <summary>
/// The three Force* fields hold references into the function lists, picked by position from the
/// trigger's line rather than copied.
/// </summary>
class TriggerSource384
{
    public int                  id;
    public String               Name;
    public bool                 useSpeedLimit;
    public bool                 useTimeLimit;
    public Switch12VFunction384     ForceSwitch12VFunction;
    public VSSOutFunction384        ForceVSSOutFunction;
    public VSSInFunction384         ForceVSSInFunction;
    public override String ToString()
    {
        return Name;
    }
};

/// <summary>
/// AllowedTriggerSources shares its TriggerSource384 objects with ConfigData384.TriggerSourceList.
/// </summary>
class AppMode384
{
    public int      id;
    public String   Name;
    public OEMProgrammingOption_t OEMProgrammingOption;
    public List<TriggerSource384> AllowedTriggerSources;
    public override String ToString()
    {
        return Name;
    }
};

/// <summary>
/// AppMode references an entry of ConfigData384.AppModeList, chosen by list position.
/// </summary>
class VehicleEntry384
{
    public String   Year;
    public String   Make;
    public String   Model;
    public AppMode384 AppMode;
}

class ConfigData384
{
    static public String initString;

    /// <summary>
    /// Public data
    /// </summary>
    /// 
    static public Object mutex = new object();

    /// <summary>
    /// A line that fails validation still adds a null, so an entry's position in each list matches
    /// its line's order within its section.
    /// </summary>
    static public List<VehicleEntry384> VehicleEntryList = new List<VehicleEntry384>();
    static public List<AppMode384> AppModeList = new List<AppMode384>();
    static public List<TriggerSource384> TriggerSourceList = new List<TriggerSource384>();
    static public List<Switch12VFunction384> Switch12VFunctionList = new List<Switch12VFunction384>();
    static public List<VSSOutFunction384> VSSOutFunctionList = new List<VSSOutFunction384>();
    static public List<VSSInFunction384> VSSInFunctionList = new List<VSSInFunction384>();

    static public VehicleEntry384 SelectedVehicle;
    static public AppMode384 SelectedAppMode;
    static public TriggerSource384 SelectedTrigger1;
    static public int TriggerSpeedLimit1;
    static public int TriggerTimeLimit1;
    static public TriggerSource384 SelectedTrigger2;
    static public int TriggerSpeedLimit2;
    static public int TriggerTimeLimit2;
    static public TriggerSource384 SelectedTrigger3;
    static public int TriggerSpeedLimit3;
    static public int TriggerTimeLimit3;
    static public TriggerSource384 SelectedTrigger4;
    static public int TriggerSpeedLimit4;
    static public int TriggerTimeLimit4;
    static public Switch12VFunction384 SelectedSwitch12VFunction;
    static public VSSOutFunction384 SelectedVSSOutFunction;
    static public VSSInFunction384 SelectedVSSInFunction;
    static public OEMProgrammingOption_t OEMProgramming;
    static public int[] SwitchDelay = new int[4];

    /// <summary>
    /// Multiplies by 160934 and then divides by 100000, i.e. a factor of 1.60934 truncated toward
    /// zero: 60 mph gives 9656040 / 100000 = 96. The product stays within int only for mph up to
    /// 13343.
    /// </summary>
    static public int MphToKphInt(int mph)
    {
        return (mph * 160934) / 100000;
    }

    /// <summary>
    /// The inverse of MphToKphInt, also truncating: 100 kph gives 10000000 / 160934 = 62. The
    /// product stays within int only for kph up to 21474.
    /// </summary>
    static public int KphToMphInt(int kph)
    {
        return (kph * 100000) / 160934;
    }

    static public void LoadDataOld() 
    {
        // Monitor.Exit at the end is only reached if no parse call throws.
        Monitor.Enter(mutex);
    
        // A token "[n" opens section n and the tokens after it are that section's entries, with
        // fields separated by commas. Section 0 holds 12V functions, 1 holds VSS in, 2 holds VSS
        // out, 3 holds triggers, 4 holds app modes and 5 holds vehicles. Here section 5 is empty,
        // so VehicleEntryList ends up with no entries.
        String DataString =
            "[0;0,Disable;1,Accessory;2,Camera Active;" +
            "[1;0,Disable;1,VSS Input;2,Trigger Input (High Only);" +
            "[2;0,Disable;1,VSS Output;2,Camera Active;3,Trigger Input (Low Only);" +
            "[3;0,Disable,0,0,0,0,0;1,Backup Camera,0,0,0,0,0;2,Left Blinker,0,0,0,0,0;" +
            "3,Right Blinker,0,0,0,0,0;4,Analog Input 1 High Level,0,0,0,0,0;5,Analog Input 1 Low Level,0,0,0,0,0;" +
            "6,Analog Input 2 High Level,0,0,0,0,0;7,Analog Input 2 Low Level,0,0,0,0,0;8,VSS In High Level,0,0,0,0,1;" +
            "9,VSS Out Low Level,0,0,0,1,0;" +
            "[4;0,None,0,*;" +
            "1,Chrysler MyGIG LS,0,1,4,5,6,7,8,9;" +
            "2,Chrysler MyGIG HS,0,*;" +
            "3,Chrysler Type 1,0,*;" +
            "4,Chrysler Type 2,0,*;" +
            "5,Chrysler Type 3,0,*;" +
            "16,Ford 500K,0,*;" +
            "[5";
        
        String[] splitLine;
        String line;
        int i;
        char[] delimiter = ";".ToCharArray();
        splitLine = DataString.Split(delimiter);

        // Tokens before the first header fall through the switch with mode -1 and are ignored.
        int mode = -1;
        // Clearing first keeps a second load from appending to entries left by the first.
        VehicleEntryList.Clear();
        AppModeList.Clear();
        TriggerSourceList.Clear();
        Switch12VFunctionList.Clear();
        VSSOutFunctionList.Clear();
        VSSInFunctionList.Clear();

        for (i = 0; i < splitLine.Length; ++i)
        {
            line = splitLine.GetValue(i) as String;
            if (line.StartsWith("[")) 
            {
                // "[3" becomes 3; a header that is not a number makes int.Parse throw.
                mode = int.Parse(line.Replace("[", ""));
                continue;
            }
            else
            {
                // A section number above 5 matches no case, so its lines are dropped.
                switch (mode)
                {
                    case 0:
                        Switch12VFunctionList.Add(ReadSwitch12VFunction(line));
                        break;
                    case 1:
                        VSSInFunctionList.Add(ReadVSSInFunction(line));
                        break;
                    case 2:
                        VSSOutFunctionList.Add(ReadVSSOutFunction(line));
                        break;
                    case 3:
                        TriggerSourceList.Add(ReadTriggerSource(line));
                        break;
                    case 4:
                        AppModeList.Add(ReadAppMode(line));
                        break;
                    case 5:
                        VehicleEntryList.Add(ReadVehicleEntry(line));
                        break;
                }
            }
        }
        Monitor.Exit(mutex);
    }

    static public VehicleEntry384 ReadVehicleEntry(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading Vehicle Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        // A vehicle line is exactly: app mode position, year, make, model.
        if (split.Length != 4)
            return null;

        VehicleEntry384 AddEntry;

        // The index is a position in AppModeList, so it depends on how many app-mode lines came
        // before, not on their ids.
        int AppModeIndex = int.Parse(split.GetValue(0) as String);
        if (AppModeIndex >= 0 && AppModeIndex < AppModeList.Count)
        {
            AddEntry = new VehicleEntry384();
            AddEntry.AppMode = AppModeList[AppModeIndex];
            AddEntry.Year = split.GetValue(1) as String;
            AddEntry.Make = split.GetValue(2) as String;
            AddEntry.Model = split.GetValue(3) as String;
            return AddEntry;
        }
        else
            return null;
    }

    static public AppMode384 ReadAppMode(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading AppMode Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        // Fields are id, name, OEM option, then either "*" or trigger positions; fewer than four
        // fields rejects the line.
        if (split.Length < 4)
            return null;

        AppMode384 AddEntry;
        int i, j;
        int id = int.Parse(split.GetValue(0) as String);
        int mode = int.Parse(split.GetValue(2) as String);
        // Only 0 to 2 are accepted, the three defined OEMProgrammingOption_t values.
        if (id >= 0 && mode >= 0 && mode < 3)
        {
            AddEntry = new AppMode384();
            AddEntry.id = id;
            AddEntry.Name = split.GetValue(1) as String;
            AddEntry.OEMProgrammingOption = (OEMProgrammingOption_t)mode;
            List<TriggerSource384> triggers = new List<TriggerSource384>();
            AddEntry.AllowedTriggerSources = triggers;

            // "*" copies TriggerSourceList as it stands now, so triggers must already be loaded.
            // The 4th field of "2,Chrysler MyGIG HS,0,*" gets all ten triggers.
            if ((split.GetValue(3) as String).StartsWith("*"))
            {
                // All Triggers Avaliable.
                for (i = 0; i < TriggerSourceList.Count; ++i)
                    triggers.Add(TriggerSourceList[i]);

            }
            else
            {
                // Search from 3 to count
                for (i = 3; i < split.Length; ++i)
                {
                    // The first position outside TriggerSourceList ends the scan and drops any
                    // positions after it. "1,Chrysler MyGIG LS,0,1,4,5,6,7,8,9" yields the
                    // triggers at positions 1 and 4 through 9.
                    j = int.Parse(split.GetValue(i) as String);
                    if (j >= 0 && j < TriggerSourceList.Count)
                        triggers.Add(TriggerSourceList[j]);
                    else
                        break;
                }
            }
            return AddEntry;
        }
        return null;
    }

    static public TriggerSource384 ReadTriggerSource(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading TriggerSource Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        // Fields are id, name, speed flag, time flag, then positions in the Switch12V, VSS out and
        // VSS in lists.
        if (split.Length != 7)
            return null;

        TriggerSource384 AddEntry;
        int Switch12VID,VSSOutID,VSSInID;
        bool speedLimit, timeLimit;
        int id = int.Parse(split.GetValue(0) as String);
        // Any nonzero value sets the flag.
        speedLimit = 0 == int.Parse(split.GetValue(2) as String) ? false : true;
        timeLimit = 0 == int.Parse(split.GetValue(3) as String) ? false : true;
        Switch12VID = int.Parse(split.GetValue(4) as String);
        VSSOutID = int.Parse(split.GetValue(5) as String);
        VSSInID = int.Parse(split.GetValue(6) as String);

        // For "8,VSS In High Level,0,0,0,0,1" the positions 0, 0 and 1 select "Disable", "Disable"
        // and "VSS Input". A position out of range rejects the whole line.
        if (id >= 0 && Switch12VID >= 0 && Switch12VID < Switch12VFunctionList.Count &&
            VSSOutID >= 0 && VSSOutID < VSSOutFunctionList.Count && VSSInID >= 0 && VSSInID < VSSInFunctionList.Count)
        {
            AddEntry = new TriggerSource384();
            AddEntry.id = id;
            AddEntry.Name = split.GetValue(1) as String;
            AddEntry.useSpeedLimit = speedLimit;
            AddEntry.useTimeLimit = timeLimit;
            AddEntry.ForceSwitch12VFunction = Switch12VFunctionList[Switch12VID];
            AddEntry.ForceVSSOutFunction = VSSOutFunctionList[VSSOutID];
            AddEntry.ForceVSSInFunction = VSSInFunctionList[VSSInID];
            return AddEntry;
        }
        return null;
    }

    static public VSSInFunction384 ReadVSSInFunction(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading VSSInFunction Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        // Function lines are exactly "id,name". A negative id rejects the line, but the id is not
        // checked against the entry's list position.
        if (split.Length != 2)
            return null;

        VSSInFunction384 AddEntry;
        int id = int.Parse(split.GetValue(0) as String);
        if (id < 0)
            return null;

        AddEntry = new VSSInFunction384();
        AddEntry.id = id;
        AddEntry.Name = split.GetValue(1) as String;
        return AddEntry;
    }


    static public VSSOutFunction384 ReadVSSOutFunction(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading VSSOutFunction Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        if (split.Length != 2)
            return null;

        VSSOutFunction384 AddEntry;
        int id = int.Parse(split.GetValue(0) as String);
        if (id < 0)
            return null;

        AddEntry = new VSSOutFunction384();
        AddEntry.id = id;
        AddEntry.Name = split.GetValue(1) as String;
        return AddEntry;
    }

    static public Switch12VFunction384 ReadSwitch12VFunction(String DataLine)
    {
        char[] comma = ",".ToCharArray();
        Logging.Log(Logging.DEBUG_VERBOSE, "Reading Switch12V Entry: \"" + DataLine + "\"");
        String[] split = DataLine.Split(comma);
        if (split.Length != 2)
            return null;

        Switch12VFunction384 AddEntry;
        int id = int.Parse(split.GetValue(0) as String);
        if (id < 0)
            return null;

        AddEntry = new Switch12VFunction384();
        AddEntry.id = id;
        AddEntry.Name = split.GetValue(1) as String;
        return AddEntry;
    }

};
