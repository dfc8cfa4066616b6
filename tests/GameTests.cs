/*
 * Each test calls Play to build a fresh level and run its first frame, then steps 1/60-second
 * frames through Frame, Touch and Click, which set the next frame's touches or click before
 * stepping. Results come from FPSInputController's static fields, Time.timeScale, GUI.drawn (the
 * last frame's drawing), and console text captured in a StringWriter. Printed returns that text
 * and empties it, so each check sees only the output since the previous call. Test parallelization
 * is turned off because all the tests share the same static engine state.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the level that the example host builds through the engine stand-in's frames, touches and
// clicks. The engine's state is static, as Unity's is, so each test sets what it needs first.
public class GameTests
{
    readonly StringWriter output = new();
    /// <summary>
    /// Play sets this, and it points to the current level's player controller.
    /// </summary>
    FPSInputController input;

    /// <summary>
    /// Resets every shared setting that some test changes, then runs one frame so that Start reads
    /// the prefs given here.
    /// </summary>
    void Play(int birds = 3, RuntimePlatform platform = RuntimePlatform.LinuxPlayer, params (string key, int value)[] prefs)
    {
        // Console is redirected on every Play, because xUnit makes a new class instance for each
        // test and so a new writer.
        Console.SetOut(output);
        Screen.width = 1024;
        Screen.height = 768;
        Time.timeScale = 1;
        Advertisement.loaded = true;
        Application.platform = platform;
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        input = Level.Build(birds);
        Frame();
    }

    static void Frame(int count = 1)
    {
        // Each frame adds 1/60 × Time.timeScale to Time.time, so at a timeScale of 0 the frame
        // count grows but time stays still.
        for (int i = 0; i < count; i++) Engine.Frame(1 / 60f);
    }

    static void Touch(float x, float y, TouchPhase phase)
    {
        // Replaces the touches with this single touch instead of appending to them as the host
        // does. The frame clears the touches again afterwards.
        Input.touches = [new Touch { position = new Vector2(x, y), phase = phase }];
        Frame();
    }

    static void Click(float x, float y)
    {
        // The click is in screen pixels with the origin at the top left, and the first GUI.Button
        // under it takes it.
        GUI.click = new Vector2(x, y);
        Frame();
    }

    static void Hit(int count = 1)
    {
        for (int i = 0; i < count; i++) { FPSInputController.score++; EnemyCounter.enemies--; }
    }

    /// <summary>
    /// This is a prefix match, so "Label : 1/3" matches the whole drawn line, which also carries
    /// the rectangle.
    /// </summary>
    static bool Drawn(string line) => GUI.drawn.Any(l => l.StartsWith(line));

    string Printed()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// Counts the occurrences of part: "a x a" split by "a" gives 3 pieces, so the count is 2.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void StartResetsTheLevel()
    {
        // These stale values are set first so that the asserts prove the level's Start resets
        // them.
        FPSInputController.health = -5;
        FPSInputController.score = 7;
        FPSInputController.game_Over = FPSInputController.level_Complete = FPSInputController.game_pause = true;
        Application.targetFrameRate = 0;
        Play();
        Assert.Equal(200f, FPSInputController.health);
        Assert.Equal(0, FPSInputController.score);
        Assert.False(FPSInputController.game_Over || FPSInputController.level_Complete || FPSInputController.game_pause);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Null(GameObject.Find("Sound"));
        var printed = Printed();
        Assert.Contains("Ads started", printed);
        Assert.Contains("Interstitial requested", printed);
    }

    [Fact]
    public void DragInTheLeftHalfAims()
    {
        Play();
        var before = input.transform.localEulerAngles;
        // x 100 is in the left half of the 1024-pixel-wide screen. The Began touch only sets the
        // origin, and the Moved touch then drags by (60, 30).
        Touch(100, 300, TouchPhase.Began);
        Touch(160, 330, TouchPhase.Moved);
        var after = input.transform.localEulerAngles;
        Assert.NotEqual(before, after);
        // x 700 is in the right half, so the same drag must leave the view unchanged.
        Touch(700, 300, TouchPhase.Began);
        Touch(760, 330, TouchPhase.Moved);
        Assert.Equal(after, input.transform.localEulerAngles);
    }

    [Fact]
    public void FireButtonShootsAndLetsEnemiesAttack()
    {
        Play(platform: RuntimePlatform.Android);
        // The point (900, 100) lies inside the fire button's rectangle, which Level builds at x
        // 824–1024, y 0–200.
        Touch(900, 100, TouchPhase.Began);
        Assert.Contains("Sound: shootSound", Printed());
        Assert.Equal("FirePressed", input.btn_GUITexture.texture.name);
        Assert.False(FPSInputController.emeniesStartAttack);
        Frame(13);
        Assert.True(FPSInputController.emeniesStartAttack);
        Touch(900, 100, TouchPhase.Ended);
        Assert.Equal("FireNormal", input.btn_GUITexture.texture.name);
    }

    [Fact]
    public void FingerKeptOnTheFireButtonFiresOncePerInterval()
    {
        Play(platform: RuntimePlatform.Android);
        Touch(900, 100, TouchPhase.Began);
        // Play's frame runs at t = 1/60 and the Began frame fires at t = 2/60, so the next shot is
        // due at 32/60. The first 20 frames end at 22/60 without firing, and the next 20 reach
        // 42/60, so exactly one more shot comes at 32/60.
        for (int i = 0; i < 20; i++) Touch(900, 100, TouchPhase.Stationary);
        Assert.Equal(1, Count(Printed(), "Sound: shootSound"));
        for (int i = 0; i < 20; i++) Touch(900, 100, TouchPhase.Stationary);
        Assert.Equal(1, Count(Printed(), "Sound: shootSound"));
    }

    [Fact]
    public void FireButtonIsIdleWhilePaused()
    {
        Play(platform: RuntimePlatform.Android);
        // (940, 120) is the pause button, and the fire touch that follows must do nothing.
        Click(940, 120);
        Touch(900, 100, TouchPhase.Began);
        Assert.DoesNotContain("Sound: shootSound", Printed());
        Assert.Equal("FireNormal", input.btn_GUITexture.texture.name);
    }

    [Fact]
    public void MouseFiresOnTheDesktopOnly()
    {
        Play();
        input.gameObject.SendMessage("OnMouseUp");
        Assert.Contains("Sound: shootSound", Printed());
        // A second Play switches to Android on a fresh level, and there the same message must not
        // fire.
        Play(platform: RuntimePlatform.Android);
        input.gameObject.SendMessage("OnMouseUp");
        Assert.DoesNotContain("Sound: shootSound", Printed());
    }

    [Fact]
    public void HudShowsTheMissionsBirdAndTheCountScaledToTheScreen()
    {
        // With mission 2 the HUD draws the seagull texture, and one hit of three birds shows 1/3.
        Play(prefs: ("SelectMission", 2));
        Hit();
        Frame();
        Assert.True(Drawn("DrawTexture seagullTexture"));
        Assert.True(Drawn("Label : 1/3"));
        // Doubling the screen from 1024×768 makes the pause button expected at twice its
        // coordinates, (1880, 240), so this checks that the GUI scales to the screen.
        Screen.width = 2048;
        Screen.height = 1536;
        Click(1880, 240);
        Assert.True(FPSInputController.game_pause);
    }

    [Fact]
    public void PauseFreezesShowsAnAdAndResumes()
    {
        Play();
        Click(940, 120);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Drawn("DrawTexture bgPause"));
        Assert.Contains("Ad shown", Printed());
        // (100, 380) is the resume button while the game is paused.
        Click(100, 380);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(FPSInputController.game_pause);
    }

    [Fact]
    public void HealthBelowZeroEndsTheGameAndRestartReloads()
    {
        // With FX at 0 the death sound plays, and the next test shows that FX at 1 silences it.
        Play(prefs: ("FX", 0));
        FPSInputController.health = -1;
        Frame();
        Assert.True(FPSInputController.game_Over);
        Assert.Equal(0f, Time.timeScale);
        var printed = Printed();
        Assert.Contains("Sound: playerDeathSound", printed);
        Assert.Contains("Interstitial shown", printed);
        // A known loadedLevel makes the reload visible as "Level loaded: 3" once restart at (100,
        // 380) is clicked.
        Application.loadedLevel = 3;
        Click(100, 380);
        Assert.Contains("Level loaded: 3", Printed());
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HealthAtZeroIsNotGameOverAndFxOffIsSilent()
    {
        Play(prefs: ("FX", 1));
        // A health of exactly 0 must not end the game, because only a negative health does.
        FPSInputController.health = 0;
        Frame();
        Assert.False(FPSInputController.game_Over);
        FPSInputController.health = -1;
        Frame();
        Assert.True(FPSInputController.game_Over);
        Assert.DoesNotContain("playerDeathSound", Printed());
    }

    [Fact]
    public void LastBirdCompletesTheMissionAfterATenthOfASecond()
    {
        Play();
        Hit(3);
        Frame();
        Assert.False(FPSInputController.level_Complete);
        // Eight frames after the hits, 8/60 ≈ 0.13 s, the tenth of a second has passed, while the
        // first frame alone has not reached it.
        Frame(7);
        Assert.True(FPSInputController.level_Complete);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Drawn("DrawTexture bgMissionComplete"));
        Assert.Contains("Interstitial shown", Printed());
    }

    [Fact]
    public void CompletionWaitDoesNotRunOutWhilePaused()
    {
        Play();
        Click(940, 120);
        Hit(3);
        // While the game is paused, timeScale is 0 and Time.time stays still, so the completion
        // wait cannot end in these 20 frames.
        Frame(20);
        Assert.False(FPSInputController.level_Complete);
        Click(100, 380);
        Frame(7);
        Assert.True(FPSInputController.level_Complete);
    }

    string NextLevel(int mission, int night)
    {
        // With one bird, a single hit and 8 frames complete the level, and (100, 480) then clicks
        // its next button.
        Play(1, prefs: [("SelectMission", mission), ("SelectLevel", 4), ("night", night)]);
        Hit();
        Frame(8);
        Click(100, 480);
        return Printed();
    }

    [Fact]
    public void NextButtonUnlocksAndLoadsTheNextLevel()
    {
        // The newline tells "Game" apart from "Game_N". Mission 2 level 4 unlocks Level_2_5 and
        // moves SelectLevel to 5.
        Assert.Contains("Level loaded: Game\n", NextLevel(2, 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_2_5"));
        Assert.Equal(5, PlayerPrefs.GetInt("SelectLevel"));
        // An ad not yet ready when the next level loads is shown there once it is.
        Play(1, prefs: [("SelectMission", 2), ("SelectLevel", 4)]);
        Hit();
        Frame(8);
        Advertisement.loaded = false;
        Click(100, 480);
        // Building the level again stands in for the next level's load, so that level's frames can
        // show the ad once it becomes ready.
        Level.Build(1);
        Frame();
        Advertisement.loaded = true;
        Frame();
        Assert.Contains("Ad shown", Printed());
    }

    [Fact]
    public void NextLevelAtNightAndOutsideTheMissions()
    {
        Assert.Contains("Level loaded: Game_N", NextLevel(2, 1));
        Assert.Equal(1, PlayerPrefs.GetInt("Level_2_5N"));
        // Mission 9 loads nothing and leaves SelectLevel at 4.
        Assert.DoesNotContain("Level loaded", NextLevel(9, 0));
        Assert.Equal(4, PlayerPrefs.GetInt("SelectLevel"));
    }

    [Fact]
    public void NightVisionButtonSwitchesAtNightOnly()
    {
        Play(prefs: ("night", 1));
        // (80, 500) is the night-vision button, and each click switches the effect.
        Click(80, 500);
        Assert.True(input.nightVision.enabled);
        Click(80, 500);
        Assert.False(input.nightVision.enabled);
        Play();
        Assert.False(Drawn("Button dis_infraredButton") || Drawn("Button infraredButton"));
    }

    [Fact]
    public void MenuButtonsShowTheInterstitialAndLoadTheMenu()
    {
        Play();
        Click(940, 120);
        // The menu button is at y 580 on the pause and complete screens and at y 530 on the
        // game-over screen.
        AssertMenu(580);
        Play();
        FPSInputController.health = -1;
        Frame();
        AssertMenu(530);
        Play(1);
        Hit();
        Frame(8);
        AssertMenu(580);
    }

    void AssertMenu(float y)
    {
        // The output so far is thrown away so that the asserts see only what the menu click
        // printed.
        Printed();
        Click(100, y);
        var printed = Printed();
        Assert.Contains("Interstitial shown", printed);
        Assert.Contains("Level loaded: mainmenu", printed);
        Assert.Equal(1f, Time.timeScale);
    }
}
