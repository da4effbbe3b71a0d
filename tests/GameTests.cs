/*
 * Drives the menu and game scenes through Program.frame, one input line per frame, and checks what
 * the scripts leave in PlayerPrefs, on the menu's texts and in which named objects are active. The
 * constructor clears PlayerPrefs and then loads the menu, so each test starts from an empty save.
 * Tests set saved values, send commands, then read state back through Program.objects, PlayerPrefs
 * and the menu's fields. The page and select helpers put the preview on a known page and press the
 * store and select buttons there.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: PlayerPrefs, Input and the page counter are static.
public class GameTests
{
	/// <summary>
	/// Taken right after the constructor's load; a later "menu" or "game" frame puts a new script,
	/// or null for the game scene, in Program.menu, so tests that reload read Program.menu instead.
	/// </summary>
	mainMenuController menu;

	public GameTests ()
	{
		// Cleared before the menu frame so the scripts loading in it read an empty save.
		PlayerPrefs.DeleteAll ();
		Program.frame ("menu");
		menu = Program.menu;
	}

	/// <summary>
	/// Reaches page 0 or 1 from either page: previous stops at the first page, so after it the page
	/// is 0, and one next gives 1; the empty line still runs a frame.
	/// </summary>
	void page (int number)
	{
		Program.frame ("previous");
		Program.frame (number == 1 ? "next" : string.Empty);
	}

	/// <summary>
	/// A name that the last load did not create gives null from Find and throws here.
	/// </summary>
	static bool shown (string name)
	{
		return Program.objects.Find (o => o.name == name).activeSelf;
	}

	[Fact]
	public void menuOpensAndKeepsTheBalance ()
	{
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False (shown ("levelRoot"));
		Assert.True (shown ("PlayMenuRoot"));
		Assert.Equal (string.Empty, menu.insufficient.text);
		// The balance is read when the menu loads, so the saved 500 reaches totalCoins1 only after
		// a new menu frame.
		PlayerPrefs.SetFloat ("TotalCoins", 500f);
		Program.frame ("menu");
		Assert.Equal (500f, Program.menu.totalCoins1);
	}

	[Fact]
	public void oneInterstitialAtEachMenuOpening ()
	{
		// Output is captured from here on, so the constructor's opening frame is not counted:
		// menu, game, menu expects one show per menu load and none for the game.
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.frame ("menu");
		Program.frame ("game");
		Program.frame ("menu");
		// Splitting gives one more piece than there are matches, hence the minus one.
		Assert.Equal (2, output.ToString ().Split ("interstitial ad was shown").Length - 1);
	}

	[Fact]
	public void previewShowsTheBusOfThePageAndTurnsIt ()
	{
		page (0);
		Assert.Equal ("GIFT", menu.priceText.text);
		Assert.True (shown ("yellowBus") && !shown ("greenBus"));
		page (1);
		Assert.Equal ("10000", menu.priceText.text);
		Assert.True (shown ("greenBus") && !shown ("yellowBus"));
		// Owning Car1 shows on the next frame's Update as SELECT; that frame also turns the cube
		// by 30 × 0.1 = 3 degrees, compared to 4 places because of float sums.
		PlayerPrefs.SetString ("Car1", "selectCar1");
		float turn = menu.stageCube.transform.eulerAngles.y;
		Program.frame (string.Empty);
		Assert.Equal ("SELECT", menu.priceText.text);
		Assert.Equal (turn + 30f * Time.deltaTime, menu.stageCube.transform.eulerAngles.y, 4);
		// Both buses are expected to copy the cube's angles, not to turn on their own.
		Assert.Equal (menu.stageCube.transform.eulerAngles, menu.yellowBus.transform.eulerAngles);
		Assert.Equal (menu.stageCube.transform.eulerAngles, menu.greenBus.transform.eulerAngles);
	}

	[Fact]
	public void keysAddCoinsAndDeleteSavedValues ()
	{
		// From an empty save one B frame gives 1000, and the text updates in the same frame; E
		// then leaves TotalCoins reading 0.
		Program.frame ("B");
		Assert.Equal (1000f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal ("1000", menu.totalCoinsText.text);
		Program.frame ("E");
		Assert.Equal (0f, PlayerPrefs.GetFloat ("TotalCoins"));
	}

	[Fact]
	public void storeButtonOpensCarSelection ()
	{
		Program.frame ("store");
		Assert.True (shown ("carSelectionMenu"));
		Assert.False (shown ("mainMenu") || shown ("starHolder"));
	}

	[Fact]
	public void pageButtonsStopAtBothEndsAndClearTheMessage ()
	{
		// From page 0, previous stays put and next reaches 10000; a second next also stays there.
		page (0);
		Program.frame ("previous");
		Program.frame ("next");
		Assert.Equal ("10000", menu.priceText.text);
		menu.insufficient.text = "Insufficient Credit";
		Program.frame ("next");
		Program.frame ("previous");
		Assert.Equal ("GIFT", menu.priceText.text);
		Assert.Equal (string.Empty, menu.insufficient.text);
	}

	/// <summary>
	/// Each step is its own frame, so Update runs between page, store and select.
	/// </summary>
	void select (int number)
	{
		page (number);
		Program.frame ("store");
		Program.frame ("select");
	}

	[Fact]
	public void selectingTheYellowBusReturnsToTheMainMenu ()
	{
		// Starting at 1 shows that selecting the yellow bus writes 0.
		PlayerPrefs.SetInt ("selectCar", 1);
		select (0);
		Assert.Equal (0, PlayerPrefs.GetInt ("selectCar"));
		Assert.True (shown ("mainMenu") && !shown ("carSelectionMenu"));
	}

	[Fact]
	public void greenBusIsBoughtWithEnoughCoins ()
	{
		// 12500 less the 10000 price leaves 2500; the bus is then saved as owned under Car1 and
		// selected as 1.
		PlayerPrefs.SetFloat ("TotalCoins", 12500f);
		select (1);
		Assert.Equal (2500f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal ("selectCar1", PlayerPrefs.GetString ("Car1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("selectCar"));
		Assert.True (shown ("mainMenu") && !shown ("carSelectionMenu"));
		Assert.Equal (string.Empty, menu.insufficient.text);
	}

	[Fact]
	public void ownedGreenBusIsSelectedWithoutCharge ()
	{
		// With Car1 already saved, select charges nothing: 20000 stays.
		PlayerPrefs.SetFloat ("TotalCoins", 20000f);
		PlayerPrefs.SetString ("Car1", "selectCar1");
		select (1);
		Assert.Equal (20000f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("selectCar"));
		Assert.True (shown ("mainMenu") && !shown ("carSelectionMenu"));
	}

	[Fact]
	public void fewerCoinsShowInsufficientCredit ()
	{
		// One coin short of 10000: nothing is charged or saved and the store stays open.
		PlayerPrefs.SetFloat ("TotalCoins", 9999f);
		select (1);
		Assert.Equal ("Insufficient Credit", menu.insufficient.text);
		Assert.Equal (9999f, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal (string.Empty, PlayerPrefs.GetString ("Car1"));
		Assert.True (shown ("carSelectionMenu") && !shown ("mainMenu"));
	}

	[Fact]
	public void gameSceneShowsTheSelectedBus ()
	{
		// Each game frame loads afresh; selectCar 0 and an unknown 7 both give the yellow bus, 1
		// the green one.
		Program.frame ("game");
		Assert.True (shown ("yellowBus") && !shown ("greenBus"));
		PlayerPrefs.SetInt ("selectCar", 1);
		Program.frame ("game");
		Assert.True (shown ("greenBus") && !shown ("yellowBus"));
		PlayerPrefs.SetInt ("selectCar", 7);
		Program.frame ("game");
		Assert.True (shown ("yellowBus") && !shown ("greenBus"));
	}

	/// <summary>
	/// Lists members as name=number sorted by value, so the asserts catch a rename, reorder or
	/// renumbering.
	/// </summary>
	static string saved<T> () where T : struct, Enum
	{
		return string.Join (" ", Enum.GetValues<T> ().Select (v => v + "=" + Convert.ToInt32 (v)));
	}

	[Fact]
	public void enumsKeepTheirSavedValues ()
	{
		Assert.Equal ("Ghosting=0 Hollywood=1 Combined=2", saved<LensflareStyle> ());
		Assert.Equal ("Low=0 Normal=1 High=2", saved<SunShaftsResolution> ());
		Assert.Equal ("Simple=0 Advanced=1", saved<TweakMode> ());
		Assert.Equal ("left=0 right=1 play=2", saved<keys> ());
		Assert.Equal ("GameOver=0 LevelComplete=1 Pouse=2", saved<popUp> ());
		Assert.Equal ("sound=0 music=1 ads=2", saved<settingBtn> ());
		Assert.Equal ("Engine=0 Suspension=1 Tyers=2 Feul=3", saved<shopBtn> ());
	}
}
