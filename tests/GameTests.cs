/*
 * Drives the game's main scene end to end through text commands. Each test starts from the
 * constructor, which sends console output to a buffer, registers MainScene.Build as level 0, loads
 * it and runs one engine step. Tests then pass Host command lines through Do and check the scene
 * through active-object lookups, drawn alpha, label text and the log lines that sounds and ads
 * print. Parallel runs are switched off at assembly level because Engine's object list, its levels
 * and the console writer are static and shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads the example's main scene and drives it with the host's typed lines.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Collects everything the scene prints, sound and ad log lines included; xUnit builds a new
    /// GameTests for each test, so every test gets a fresh writer.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Whatever the load and this first step print stays in output until the first Do clears it,
    /// and the banner test reads it from there.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Engine.levels[0] = MainScene.Build;
        Application.LoadLevel(0);
        Engine.Step();
    }

    private string Do(params string[] lines)
    {
        // Clearing the builder rather than swapping the writer keeps Console writing into the same
        // StringWriter, so the returned text holds only what these lines printed.
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            Host.Execute(line);
        }
        return output.ToString();
    }

    /// <summary>
    /// One second is what the start test shows the splash needs before MainMenu exists.
    /// </summary>
    private void Menu()
    {
        Do("click GameController StartButtonPress", "wait 1");
    }

    private static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// Any Graphic works, Image or Text. Find skips inactive objects, so an object that is missing
    /// or inactive makes this throw instead of giving 0.
    /// </summary>
    private static float Alpha(string name)
    {
        return Find(name).GetComponent<Graphic>().drawnAlpha;
    }

    private static string Label(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    private static float Volume()
    {
        return Find("GameController").GetComponent<AudioSource>().volume;
    }

    private static int Count(string text, string line)
    {
        // Escaping makes dots and parentheses in the line match literally, and only
        // non-overlapping occurrences are counted.
        return Regex.Matches(text, Regex.Escape(line)).Count;
    }

    [Fact]
    public void StartSpinsTheSplashThenShowsTheMenu()
    {
        // Half a second after the press, the splash's z rotation is expected at 180, compared to
        // one decimal place, and the menu is still absent.
        Assert.Contains("sound: Click", Do("click GameController StartButtonPress", "wait 0.5"));
        Assert.Equal(180f, Find("Splash").transform.eulerAngles.z, 1);
        Assert.Null(Find("MainMenu"));
        Do("wait 0.5");
        Assert.NotNull(Find("MainMenu"));
        Assert.Null(Find("Splash"));
        Assert.Null(Find("StartButton"));
    }

    [Fact]
    public void EachLearningPanelOpensFromTheMenu()
    {
        Menu();
        Do("wait 0.1");
        // Only 0.1 s after the menu appears, the colours button is expected partway through a
        // fade, strictly between full and none.
        Assert.InRange(Alpha("ColorsGameButton"), 0.2f, 0.9f);
        foreach (string panel in new[] { "Letters", "Numbers", "Notes", "Animals", "Fruit", "Shapes", "Days", "Colors" })
        {
            Do("click GameController " + panel + "ButtonPress");
            Assert.Equal(0f, Alpha(panel));
            Assert.Null(Find("MainMenu"));
            // The notes panel is expected to mute the controller's AudioSource, and every other
            // panel to leave it at 0.4.
            Assert.Equal(panel == "Notes" ? 0f : 0.4f, Volume());
            Do("click GameController BackButtonPressed");
        }
    }

    [Fact]
    public void EveryThirdOpeningShowsAFullScreenAd()
    {
        Menu();
        List<int> shown = new List<int>();
        for (int opening = 1; opening <= 9; opening++)
        {
            // Odd openings use the days panel and even ones the calendar game, so ads at 3, 6 and
            // 9 show that one count spans both routes rather than one per route.
            string open = opening % 2 == 0 ? "CalendarGameButtonPressed" : "DaysButtonPress";
            if (Do("click GameController " + open, "click GameController BackButtonPressed").Contains("interstitial ad shown"))
            {
                shown.Add(opening);
            }
        }
        Assert.Equal(new[] { 3, 6, 9 }, shown);
    }

    [Fact]
    public void LettersShowOverAFadingColourAndPlayTheirClips()
    {
        Menu();
        Do("click GameController LettersButtonPress", "click Letters ButtonPressed A");
        Assert.Equal("A", Label("AnswerText"));
        Assert.Equal(0f, Alpha("Answer"));
        Do("wait 0.1");
        Assert.Equal(0.3f, Alpha("Answer"), 3);
        Assert.Contains("sound: C", Do("click Letters PlayAudio 2"));
        Do("click GameController BackButtonPressed", "click GameController NotesButtonPress");
        Assert.Contains("sound: Do", Do("click Notes PlayAudio 0"));
    }

    [Fact]
    public void NumbersShowTheirWordAndOtherInputOnlyItself()
    {
        Menu();
        Do("click GameController NumbersButtonPress", "click Numbers ButtonPressed 7");
        // The label is the number, a newline, then its word; 12 has no word, so only "12" and the
        // newline remain.
        Assert.Equal("7\nSEVEN", Label("AnswerText"));
        Do("click Numbers ButtonPressed 12");
        Assert.Equal("12\n", Label("AnswerText"));
    }

    [Fact]
    public void PicturesAndTheirColourFadeInAtEachPress()
    {
        Menu();
        Do("click GameController AnimalsButtonPress");
        // With a single colour in the list, any colour the panel picks is opaque red. The second
        // pass of the loop checks that pressing the same picture again starts both fades over from
        // 0.
        Find("Animals").GetComponent<AnimalsController>().colors = new[] { new Color(1f, 0f, 0f, 1f) };
        for (int press = 0; press < 2; press++)
        {
            Do("click Animals ButtonPressed 1");
            Assert.Equal("Cat", Label("AnswerText"));
            Assert.Equal(0f, Alpha("Answer"));
            Assert.Equal(0f, Alpha("Cat"));
            Do("wait 0.1");
            Assert.Equal(0.3f, Alpha("Answer"), 3);
            Assert.Equal(0.3f, Alpha("Cat"), 3);
        }
    }

    [Fact]
    public void DaysShowTheirNameAndADayOutsideTheWeekKeepsTheLabel()
    {
        Menu();
        Do("click GameController DaysButtonPress", "click Days ButtonPressed 3");
        // 3 gives Tuesday, so day numbering starts at Sunday as 1; 9 is past the week and leaves
        // the previous label.
        Assert.Equal("3\nTuesday", Label("AnswerText"));
        Do("click Days ButtonPressed 9");
        Assert.Equal("3\nTuesday", Label("AnswerText"));
    }

    [Fact]
    public void ColoursShowTheNamedColourAndAnIndexAbove12KeepsTheLabel()
    {
        Menu();
        Do("click GameController ColorsButtonPress", "click Colors ButtonPressed 5");
        Assert.Equal("Blue", Label("AnswerText"));
        // Colour 5 is expected as pure blue with its colour alpha still 0 right after the press.
        Assert.Equal(new Color(0f, 0f, 1f, 0f), Find("Answer").GetComponent<Image>().color);
        Do("wait 0.1");
        Assert.Equal(0.3f, Alpha("Answer"), 3);
        Do("click Colors ButtonPressed 13");
        Assert.Equal("Blue", Label("AnswerText"));
    }

    [Fact]
    public void ClosingAnAnswerFadesItOutAndTheNextIsSeenAgain()
    {
        Menu();
        foreach (string[] run in new[] { new[] { "Letters", "A", "B", "AnswerText" }, new[] { "Shapes", "0", "0", "Circle" } })
        {
            // Each run names the panel, the first press, the second press and the picture whose
            // alpha is checked; Letters has no picture, so it checks AnswerText twice. The 0.4 s
            // wait lets the answer fully appear, then 0.16 s into closing the text is expected
            // about half faded and after 0.32 s the answer is gone.
            Do("click GameController " + run[0] + "ButtonPress", "click " + run[0] + " ButtonPressed " + run[1], "wait 0.4", "click Close ButtonPressed", "wait 0.16");
            Assert.InRange(Alpha("AnswerText"), 0.4f, 0.6f);
            Do("wait 0.16");
            Assert.Null(Find("Answer"));
            Do("click " + run[0] + " ButtonPressed " + run[2]);
            Assert.Equal(0f, Alpha("Answer"));
            Do("wait 0.4");
            Assert.Equal(1f, Alpha("Answer"));
            Assert.Equal(1f, Alpha(run[3]));
            Assert.Equal(1f, Alpha("AnswerText"));
            Do("click GameController BackButtonPressed");
        }
    }

    [Fact]
    public void BackRemovesSpawnedThingsAndReturnsToTheMenu()
    {
        Menu();
        Do("click GameController NotesButtonPress", "click GameController BackButtonPressed");
        Assert.Equal(0.4f, Volume());
        Do("click GameController AnimalGameButtonPressed", "wait 3");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("GameStaffs").Length);
        // The extra 0.02 s wait lets the deferred Destroy calls, queued for the end of a later
        // step, take effect before the count.
        Do("click GameController BackButtonPressed", "wait 0.02");
        Assert.Empty(GameObject.FindGameObjectsWithTag("GameStaffs"));
        Assert.All(Find("GameController").GetComponent<GameController>().gamePanels, p => Assert.False(p.activeSelf));
        Assert.NotNull(Find("MainMenu"));
    }

    [Fact]
    public void EachMiniGameOpensWithOnlyItsCanvas()
    {
        Menu();
        GameObject[] panels = Find("GameController").GetComponent<GameController>().gamePanels;
        string[] games = { "Letter", "Number", "Animal", "Calendar", "Shapes", "Fruit", "Color" };
        for (int i = 0; i < games.Length; i++)
        {
            Do("click GameController " + games[i] + "GameButtonPressed");
            // Game i is expected to activate exactly panels 8 + 2i and 9 + 2i: the letter game 8
            // and 9, the colour game (i = 6) 20 and 21.
            Assert.Equal(new[] { 8 + 2 * i, 9 + 2 * i }, Enumerable.Range(0, panels.Length).Where(p => panels[p].activeSelf));
            Do("click GameController BackButtonPressed");
        }
    }

    /// <summary>
    /// Gathers falling objects of both kinds: items tagged Top and bombs tagged Bomba.
    /// </summary>
    private static GameObject[] Falling()
    {
        return GameObject.FindGameObjectsWithTag("Top").Concat(GameObject.FindGameObjectsWithTag("Bomba")).ToArray();
    }

    [Fact]
    public void CatchGameCountsItemsUntilTimeIsUpThenOffersRestart()
    {
        Menu();
        // The mouse command places the pointer at pixel (100, 240), and the hat is expected to
        // follow it to that pixel's world x through Camera.main.
        Do("click GameController LetterGameButtonPressed", "mouse 100 240", "click LettersGame StartaBas", "wait 0.04");
        GameObject hat = Find("Hat");
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(100f, 240f, 0f)).x, hat.transform.position.x);
        Assert.Null(Find("Start"));
        // Counting from StartaBas, one falling object is expected by 1.02 s and two by 3.02 s.
        Do("wait 0.98");
        Assert.Single(Falling());
        Do("wait 2");
        Assert.Equal(2, Falling().Length);
        OyunKontrolcusu game = Find("LettersGame").GetComponent<OyunKontrolcusu>();
        // A copy of the first falling item placed right on the hat is expected to be caught within
        // the next 0.04 s for 10 points.
        UnityEngine.Object.Instantiate(game.dusenNesneler[0], hat.transform.position, Quaternion.identity);
        Do("wait 0.04");
        Assert.Equal("Skor\n10", Label("Score"));

        // 0.04 + 0.98 + 2 + 0.04 + 19.84 = 22.9 s after StartaBas, the timer is expected at
        // exactly 0; GameOver appears only 0.2 s later and Restart a second after that.
        Do("wait 19.84");
        Assert.Equal(0f, game.zaman);
        Assert.Equal("Time:\n0", Label("Time"));
        Assert.Null(Find("GameOver"));
        Do("wait 0.2");
        Assert.NotNull(Find("GameOver"));
        Assert.Null(Find("Restart"));
        Do("wait 1");
        Assert.NotNull(Find("Restart"));
        Assert.Null(Find("Back"));
        Do("wait 0.3", "click LettersGame RestartaBas");
        Assert.NotNull(Find("Back"));
        Assert.NotNull(Find("Start"));
        Assert.Null(Find("GameOver"));
        Assert.Null(Find("Restart"));
    }

    [Fact]
    public void ABombCostsTwiceAnItemAndTheScoreGoesBelowZero()
    {
        Menu();
        Do("click GameController FruitGameButtonPressed", "click FruitGame StartaBas", "wait 0.02");
        OyunKontrolcusu game = Find("FruitGame").GetComponent<OyunKontrolcusu>();
        // Single throws unless exactly one falling item is tagged Bomba. Landing on the hat, the
        // bomb is expected to take 20 from a score of 0 and then be destroyed.
        UnityEngine.Object bomb = UnityEngine.Object.Instantiate(game.dusenNesneler.Single(i => i.tag == "Bomba"), Find("Hat").transform.position, Quaternion.identity);
        Do("wait 0.04");
        Assert.Equal("Skor\n-20", Label("Score"));
        Assert.DoesNotContain(bomb, Engine.objects);
    }

    [Fact]
    public void BalloonsRiseInOrderAndATouchPopsOneWithItsNumbersSound()
    {
        Menu();
        Do("click GameController NumberGameButtonPressed", "click NumbersGame StartaBas", "wait 5");
        GameObject[] balloons = GameObject.FindGameObjectsWithTag("GameStaffs");
        // FindGameObjectsWithTag keeps the order of Engine.objects, and Instantiate appends, so
        // the balloons come back in the order they were created.
        Assert.Equal(new[] { "Balloon1(Clone)", "Balloon2(Clone)", "Balloon3(Clone)" }, balloons.Select(b => b.name));
        Assert.True(balloons[0].transform.position.y > -4.5f);
        Vector3 at = balloons[2].transform.position;
        // The world position becomes a touch pixel as 400 + 48x and 240 + 48y, for example (1, -2)
        // gives (448, 144). The invariant culture keeps a decimal point in the command whatever
        // the machine's locale.
        string said = Do(string.Format(CultureInfo.InvariantCulture, "touch {0} {1}", 400f + at.x * 48f, 240f + at.y * 48f), "wait 0.02");
        Assert.Contains("sound: Three", said);
        Assert.Null(Find("Balloon3(Clone)"));
        Assert.NotNull(Find("Pop(Clone)"));
        Assert.Equal("Skor\n10", Label("Score"));
        Do("wait 1");
        Assert.Null(Find("Pop(Clone)"));

        // After 5 + 0.02 + 1 + 17.2 = 23.22 s since StartaBas, the timer is expected at 0 and
        // GameOver shown.
        Do("wait 17.2");
        Assert.Equal("Time:\n0", Label("Time"));
        Assert.NotNull(Find("GameOver"));
        Do("wait 1.3", "click NumbersGame RestartaBas");
        Assert.NotNull(Find("Start"));
        Assert.Null(Find("GameOver"));
        // Starting again after a restart is expected to reset the score to 0.
        Do("click NumbersGame StartaBas", "wait 0.02");
        Assert.Equal("Skor\n0", Label("Score"));
    }

    [Fact]
    public void AnimalsParadeLeftSayTheirNameWhenTappedAndLeaveAtTheEdge()
    {
        Menu();
        Do("click GameController AnimalGameButtonPressed");
        GameObject lion = Find("Lion(Clone)");
        Do("wait 2.5");
        Assert.NotNull(Find("Elephant(Clone)"));
        Assert.Equal(4f, lion.transform.position.x, 3);
        Assert.Contains("sound: Lion", Do("tap Lion(Clone)", "wait 1"));
        // One second after the tap the lion's scale is expected at 2, and another second later it
        // is back to 1.
        Assert.Equal(2f, lion.transform.localScale.x);
        Do("wait 1");
        Assert.Equal(1f, lion.transform.localScale.x);
        Do("wait 4");
        Assert.DoesNotContain(lion, Engine.objects);
    }

    [Fact]
    public void CalendarCardIsThrownAndTheNextDayAppearsBeneath()
    {
        Menu();
        Do("click GameController CalendarGameButtonPressed");
        GameObject sunday = Find("Sunday(Clone)");
        Assert.Contains("sound: Sunday", Do("tap CalendarGame", "wait 1"));
        Assert.Equal(1.2f, sunday.transform.localScale.x);
        Assert.True(sunday.transform.position.y < -1f);
        GameObject monday = Find("Monday(Clone)");
        // Monday is expected one sorting step behind, at order -1, resting at y 0 while the thrown
        // Sunday card has dropped below -1.
        Assert.Equal(-1, monday.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(0f, monday.transform.position.y);
    }

    [Fact]
    public void BannerLoadsAtTheBottomLogsItsEventsAndHides()
    {
        // Without a Do, this reads only what the constructor's load and first step printed.
        string loaded = output.ToString();
        Assert.Contains("banner ad shown at Bottom", loaded);
        Assert.Equal(1, Count(loaded, "HandleAdLoaded event received."));
        Assert.Contains("banner ad hidden", Do("click Ads HideAd"));
    }

    [Fact]
    public void MainSceneCallReloadsTheSceneAndItsBannerOnce()
    {
        Menu();
        // Within one step of the reload, the log is expected to show exactly one new banner load
        // and one removal, so the banner is not doubled.
        string said = Do("click GameController MainSceneCall", "wait 0.02");
        Assert.NotNull(Find("Splash"));
        Assert.Null(Find("MainMenu"));
        Assert.Equal(1, Count(said, "HandleAdLoaded event received."));
        Assert.Equal(1, Count(said, "banner ad removed"));
    }
}
