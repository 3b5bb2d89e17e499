/*
 * Checks the built-in tables that ConfigData384 loads, the line parsers that reject malformed
 * records, and the integer speed conversions. The constructor reloads the data because xUnit
 * builds a new instance for each test.
 */
using System.Linq;
using Xunit;

public class ConfigDataTests
{
    public ConfigDataTests()
    {
        ConfigData384.LoadDataOld();
    }

    [Fact]
    public void BuiltInDataIsLoaded()
    {
        // These counts pin the size of each built-in table, and the vehicle list is expected to
        // start out empty.
        Assert.Equal(3, ConfigData384.Switch12VFunctionList.Count);
        Assert.Equal(3, ConfigData384.VSSInFunctionList.Count);
        Assert.Equal(4, ConfigData384.VSSOutFunctionList.Count);
        Assert.Equal(10, ConfigData384.TriggerSourceList.Count);
        Assert.Equal(7, ConfigData384.AppModeList.Count);
        Assert.Empty(ConfigData384.VehicleEntryList);

        AppMode384 myGig = ConfigData384.AppModeList.Single(mode => mode.Name == "Chrysler MyGIG LS");
        // MyGIG allows seven of the ten trigger sources, compared by id, while Ford 500K allows
        // all ten.
        Assert.Equal(new[] { 1, 4, 5, 6, 7, 8, 9 }, myGig.AllowedTriggerSources.Select(trigger => trigger.id));
        Assert.Equal(10, ConfigData384.AppModeList.Single(mode => mode.Name == "Ford 500K").AllowedTriggerSources.Count);
        Assert.Equal("VSS Input", ConfigData384.TriggerSourceList[8].ForceVSSInFunction.Name);
    }

    [Fact]
    public void MalformedLinesAreRefused()
    {
        Assert.Null(ConfigData384.ReadSwitch12VFunction("1,Accessory,0"));
        Assert.Null(ConfigData384.ReadVSSInFunction("1"));
        Assert.Null(ConfigData384.ReadVSSOutFunction("-1,VSS Output"));
        Assert.Null(ConfigData384.ReadTriggerSource("1,Backup Camera,0,0,0,0"));
        // A six-field line and a seven-field line with 4 in its sixth field are both expected to
        // be refused.
        Assert.Null(ConfigData384.ReadTriggerSource("1,Backup Camera,0,0,0,4,0"));
        Assert.Null(ConfigData384.ReadAppMode("1,Mode,0"));
        // A third field of 2 maps to OEM_PROGRAMMING_REQUIRED, while 3 is refused, and so is a
        // line of only three fields.
        Assert.Null(ConfigData384.ReadAppMode("1,Mode,3,*"));
        Assert.Equal(OEMProgrammingOption_t.OEM_PROGRAMMING_REQUIRED, ConfigData384.ReadAppMode("1,Mode,2,*").OEMProgrammingOption);
        Assert.Null(ConfigData384.ReadVehicleEntry("0,2010,Make"));
        Assert.Null(ConfigData384.ReadVehicleEntry("7,2010,Make,Model"));
    }

    [Fact]
    public void SpeedsConvertWithIntegerRounding()
    {
        // The expected values drop the fraction: 100 mph is 160.93 km/h and 160 km/h is 99.42 mph.
        Assert.Equal(160, ConfigData384.MphToKphInt(100));
        Assert.Equal(99, ConfigData384.KphToMphInt(160));
    }
}
