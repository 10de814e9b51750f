/*
 * Drives Scene.Run with script names and command lines, then checks what it prints. Run swaps
 * Console.Out for a StringWriter and restores it in finally, so each test reads the whole output
 * as one string. Said keeps only the LoadLevel, Quit, OpenURL, SetQualityLevel and Destroy lines,
 * and Shows cuts the output at each show listing. Assertions can therefore look at requests, draws
 * or object states separately. Scene keeps static state, but each Run resets it first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the console are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/jobs.md, each through the example program's scene, reading what it prints.
/// </summary>
public class JobTests
{
	static string Run(string scripts, params string[] input)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			Scene.Run(scripts.Split(' '), new StringReader(string.Join("\n", input)));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// What the engine was asked to do, leaving out the draws.
	static string Said(string output)
	{
		return string.Join("; ", output.Split('\n').Where(l => l.StartsWith("LoadLevel") || l.StartsWith("Quit") || l.StartsWith("OpenURL") || l.StartsWith("SetQualityLevel") || l.StartsWith("Destroy")));
	}

	// The lines of each show, in order.
	static string[] Shows(string output)
	{
		// Player is always the first object, so each show listing begins with Player active;
		// splitting there and skipping the text before the first show leaves one piece per show.
		return output.Split("Player active").Skip(1).ToArray();
	}

	[Fact]
	public void MainMenuPicturesChangeEveryTwoSeconds()
	{
		// At 1.99 seconds the first picture stays; 0.02 more makes 2.01 and brings the next; each
		// further 2.01 moves one more, wrapping after menuph3 back to menuph0.
		string output = Run("timedead", "frame 1.99", "frame 0.02", "frame 2.01", "frame 2.01", "frame 2.01");
		// Substring(20) drops the 20 characters of "Label 500,0,300,300 ".
		string[] pictures = output.Split('\n').Where(l => l.StartsWith("Label 500,0,300,300 ")).Select(l => l.Substring(20)).ToArray();
		Assert.Equal(new[] { "menuph0", "menuph1", "menuph2", "menuph3", "menuph0" }, pictures);
	}

	[Theory]
	[InlineData(3, "icon2\nButton 0,0,320,120 icon\n", "nightObjects active=True", "dayObjects active=False")]
	[InlineData(14, "icon2d\nButton 0,0,320,120 icond\n", "dayObjects active=True", "nightObjects active=False")]
	public void MainMenuButtonsFollowTheHour(int hour, string buttons, string shown, string hidden)
	{
		// Picks a zone whose local hour is the one wanted. For hour 3 at 20 UTC, (-17 % 24 + 24) %
		// 24 = 7, so TZ becomes Etc/GMT-7, which is UTC+7 because Etc names invert the sign.
		int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
		// Offsets above 12 turn negative, keeping the shift within twelve hours either way: 14
		// becomes -10, giving Etc/GMT+10.
		offset = offset > 12 ? offset - 24 : offset;
		string zone = Environment.GetEnvironmentVariable("TZ");
		Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
		// Drops the cached local zone so TimeZoneInfo.Local reads the new TZ; the finally restores
		// the old value and clears again.
		TimeZoneInfo.ClearCachedData();
		string output;
		try
		{
			output = Run("timedead", "frame", "show");
		}
		finally
		{
			Environment.SetEnvironmentVariable("TZ", zone);
			TimeZoneInfo.ClearCachedData();
		}
		Assert.Contains("Button 0,120,320,120 " + buttons + "Button 600,400,200,100 exit\n", output);
		Assert.Contains(shown, output);
		Assert.Contains(hidden, output);
	}

	[Fact]
	public void MainMenuPlaysAndQuits()
	{
		// 10,10 hits the first button, and 700,450 hits the exit button at 600,400,200,100.
		Assert.Equal("LoadLevel 1; Quit", Said(Run("timedead", "frame", "click 10 10", "click 700 450")));
	}

	[Fact]
	public void QualityScreenSetsEachLevelAndGoesBack()
	{
		// 10,130 falls in the second button at 0,120. The four quality clicks follow, and 10,10
		// returns to the menu, whose exit button ends the output.
		string output = Run("timedead", "frame", "click 10 130", "click 10 250", "click 490 250", "click 10 370", "click 490 370", "click 10 10");
		Assert.Contains("Box 20,20,760,200 monitor\n", output);
		Assert.Equal("SetQualityLevel 1; SetQualityLevel 3; SetQualityLevel 5; SetQualityLevel 6", Said(output));
		Assert.EndsWith("Button 600,400,200,100 exit\n", output);
	}

	[Fact]
	public void FpsPanelShowsTheRateAndSetsQuality()
	{
		// A 0.02-second frame is 50 frames a second.
		string output = Run("fps", "frame 0.02", "click 10 250", "click 490 250", "click 10 370", "click 490 370");
		Assert.Contains("Label FPS = 50\n", output);
		Assert.Equal("SetQualityLevel 1; SetQualityLevel 1; SetQualityLevel 3; SetQualityLevel 5; SetQualityLevel 6", Said(output));
	}

	[Fact]
	public void HighestQualityAtStart()
	{
		Assert.Equal("SetQualityLevel 6", Said(Run("MaxQualityOnStart", "frame")));
	}

	[Fact]
	public void IntroSlideshowLoadsSceneTwoAfterThreeClicksOnNext()
	{
		// One click moves one page only, and a click outside every button does nothing.
		string output = Run("IntroSlideshow", "click 700 450", "click 10 10", "click 700 450");
		Assert.EndsWith("Label 0,0,800,600 icon3\nButton 600,400,200,100 next\n", output);
		Assert.Equal("", Said(output));
		Assert.Equal("LoadLevel 2", Said(Run("IntroSlideshow", "click 700 450", "click 700 450", "click 700 450")));
	}

	[Fact]
	public void TextPageLoadsSceneSix()
	{
		Assert.Equal("LoadLevel 6", Said(Run("text2", "click 700 450")));
	}

	[Fact]
	public void StartOverlayRevealsAndGoes()
	{
		string output = Run("StartButtonOverlay", "click 5 5", "frame", "show");
		Assert.Contains("revealObject active=True", output);
		// Exactly one such line: after its click, the button is not drawn again on the next frame.
		Assert.Single(output.Split('\n'), "Button 0,0,800,600 icon1");
	}

	[Fact]
	public void SoulPickupsCountAndSpurTheStalker()
	{
		// The two spher objects become spher and spher2. The Enemy trigger reaches spher from a
		// new Enemy object and must leave the count at 0.
		string output = Run("spher spher chissph Slender", "set spher.minus -1", "set spher.timer 2", "set spher2.minus -1", "set spher2.timer 2",
			"set Slender.approximationSlenderMax 6", "set Slender.TeleportTimer 10", "enter spher Enemy", "frame", "enter spher", "frame", "enter spher2", "frame", "show");
		Assert.Contains("Soul 0 /7\n", output);
		Assert.True(output.IndexOf("Soul 1 /7") < output.IndexOf("Soul 2 /7"));
		Assert.Equal("Destroy obj; Destroy obj", Said(output));
		Assert.Contains("sp1 active=True", output);
		Assert.Contains("sp2 active=True", output);
		Slender stalker = (Slender)GameObject.all.Find(o => o.name == "Slender").components[0];
		// Expected after two pickups: max goes from 6 to 4 and TeleportTimer from 10 to 6.
		Assert.Equal(new[] { -2f, 4f, 6f }, new[] { stalker.approximationSlenderMin, stalker.approximationSlenderMax, stalker.TeleportTimer });
	}

	[Fact]
	public void SevenSoulsUnlock()
	{
		string[] enter = Enumerable.Range(1, 7).Select(n => n == 1 ? "enter spher" : "enter spher" + n).ToArray();
		// The first show follows six pickups, the second the seventh.
		string output = Run("spher spher spher spher spher spher spher chissph Slender", enter.Take(6).Concat(new[] { "click 400 300", "show", enter[6], "click 400 300", "show" }).ToArray());
		Assert.Contains("unlockObject active=False", Shows(output)[0]);
		Assert.Contains("unlockObject active=True", Shows(output)[1]);
		Assert.Equal(8, Said(output).Split("Destroy obj").Length - 1);
	}

	[Fact]
	public void StalkerTeleportsBesideThePlayerFacingIt()
	{
		// One 0.6-second frame is under the 1-second timer, so the first show has the stalker
		// unmoved. After 1.8 seconds it stands at 5,0,15, five short of the player on x and z with
		// y at 0. Its rotation is 0.383 and 0.924, the sine and cosine of 22.5 degrees, a
		// 45-degree turn about y.
		string output = Run("Slender", "set Slender.TeleportTimer 1", "set Slender.approximationSlenderMin 5", "set Slender.approximationSlenderMax 5", "player 10 3 20",
			"frame 0.6", "show", "frame 0.6", "frame 0.6", "show");
		Assert.Contains("Slender active=True destroyed=False position=0,0,0 rotation=0,0,0,1", Shows(output)[0]);
		Assert.Contains("Slender active=True destroyed=False position=5,0,15 rotation=0,0.383,0,0.924", Shows(output)[1]);
	}

	[Fact]
	public void StalkerCatchesOnlyAPlayerKeptWithinReach()
	{
		string[] stalker = { "set Slender.MaxDistance 5", "set Slender._deadTimer 1", "set Slender.TeleportTimer 100", "player 1 0 1" };
		// The player at 1,0,1 is about 1.41 away, within 5, for 1.2 seconds, past the 1-second
		// _deadTimer.
		Assert.Contains("LoadLevel 0", Said(Run("Slender", stalker.Concat(new[] { "frame 0.6", "frame 0.6" }).ToArray())));
		// Here the player stays within reach for only 0.6 seconds at a time, so nothing is loaded.
		Assert.Equal("", Said(Run("Slender", stalker.Concat(new[] { "frame 0.6", "player 10 0 10", "frame 0.6", "player 1 0 1", "frame 0.6" }).ToArray())));
	}

	[Fact]
	public void ProximityMenuOpensThePanels()
	{
		// A collider not tagged Player changes nothing; the icon3 button, drawn first, takes a click
		// where it overlaps icon2.
		string output = Run("PlayerProximityMenu", "enter PlayerProximityMenu Enemy", "click 10 10", "enter PlayerProximityMenu", "click 170 10", "click 10 10", "frame", "show");
		Assert.Equal("Destroy obj", Said(output));
		Assert.Equal(2, output.Split("Button 0,0,200,200 icon2").Length - 1);
		Assert.All(new[] { "Panel1", "Panel2", "Panel3", "Panel4" }, p => Assert.Contains(p + " active=True", output));
	}

	[Fact]
	public void KonecSwapsTheObjects()
	{
		string output = Run("konec", "enter konec", "click 10 10", "show");
		Assert.Equal("Destroy obj2; Destroy obj", Said(output));
		Assert.Contains("sp1 active=True", output);
		Assert.All(new[] { "sp1f", "sp1f2", "sp1f3" }, p => Assert.Contains(p + " active=False", output));
	}

	[Fact]
	public void Mission1trueConfirmsOnTheSecondClick()
	{
		string output = Run("mission1true", "enter mission1true", "click 10 10", "show", "click 10 10", "show");
		// The first click swaps icon2 for confirmIcon; only the second activates sp1.
		Assert.Contains("Button 0,0,800,600 icon2\nButton 0,0,800,600 confirmIcon\n", output);
		Assert.Contains("sp1 active=False", Shows(output)[0]);
		Assert.Contains("sp1 active=True", Shows(output)[1]);
		Assert.Equal("Destroy obj", Said(output));
	}

	[Fact]
	public void MissionkanistraShowsAtOnceAndClickDestroys()
	{
		string output = Run("missionkanistra", "enter missionkanistra", "show", "click 10 10");
		Assert.Contains("sp1 active=True", output);
		Assert.EndsWith("Destroy obj\n", output);
	}

	[Fact]
	public void LevelExitLoadsSceneFourAfterTheTimer()
	{
		// Two 1-second frames, then two 2-second ones; LoadLevel 4 is expected once, as the last
		// line.
		string output = Run("uroven", "enter uroven", "frame 1", "frame 1", "show", "frame 2", "frame 2");
		Assert.All(new[] { "revealObject1", "sp2", "sp3", "sp4", "sp5", "sp6", "sp7", "sp8", "sp9", "sp10" }, p => Assert.Contains(p + " active=True", output));
		Assert.EndsWith("LoadLevel 4\n", output);
		Assert.Equal("LoadLevel 4", Said(output));
	}

	[Fact]
	public void LinkScreenOpensTheGroup()
	{
		string output = Run("guitext", "click 700 450");
		Assert.Contains("Label 0,0,800,600 icon2\n", output);
		Assert.Equal("OpenURL http://community.example/group", Said(output));
	}

	[Fact]
	public void PictureFromAUrl()
	{
		string file = Path.GetTempFileName();
		File.WriteAllBytes(file, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAC0lEQVR4nGNgwAQAABQAAX3+Hu4AAAAASUVORK5CYII="));
		// new Uri(file) makes a file URI, so WWW reads the temp file through File.ReadAllBytes
		// rather than HttpClient.
		Assert.Contains("texture=3x2", Run("testurl", "set testurl.url " + new Uri(file), "frame", "show"));
		File.Delete(file);
	}
}
