/*
 * Checks HomeSwitch and the other wallPaper scripts through the host the program itself uses. Each
 * test builds a fresh city, sends messages to the camera, runs simulated seconds and then reads
 * the materials, components and transforms the scripts change; the last test drives Run with text
 * input.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps the loaded level in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CityTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this rebuilds the city and resets the loaded
    /// level before each one.
    /// </summary>
    readonly GameObject[] city = WallpaperHost.Load("city");

    GameObject Camera => city[0];
    HomeSwitch Home => Camera.GetComponent<HomeSwitch>();

    /// <summary>
    /// Sends to the camera only, where HomeSwitch sits, then runs 60 frames so that changes made in
    /// Update show up.
    /// </summary>
    void Send(string method, string value)
    {
        Camera.SendMessage(method, value);
        WallpaperHost.RunSecond(city);
    }

    [Theory]
    [InlineData("red", 1, 0.38823529411765f, 0.58039215686275f, 1)]
    [InlineData("blue", 0.37254901960784f, 0.95686274509804f, 0.95686274509804f, 1)]
    [InlineData("green", 0.913725490196f, 0.823529411765f, 0.2039215686275f, 1)]
    [InlineData("purple", 0.8f, 0.48627450980392f, 1, 1)]
    [InlineData("dark", 0.4f, 0.60784313725490f, 0.63921568627451f, 0.67058823529412f)]
    [InlineData("yellow", 1, 1, 0.95294117647059f, 0.67058823529412f)]
    [InlineData("pink", 1, 0.29019607843137f, 0.73725490196078f, 1)]
    [InlineData("puregreen", 0.023529411764706f, 1, 0.168627450980392f, 1)]
    [InlineData("darkblue", 0.72941176470588f, 1, 0.95294117647059f, 1)]
    [InlineData("orange", 0, 0, 0, 0)]
    public void EachThemePutsItsOwnColoursAndAnUnknownOneNone(string theme, float r, float g, float b, float a)
    {
        // orange is no theme: fog01 is expected to read all zeros, the value of a name never set,
        // and cloud to be all zeros only in that case.
        Send("ChangeColorTheme", theme);
        Assert.Equal(new Color(r, g, b, a), Home.fog01.GetColor("_main_color"));
        Assert.Equal(theme == "orange", Home.cloud.GetColor("_main_color").Equals(default(Color)));
    }

    [Fact]
    public void CameraPansTowardsTheOffsetAndSwipesMoveTheOffsetByAQuarter()
    {
        // Starting from x 0, one second of panning towards offset 2 is expected to end between 5
        // and 8.
        Send("SetCamOffset", "2");
        Assert.InRange(Camera.transform.position.x, 5f, 8f);
        Send("SetSimulateCamOffset", "LEFT");
        // Each swipe moves the factor by a quarter: LEFT gives 2 + 0.25 = 2.25, and two RIGHTs
        // then give 2.25 - 0.5 = 1.75.
        Assert.Equal(2.25f, Home.camOffsetFactor);
        Send("SetSimulateCamOffset", "RIGHT");
        Send("SetSimulateCamOffset", "RIGHT");
        Assert.Equal(1.75f, Home.camOffsetFactor);
    }

    [Fact]
    public void FreePanTurnsBackAtTheLeftLimitAndUpdatePullsTheCameraInside()
    {
        Camera.transform.position = new Vector3(-6f, 1, -10);
        Send("SetFreePan", "yes");
        // Starting at -6, the camera is expected at -6.25 after one second, and four more seconds
        // are expected to bring it back to between -6 and -5.
        Assert.Equal(-6.25f, Camera.transform.position.x, 0.01f);
        for (int second = 0; second < 4; second++)
            WallpaperHost.RunSecond(city);
        Assert.InRange(Camera.transform.position.x, -6f, -5f);

        // No second runs between these messages, so the next RunSecond sees free pan off, offset 5
        // and x at 20 together.
        Camera.SendMessage("SetFreePan", "no");
        Camera.SendMessage("SetCamOffset", "5");
        Camera.transform.position = new Vector3(20f, 1, -10);
        WallpaperHost.RunSecond(city);
        Assert.InRange(Camera.transform.position.x, 15f, 19f);
    }

    [Fact]
    public void DateAndGlowSwitchOffAndOn()
    {
        Send("showDate", "false");
        Send("showHideGlow", "false");
        Assert.False(Home._dateText.enabled);
        Assert.False(Camera.GetComponent<GlowEffect>().enabled);
        Send("showDate", "true");
        Send("showHideGlow", "true");
        Assert.True(Home._dateText.enabled);
        Assert.True(Camera.GetComponent<GlowEffect>().enabled);
    }

    [Fact]
    public void TowersTurnUntilRotationIsSwitchedOffAndAgainWhenOn()
    {
        // Tag order is creation order, so towers[0] and towers[1] are Tower 1 and Tower 2; Tower 3
        // keeps its place from BuildCity.
        GameObject[] towers = GameObject.FindGameObjectsWithTag("RotatingTopTower");
        float[] Angles() => towers.Select(t => t.transform.eulerAngles.z).ToArray();
        towers[0].transform.position = new Vector3(0, 3, 0);
        towers[1].transform.position = new Vector3(4, 3, -3);
        // Start is sent again after the move, and all three towers are then expected at 10 degrees
        // after one second.
        WallpaperHost.Send(towers, "Start");
        WallpaperHost.RunSecond(city);
        float[] turned = Angles();
        Assert.All(turned, angle => Assert.Equal(10f, angle, 0.01f));
        Send("SetRotation", "no");
        // With rotation off, a whole second leaves every angle unchanged; once it is back on, each
        // angle must grow.
        Assert.Equal(turned, Angles());
        Send("SetRotation", "yes");
        Assert.All(Angles().Zip(turned), pair => Assert.True(pair.First > pair.Second));
    }

    [Theory]
    [InlineData("slow", 1)]
    [InlineData("med", 2)]
    [InlineData("fast", 3)]
    public void LightSpeedSetsCityBoxSpeedOfLight(string speed, float expected)
    {
        Send("changeLightAnimationSpeed", speed);
        Assert.Equal(expected, Home.cityBox.GetFloat("_speed_of_light"));
    }

    [Fact]
    public void TrafficLeavesTheAskedNumberOfCarsActive()
    {
        // carMovments keeps cars with an index below 2 active, so only the first two of the five
        // stay on.
        Send("changeTrafficStat", "2");
        GameObject[] cars = GameObject.FindGameObjectsWithTag("TrafficManager")[0].GetComponent<carMovments>().cars;
        Assert.Equal(new[] { true, true, false, false, false }, cars.Select(c => c.activeSelf));
    }

    [Fact]
    public void ChangeSceneLoadsTheNamedLevel()
    {
        Camera.SendMessage("changeScene", "night");
        Assert.Equal("night", Application.loadedLevelName);
        // Nothing rebuilds the city in this test, so the object list emptied by the level load
        // holds no camera.
        Assert.Empty(GameObject.FindGameObjectsWithTag("MainCamera"));
    }

    [Fact]
    public void HostRelaysEachLineAndRebuildsTheCityForANewLevel()
    {
        StringWriter output = new StringWriter();
        // The red theme colours cityBox in the city; loading night makes Run rebuild with new
        // materials, so cityBox then reads all zeros.
        WallpaperHost.Run(new StringReader("ChangeColorTheme red\nchangeScene night\n"), output);
        string[] lines = output.ToString().Split('\n');
        Assert.Contains("level city", lines[0]);
        Assert.Contains("cityBox RGBA(0.451, 0.216, 0.216, 1.000)", lines[0]);
        Assert.Contains("level night", lines[1]);
        Assert.Contains("cityBox RGBA(0.000, 0.000, 0.000, 0.000)", lines[1]);
    }
}
