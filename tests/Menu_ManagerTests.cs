/*
 * Tests for the Menu_Manager game. Each test sends one semicolon-separated command script to the
 * example through Play. Play runs it in a separate process and splits the output after each show's
 * prefs line, so s[i] holds only what was printed since the previous show, ending with show number
 * i. The constants are script prefixes: Menu waits past the loading screen, Stage1 then starts
 * stage 1 and waits for it to load, and Clear1 passes stage 1's three checkpoint tags and then its
 * finish tag.
 */
using Xunit;
using static Play;

/// <summary>The jobs of the game whose menu is Menu_Manager, then the rules they rest on.</summary>
public class Menu_ManagerTests {

	/// <summary>
	/// LoadingScreen shows level 1 loaded after between 3.9 and 4.1 seconds, so waiting 5 seconds
	/// always reaches the menu.
	/// </summary>
	const string Menu = "wait 5;";
	const string Stage1 = Menu + "click Stage1;wait 5;";
	const string Clear1 = "enter Ctag1;enter Ctag2;enter Ctag3;enter Ftag;";

	[Fact]
	public void LoadingScreen () {
		// The two shows bracket the end of loading: at 3.9 s only level=0 has been printed, and by
		// 4.1 s level: 1 has appeared.
		string[] s = Shows("Menu_Manager", "wait 3.9;show none;wait 0.2;show none");
		Assert.Contains("ad: admob banner defaultBanner 500x240 TOP_CENTER", s[0]);
		Assert.Contains("level=0", s[0]);
		Assert.Contains("level: 1", s[1]);
	}

	[Fact]
	public void MenuStart () {
		string[] s = Shows("Menu_Manager", Menu + "show");
		Assert.Contains("ad: admob banner defaultBanner SmartBanner TOP_CENTER", s[0]);
		Assert.Contains("mainmenupanel: on", s[0]);
		Assert.Contains("StagesPanel: off", s[0]);
		Assert.Contains("jeep: off", s[0]);
		Assert.Contains("phatta: off", s[0]);
		// Each pattern starts with a newline, so unlocked lines never count as locked ones; with
		// nothing stored, all 14 stages show locked.
		Assert.Equal(14, Count(s[0], "\nlocked\\d+: on"));
		Assert.Equal(14, Count(s[0], "\nunlocked\\d+: off"));
	}

	[Fact]
	public void Garage () {
		// The buttons step through the cars: nextAkela goes from jeep to yellowcar, nextDusra to
		// bluedala, previousTeesra back to yellowcar and previousDusra back to jeep, giving six
		// shows, s[0] to s[5].
		string[] s = Shows("Menu_Manager", Menu + "click GotoNextPanel;show;click nextAkela;show;click nextDusra;show;click previousTeesra;show speedtxt;"
			+ "click previousDusra;show;click selectmode;wait 1;show");
		Assert.Contains("carselectpanel: on", s[0]);
		Assert.Contains("jeep: on", s[0]);
		Assert.Contains("mainmenupanel: off", s[0]);
		Assert.Contains("garage: on pos=(0.00, 0.00, 0.00) rot=(355.75, 125.14, 358.05)", s[0]);
		Assert.Contains("car21: off", s[0]);
		Assert.Contains("yellowcar: on", s[1]);
		Assert.Contains("jeep: off", s[1]);
		Assert.Contains("nextdusra: on", s[1]);
		// The bar counts give each car's speed: 5 for yellowcar, 3 for bluedala and 4 for jeep.
		Assert.Contains("speedtxt: on pos=(0.00, 0.00, 0.00) rot=(0.00, 0.00, 0.00) text=\"SPEED    |||||\"", s[1]);
		Assert.Contains("text=\"control |||||\"", s[1]);
		Assert.Contains("text=\"brake       ||||\"", s[1]);
		Assert.Contains("bluedala: on", s[2]);
		Assert.Contains("yellowcar: off", s[2]);
		Assert.Contains("text=\"SPEED    |||\"", s[2]);
		Assert.Contains("text=\"SPEED    |||||\"", s[3]);
		Assert.Contains("jeep: on", s[4]);
		Assert.Contains("nextakela: on", s[4]);
		Assert.Contains("text=\"SPEED    ||||\"", s[4]);
		Assert.Contains("mode_panel: on", s[5]);
		Assert.Contains("carselectpanel: off", s[5]);
		Assert.Contains("car21: on", s[5]);
		// 15 degrees a second from the fixed pose: 1.02 s with the selectmode frame
		Assert.Contains("garage: on pos=(0.00, 0.00, 0.00) rot=(355.75, 109.84, 358.05)", s[5]);
		// Takes the rest of the first display line in s[4] and checks that this value is no longer
		// printed after selectmode.
		Assert.DoesNotContain(s[4].Split("display: ")[1].Split("\n")[0], s[5]);
	}

	[Fact]
	public void ModesAndStages () {
		string[] s = Shows("Menu_Manager", Menu + "click selectmode;click level_mode;show;click back;show;click ReturnToMainMenu;show main;"
			+ "click ShowInterstitial;click ShowInterstitial;click rateUs;" + string.Concat(System.Linq.Enumerable.Repeat("click proof;", 9)) + "show prooftxt;"
			+ "click proof;click proof;click proof;show prooftxt;click free_mode;show loading;wait 4.9;show none;wait 0.2;show none");
		Assert.Contains("StagesPanel: on", s[0]);
		Assert.Contains("mode_panel: off", s[0]);
		Assert.Contains("mode_panel: on", s[1]);
		Assert.Contains("StagesPanel: off", s[1]);
		// Going back from the stage list prints one splash ad, and nothing else counted as
		// full-screen.
		Assert.Equal("startapp splash", FullScreenAds(s[1]));
		Assert.Contains("mainmenupanel: on", s[2]);
		Assert.Equal("admob interstitial,admob interstitial", FullScreenAds(s[3]));
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.uni.transport.road.driver.modern.apps", s[3]);
		Assert.Contains("text=\"Developer: Alex Carter\"", s[3]);
		Assert.Contains("text=\"\"", s[4]);
		Assert.Contains("loading_panel: on", s[5]);
		// Free mode's loading ends between 4.9 and 5.1 s after the click, which is why s[6] still
		// has only the level=1 request and s[7] has level 2 loaded.
		Assert.Contains("level=1", s[6]);
		Assert.Equal("admob interstitial", FullScreenAds(s[6]));
		Assert.Contains("level: 2", s[7]);
	}

	[Fact]
	public void PlayStart () {
		// nextAkela picks yellowcar, so stage 1 spawns it at the start pose with the other cars
		// off and their controllers off at that pose.
		string[] s = Shows("Menu_Manager", Menu + "click GotoNextPanel;click nextAkela;click selectmode;click level_mode;click Stage1;show loading;wait 5;show");
		Assert.Contains("loading_panel: on", s[0]);
		Assert.Contains("level=1", s[0]);
		Assert.Contains("YellowCar: on pos=(-659.30, 23.70, -535.50) rot=(0.00, 42.60, 0.00)\n", s[1]);
		Assert.Contains("jeep: off pos=(-659.30, 23.70, -535.50) rot=(0.00, 42.60, 0.00) RCC_CarControllerV3 off", s[1]);
		Assert.Contains("blueDaala: off pos=(-659.30, 23.70, -535.50) rot=(0.00, 42.60, 0.00) RCC_CarControllerV3 off", s[1]);
		Assert.Contains("MainCam: on pos=(0.00, 0.00, 0.00) rot=(0.00, 0.00, 0.00) target=YellowCar", s[1]);
		Assert.Contains("CpStage1: on", s[1]);
		// Exactly one stage's checkpoint group is active.
		Assert.Equal(1, Count(s[1], "CpStage\\d+: on"));
	}

	[Fact]
	public void Checkpoints () {
		// Entering Ctag1 hides CheckPoint1 and shows CheckPoint2; only the finish tag, entered
		// after all three, clears the stage and stores Stage1=1.
		string[] s = Shows("Menu_Manager", Stage1 + "enter Ctag1;show CheckPoint;enter Ctag2;enter Ctag3;show CheckPoint;enter Ftag;show");
		Assert.Contains("CheckPoint1: off", s[0]);
		Assert.Contains("CheckPoint2: on", s[0]);
		Assert.Contains("CheckPoint3: off", s[0]);
		Assert.Contains("CheckPoint2: off", s[1]);
		Assert.Contains("CheckPoint3: off", s[1]);
		Assert.DoesNotContain("Stage Clear", s[1]);
		Assert.Contains("Stage Clear", s[2]);
		Assert.Contains("prefs: Stage1=1", s[2]);
		Assert.Contains("successpanel: on", s[2]);
		Assert.Contains("ad: unityads video", s[2]);
	}

	[Fact]
	public void Countdown () {
		// The count reads 16 at the start and at 1.9 s, then 15 at 2.0 s.
		string[] s = Shows("Menu_Manager", Stage1 + "show countdownText;wait 1.9;show countdownText;wait 0.1;show countdownText");
		Assert.Contains("text=\"16\"", s[0]);
		Assert.Contains("text=\"16\"", s[1]);
		Assert.Contains("text=\"15\"", s[2]);
	}

	[Fact]
	public void PauseMenu () {
		string[] s = Shows("Menu_Manager", Menu + "click nextAkela;click Stage1;wait 5;click pause;show;click resume;show;click pause;click restart;show loading;wait 1.1;show none;"
			+ "click goToMainMenu;show none;click Stage1;wait 5;show jeep;click next;show");
		// Pausing sets the time scale to 0.0001 rather than zero, and resume restores 1.
		Assert.Contains("timeScale=0.0001", s[0]);
		Assert.Contains("pausePanel: on", s[0]);
		Assert.Contains("GamePanel: off", s[0]);
		Assert.Contains("ad: admob banner defaultBanner MediumRectangle BOTTOM_RIGHT", s[0]);
		Assert.Contains("timeScale=1", s[1]);
		Assert.Contains("GamePanel: on", s[1]);
		Assert.Contains("pausePanel: off", s[1]);
		Assert.Contains("loading__panel: on", s[2]);
		Assert.Contains("level: 2", s[3]);
		// restart reaches level: 2 within 1.1 s, and goToMainMenu requests level 1 with the time
		// scale reset.
		Assert.Contains("level=1 timeScale=1", s[4]);
		Assert.Contains("ad: admob remove defaultBanner", s[4]);
		Assert.Contains("jeep: on", s[5]);
		Assert.Contains("StagesPanel: on", s[6]);
		Assert.Contains("ad: admob remove defaultBanner", s[6]);
		Assert.Contains("mainmenupanel: off", s[6]);
	}

	[Fact]
	public void Reset () {
		// The R key reloads level 2, and the first checkpoint is active again.
		string[] s = Shows("Menu_Manager", Stage1 + "enter Ctag1;show none;key R;show CheckPoint1");
		Assert.Contains("level: 2", s[1]);
		Assert.Contains("CheckPoint1: on", s[1]);
	}

	[Fact]
	public void BrakeZones () {
		// Gizmo cubes are the two red, quarter-opaque boxes drawn in stage 1.
		string output = Run("Menu_Manager", Stage1 + "gizmos");
		Assert.Contains("gizmo cube: pos=(-600.00, 23.00, -500.00) size=(10.00, 4.00, 20.00) color=(1.00, 0.00, 0.00, 0.25)", output);
		Assert.Contains("gizmo cube: pos=(120.00, 53.00, -480.00) size=(12.00, 4.00, 12.00) color=(1.00, 0.00, 0.00, 0.25)", output);
	}

	[Fact]
	public void Stages_OpenOnValueNOfTheStageBefore () {
		// Stage N+1 opens only once stage N holds N: Stage2 is clicked while nothing is stored,
		// and Stage3 while only Stage1=1 is stored.
		string[] s = Shows("Menu_Manager", Menu + "click Stage2;show none;" + "click Stage1;wait 5;" + Clear1 + "click next;click Stage3;show none;click Stage2;wait 5;"
			+ "enter Ctag1;enter Ctag2;enter Ctag3;show CheckPoint6;enter Ftag;click next;show");
		Assert.Contains("level=1", s[0]);
		Assert.Contains("level=1", s[1]);
		// After stage 2's three tags, CheckPoint6 stays active but its mesh renderer is off.
		Assert.Contains("CheckPoint6: on pos=(0.00, 0.00, 0.00) rot=(0.00, 0.00, 0.00) color=(1.00, 1.00, 1.00, 1.00) MeshRenderer off", s[2]);
		Assert.Contains("prefs: Stage1=1, Stage2=2", s[3]);
		Assert.Contains("unlocked3: on", s[3]);
		Assert.Contains("locked3: off", s[3]);
		// Clearing two stages unlocks two, so 12 of the 14 still show locked.
		Assert.Equal(12, Count(s[3], "\nlocked\\d+: on"));
	}

	[Fact]
	public void Checkpoints_OutOfOrderDoNothing () {
		// Ctag2 before Ctag1 and a finish without Ctag3 change nothing; only the full order clears
		// the stage.
		string[] s = Shows("Menu_Manager", Stage1 + "enter Ctag2;enter Ftag;show CheckPoint;enter Ctag1;enter Ctag2;enter Ftag;show;enter Ctag3;enter Ftag;show");
		Assert.Contains("CheckPoint1: on", s[0]);
		Assert.Contains("CheckPoint2: on", s[0]);
		Assert.DoesNotContain("Stage Clear", s[0] + s[1]);
		Assert.Contains("successpanel: off", s[1]);
		// Prefs print empty, so no stage was stored.
		Assert.Contains("prefs:\n", s[1]);
		Assert.Contains("successpanel: on", s[2]);
	}

	[Fact]
	public void Countdown_TimesOutOrStandsStillInFreeMode () {
		// At 31.9 s the count reads 1; by 32.1 s the stage has failed, the time scale is 0.1 and
		// exactly one rectangle banner has been shown.
		string[] s = Shows("Menu_Manager", Stage1 + "wait 31.9;show;wait 0.2;show");
		Assert.Contains("Failed_panel: off", s[0]);
		Assert.Contains("text=\"1\"", s[0]);
		Assert.Contains("Failed_panel: on", s[1]);
		Assert.Contains("successpanel: off", s[1]);
		Assert.Contains("GamePanel: off", s[1]);
		Assert.Contains("timeScale=0.1", s[1]);
		Assert.Contains("ad: unityads video", s[1]);
		Assert.Equal(1, Count(s[1], "ad: admob banner defaultBanner MediumRectangle"));
		s = Shows("Menu_Manager", Menu + "click free_mode;wait 5.2;show countdownText;wait 4;show countdownText");
		// In free mode the count starts at 3301 and stays there.
		Assert.Contains("text=\"3301\"", s[0]);
		Assert.Contains("text=\"3301\"", s[1]);
	}

	[Fact]
	public void Pause_SlowsTheCountdownUntilResume () {
		string[] s = Shows("Menu_Manager", Stage1 + "wait 2;click pause;wait 4;show countdownText;click resume;wait 2;show countdownText");
		Assert.Contains("text=\"15\"", s[0]);
		// Time barely moves while paused, so the count still reads 15; two more seconds end near a
		// tick boundary, so both 13 and 14 are accepted.
		Assert.Matches("text=\"1[34]\"", s[1]);
	}

	[Fact]
	public void FullScreenAds_FallBackInOrder () {
		// Run is used without show, because only the order of the ads is checked.
		string output = Run("Menu_Manager", Stage1 + "click pause;click resume;click pause");
		// Three full-screen ad calls in a row each use a different provider, in this fixed order.
		Assert.Equal("admob interstitial,unityads video,applovin interstitial", FullScreenAds(output));
	}
}
