/*
 * Drives the MenuManager game through command scripts, which are lines of the example's command
 * language joined by semicolons, and checks what the game prints: ad lines, objects switched on or
 * off, level swaps, time scale and saved prefs. The asserts read each element of a Shows result as
 * the output up to and including one show, starting after the previous show. Menu and Stage(n) are
 * shared openings that wait until the menu, or a stage's play level, has loaded. Every wait runs
 * frames of 1/50 s, and every other command adds one such frame, which the expected times count
 * in.
 */
using Xunit;
using static Play;

/// <summary>The jobs of the game whose menu is MenuManager, then the rules they rest on.</summary>
public class MenuManagerTests {

	/// <summary>
	/// LoadingScreen pins the swap to the menu between 4.56 s (two clicks, 4.5 s and one show) and
	/// 4.78 s; five seconds lies past both.
	/// </summary>
	const string Menu = "wait 5;";

	/// <summary>
	/// StageStart finds level 1 still loaded 2.96 s after the stage click and level 2 by 3.18 s;
	/// 3.1 s plus the click's frame makes 3.12 s.
	/// </summary>
	static string Stage (int stage) {
		return Menu + "click Stage" + stage + ";wait 3.1;";
	}

	[Fact]
	public void LoadingScreen () {
		string[] s = Shows("MenuManager", "click StartApp;click StartApp;wait 4.5;show none;wait 0.2;show none");
		Assert.Contains("ad: admob native Native3 280x250 TOP_LEFT", s[0]);
		Assert.Contains("ad: admob native Native4 280x250 TOP_RIGHT", s[0]);
		// Two interstitials come from two clicks, and the stub slot prints only when ready, so the
		// slot has been loaded again between the shows.
		Assert.Equal("startapp interstitial,startapp interstitial", FullScreenAds(s[0]));
		Assert.Contains("level=0", s[0]);
		Assert.Contains("level: 1", s[1]);
	}

	[Fact]
	public void MenuStart () {
		string[] s = Shows("MenuManager", Menu + "show");
		Assert.Contains("ad: admob banner defaultBanner SmartBanner TOP_CENTER", s[0]);
		Assert.Contains("LoadingObject: off", s[0]);
		Assert.Contains("LoadingCar: off", s[0]);
		Assert.Contains("MainPanel: on", s[0]);
		Assert.Contains("StagesPanel: off", s[0]);
		// With no prefs saved, every counted lock is on; the Finish and Locks tests each see one
		// fewer lock per finished stage.
		Assert.Equal(14, Count(s[0], "StageLock\\d+: on"));
	}

	[Fact]
	public void CarChoice () {
		string[] s = Shows("MenuManager", Menu + "click GoToStages;show;click WhiteCarF;show;wait 1;show CarTable;click CarSelect;show");
		Assert.Contains("CarsPanel: on", s[0]);
		Assert.Contains("CarTable: on", s[0]);
		Assert.Contains("BlueCar: on", s[0]);
		Assert.Contains("MainPanel: off", s[0]);
		Assert.Contains("WhiteCar: on", s[1]);
		Assert.Contains("BlueCar: off", s[1]);
		Assert.Contains("WhiteNextBtn: on", s[1]);
		Assert.Contains("WhiteBackBtn: on", s[1]);
		Assert.Contains("BlueNextBtn: off", s[1]);
		// 20 degrees a second: 1.02 s from one show to the next, the show's own frame included
		Assert.Contains("CarTable: on pos=(0.00, 0.00, 0.00) rot=(0.00, 6.80, 0.00)", s[1]);
		Assert.Contains("CarTable: on pos=(0.00, 0.00, 0.00) rot=(0.00, 27.20, 0.00)", s[2]);
		Assert.Contains("StagesPanel: on", s[3]);
		Assert.Contains("CarsPanel: off", s[3]);
		Assert.Contains("WhiteCar: off", s[3]);
	}

	[Fact]
	public void CarColour () {
		string[] s = Shows("MenuManager", Menu + "click GoToStages;click GreenColorF;show BlueCar;click MgentaColorF;click Stage1;wait 3.1;show BlueCar");
		Assert.Contains("BlueCar: on pos=(0.00, 0.00, 0.00) rot=", s[0]);
		Assert.Contains("color=(0.00, 1.00, 0.00, 1.00)", s[0]);
		Assert.Contains("7 : Color No", s[1]);
		Assert.Contains("color=(1.00, 0.00, 1.00, 1.00)", s[1]);
	}

	[Fact]
	public void StageStart () {
		string[] s = Shows("MenuManager", Menu + "click Stage7;wait 1;show Loading;wait 1.9;show none;wait 0.2;show Stage");
		Assert.Contains("ad: admob banner defaultBanner 500x240 TOP_CENTER", s[0]);
		Assert.Contains("LoadingObject: on", s[0]);
		// The loading car must have turned away from (0, 0, 0) during the first second.
		Assert.DoesNotMatch("LoadingCar: on pos=\\([^)]*\\) rot=\\(0.00, 0.00, 0.00\\)", s[0]);
		Assert.Contains("LoadingCar: on", s[0]);
		Assert.Contains("level=1", s[1]);
		Assert.Contains("Stage7: on", s[2]);
		// Among objects named Stage..., the stage that was picked is the only one on.
		Assert.Equal(1, Count(s[2], ": on"));
	}

	[Fact]
	public void MenuExtras () {
		string output = Run("MenuManager", Menu + "click RateUs;click awae;click awae;click ReturnToMenu;show Main;key Escape;show none");
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.roaddriver", output);
		Assert.Equal("admob interstitial,startapp splash,startapp interstitial", FullScreenAds(output));
		Assert.Contains("MainPanel: on", output);
		Assert.EndsWith("quit\n", output);
	}

	[Fact]
	public void PlayStart () {
		string[] s = Shows("MenuManager", Menu + "click GoToStages;click YellowCarF;click CarSelect;click Stage5;wait 3.1;show");
		Assert.Contains("YellowCar: on", s[0]);
		Assert.Contains("Stage5: on", s[0]);
		Assert.Contains("GamePlayPanel: on", s[0]);
		Assert.Contains("PausePanel: off", s[0]);
		Assert.Contains("timeScale=1", s[0]);
		// Exactly three matches means that the other cars, stages and panels are off.
		Assert.Equal(3, Count(s[0], "(Car|Stage\\d+|Panel): on"));
	}

	[Fact]
	public void PauseMenu () {
		string[] s = Shows("MenuManager", Stage(2) + "click Puase;show;click Resume;show;click RateUs;click Puase;click Restart;show none;"
			+ "click NextStage;show;click Stage2;wait 3.1;click MainMenu;show none;wait 5;show Main");
		Assert.Contains("PausePanel: on", s[0]);
		Assert.Contains("GamePlayPanel: off", s[0]);
		// Pausing leaves the time scale at 0.02, so any wait while paused advances scripts fifty
		// times slower.
		Assert.Contains("timeScale=0.02", s[0]);
		Assert.Contains("ad: admob native Native2 280x80 TOP_RIGHT", s[0]);
		Assert.Contains("GamePlayPanel: on", s[1]);
		Assert.Contains("timeScale=1", s[1]);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.extremestunts", s[2]);
		// Restart reloads the play level, so a second "level: 2" line appears.
		Assert.Contains("level: 2", s[2]);
		Assert.Contains("level=2 timeScale=1", s[2]);
		Assert.Contains("StagesPanel: on", s[3]);
		Assert.Contains("MainPanel: off", s[3]);
		Assert.Contains("level=0", s[4]);
		Assert.Contains("MainPanel: on", s[5]);
	}

	[Fact]
	public void StuntCameras () {
		string[] s = Shows("MenuManager", Stage(4) + "enter BrickBreaker;show;enter BackTomainCamera;show;enter SecondCamera;show;exit SecondCamera;show");
		Assert.Contains("Stage4Camera: on", s[0]);
		Assert.Contains("MainCam: off", s[0]);
		Assert.Contains("Stage4Camera: off", s[1]);
		Assert.Contains("MainCam: on", s[1]);
		Assert.Contains("Camera off", s[2]);
		// Exactly one of SecondCam and SecondCam2 is on while some Camera component is disabled.
		Assert.Equal(1, Count(s[2], "SecondCam2?: on"));
		Assert.Contains("timeScale=0.5", s[2]);
		Assert.DoesNotContain("Camera off", s[3]);
		Assert.Equal(0, Count(s[3], "SecondCam2?: on"));
		Assert.Contains("timeScale=1", s[3]);
	}

	[Fact]
	public void Crash () {
		string[] s = Shows("MenuManager", Stage(1) + "show none;enter GameOver;show");
		Assert.Contains("ad: admob native Native3 280x250 BOTTOM_LEFT", s[1]);
		Assert.Contains("ad: admob native Native2 280x80 TOP_RIGHT", s[1]);
		Assert.Equal("heyzap interstitial", FullScreenAds(s[1]));
		Assert.Contains("FailPanel: on", s[1]);
		Assert.Contains("GamePlayPanel: off", s[1]);
		Assert.Contains("timeScale=0.3", s[1]);
	}

	[Fact]
	public void Finish () {
		string[] s = Shows("MenuManager", Stage(3) + "enter Finish;show;wait 4.9;show Finish;wait 0.2;show Finish;click NextStage;show StageLock");
		// Finishing saves Stage3=1 at once; the finish panel appears between 4.94 s and 5.16 s
		// after the enter, with the show frames counted in.
		Assert.Contains("prefs: Stage3=1", s[0]);
		Assert.Contains("SecondCam3: on", s[0]);
		Assert.Contains("GamePlayPanel: off", s[0]);
		Assert.Contains("FinishPanel: off", s[1]);
		Assert.Contains("FinishPanel: on", s[2]);
		Assert.Contains("timeScale=0.02", s[2]);
		Assert.Contains("StageLock4: off", s[3]);
		Assert.Equal(13, Count(s[3], "StageLock\\d+: on"));
	}

	[Fact]
	public void Locks_OpenOnValueOneOfTheStageBefore () {
		string[] s = Shows("MenuManager", Stage(1) + "enter Finish;wait 5.1;click NextStage;click Stage14;wait 3.1;enter Finish;wait 5.1;click NextStage;show StageLock");
		Assert.Contains("prefs: Stage1=1, Stage14=1", s[0]);
		Assert.Contains("StageLock2: off", s[0]);
		Assert.Contains("StageLock15: off", s[0]);
		Assert.Equal(12, Count(s[0], "StageLock\\d+: on"));
	}

	[Fact]
	public void FullScreenAds_FallBackInOrder () {
		// In these runs each network's slot shows once and is not loaded again, so repeated
		// requests move down the order heyzap interstitial, heyzap video, unityads video, applovin
		// interstitial.
		Assert.Equal("unityads video,applovin interstitial", FullScreenAds(Shows("MenuManager", Stage(1) + "show none;click Puase;click Resume;click Puase")[1]));
		string gameOver = Shows("MenuManager", Stage(1) + "show none;enter GameOver;enter GameOver;enter GameOver;enter GameOver")[1];
		Assert.Equal("heyzap interstitial,heyzap video,unityads video,applovin interstitial", FullScreenAds(gameOver));
		string finish = Shows("MenuManager", Stage(1) + "show none;enter Finish;wait 5.1;enter Finish;wait 50.1")[1];
		Assert.Equal("unityads video,applovin interstitial", FullScreenAds(finish));
	}
}
