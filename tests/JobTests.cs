/*
 * Tests run the game's scripts on the stub engine. Each test builds objects by hand and lets
 * SetActive or AddComponent call Awake, OnEnable and OnDisable. Engine.Step calls Start,
 * FixedUpdate and Update, and the test then checks texts, positions, scales or static flags.
 * Static fields, PlayerPrefs, the UI culture and the stub's object list outlive a test, so xUnit's
 * per-test constructor clears the objects and sets an English culture, and the assembly runs its
 * tests one at a time.
 */
using System.Globalization;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        SceneManager.LoadScene("Game");
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
    }

    /// <summary>
    /// AddComponent on an active object calls Awake and OnEnable at once, so an inactive object
    /// lets a test set fields before they run.
    /// </summary>
    static GameObject Inactive()
    {
        var g = new GameObject();
        g.SetActive(false);
        return g;
    }

    static Score Board()
    {
        var board = Inactive();
        var score = board.AddComponent<Score>();
        score.topTextMesh = new GameObject().AddComponent<TextMesh>();
        score.botTextMesh = new GameObject().AddComponent<TextMesh>();
        board.SetActive(true);
        return score;
    }

    [Fact]
    public void ScoreBoardShowsAndResetsTheScore()
    {
        var score = Board();
        Score.top = 3;
        Score.bot = 2;
        // No frame runs between the assignments and this check, so setting the static scores must
        // update the texts by itself.
        Assert.Equal(("3", "2"), (score.topTextMesh.text, score.botTextMesh.text));
        Score.ResetScore();
        Assert.Equal((0, "0"), (Score.top, score.botTextMesh.text));
    }

    [Fact]
    public void GoalBannerWaitsForThePauseWindowThenHides()
    {
        var window = new GameObject();
        var goal = Inactive();
        var animation = goal.AddComponent<Animation>();
        goal.AddComponent<GoalShow>().windowPause = window;
        Pause.pause = Buttons.stop = true;
        goal.SetActive(true);
        // Sixty frames exceed the 50 that the default one-second clip takes at 0.02 a frame, so
        // the banner must stay, at speed 0, while the pause window is active.
        for (int i = 0; i < 60; i++)
            Engine.Step();
        Assert.True(goal.activeSelf && animation.state.speed == 0);

        window.SetActive(false);
        Engine.Step();
        Assert.True(goal.activeSelf);
        // At speed 1 the clip needs 1 / 0.02 = 50 advances; 52 more frames leave room for float
        // rounding before the banner and both flags must be cleared.
        for (int i = 0; i < 52; i++)
            Engine.Step();
        Assert.False(goal.activeSelf || Pause.pause || Buttons.stop);
    }

    [Fact]
    public void RestartPutsThePuckBackAndTheScoreToZero()
    {
        var score = Board();
        Score.top = 4;
        var body = new GameObject().AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(3, 1);
        // One frame moves the body by (3, 1) × 0.02 = (0.06, 0.02), so the reset has a position to
        // undo.
        Engine.Step();
        body.isKinematic = true;
        var restart = new GameObject().AddComponent<RestartOnDisable>();
        restart.puck = body.gameObject.AddComponent<PauseObjects>();
        Pause.pause = Buttons.stop = true;
        // Deactivation runs OnDisable at once; the puck must be back at x 0 and no longer
        // kinematic, with the score text at 0.
        restart.gameObject.SetActive(false);
        Assert.Equal((0f, false, "0"), (body.transform.position.x, body.isKinematic, score.topTextMesh.text));
        Assert.False(Pause.pause || Buttons.stop);
    }

    [Fact]
    public void ResultScreenShowsTheScore()
    {
        Board();
        Score.top = 5;
        Score.bot = 1;
        new GameObject().AddComponent<MyAppodeal>();
        var result = Inactive();
        var text = result.AddComponent<Text>();
        result.AddComponent<ResultScore>();
        result.SetActive(true);
        Engine.Step();
        Assert.Equal("5-1", text.text);
    }

    [Theory]
    [InlineData("Splash", "Menu")]
    [InlineData("Game", "Game")]
    public void AdsShowTheBannerAndLeaveSplashWhenNoInterstitialLoads(string scene, string next)
    {
        SceneManager.LoadScene(scene);
        var ads = new GameObject().AddComponent<MyAppodeal>();
        // The stub reports a failed interstitial load inside initialize, so after one frame Splash
        // must give way to Menu, while Game stays.
        Engine.Step();
        Assert.Equal((next, true), (SceneManager.GetActiveScene().name, Appodeal.bannerShown));
        ads.ShowADS("HideBanner");
        Assert.False(Appodeal.bannerShown);
    }

    [Theory]
    [InlineData(true, 1, 2f, true)]
    [InlineData(true, 1, 4f, false)]
    [InlineData(true, 0, 2f, false)]
    [InlineData(false, 1, 2f, false)]
    public void MagnetPullsThePuckOnlyWhenOnAndNear(bool enable, int bonusType, float distance, bool pulled)
    {
        MagnetPower.Club = new GameObject();
        MagnetPower.Club.transform.position = new Vector3(distance, 0, 0);
        (MagnetPower.enable, MagnetPower.bonusType) = (enable, bonusType);
        var body = new GameObject().AddComponent<Rigidbody2D>();
        body.gameObject.AddComponent<MagnetPower>();
        // FixedUpdate runs before the body moves within a frame, so a pull shows as x > 0 at once.
        // A pull is expected only with the magnet on, bonus type 1 and the club at 2 rather than
        // 4.
        Engine.Step();
        Assert.Equal(pulled, body.transform.position.x > 0);
    }

    [Fact]
    public void SettingsKeepTheirValues()
    {
        // PlayerPrefs outlive each test's scene, so the key is zeroed first; a stored 0 must read
        // as 3.
        PlayerPrefs.SetInt("MaxScore", 0);
        Assert.Equal(3, Settings.maxScore);
        Settings.maxScore = 15;
        Settings.maxScore = 16;
        // 16 and then 2 must both be refused, leaving 15.
        Settings.maxScore = 2;
        Assert.Equal(15, Settings.maxScore);
        Settings.vibration = true;
        Assert.True(Settings.vibration);
        Settings.vibration = false;
        Assert.False(Settings.vibration);
    }

    [Theory]
    [InlineData("ru-RU", Language.Russian)]
    [InlineData("es-ES", Language.Spanish)]
    [InlineData("fr-FR", Language.French)]
    [InlineData("de-DE", Language.English)]
    public void LanguageFollowsTheSystemLanguage(string culture, Language language)
    {
        // The stub takes the first word of the culture's English name, so "Russian (Russia)" gives
        // Russian. German is not in its SystemLanguage, so it reads as Unknown and must fall back
        // to English.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Assert.Equal(language, Settings.language);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LocalizedTextChangesOnEnable(bool ui)
    {
        var label = Inactive();
        var mesh = label.AddComponent<TextMesh>();
        var text = label.AddComponent<Text>();
        var manager = label.AddComponent<LanguageManager>();
        (manager.place, manager.ui, manager.changeOnEnable) = (Places.Goal, ui, true);
        label.SetActive(true);
        Assert.Equal("Goal!", ui ? text.text : mesh.text);
        CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
        // Awake runs once per component, so after the culture change only OnEnable, rerun by this
        // toggle, can show the Russian text.
        label.SetActive(false);
        label.SetActive(true);
        Assert.Equal("Гол!", ui ? text.text : mesh.text);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LocalizedSpritesFollowTheLanguage(bool ui)
    {
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        // Only index 3, French's number in Language, holds sprites, so a wrong index would give
        // null.
        Sprite[] up = { null, null, null, new Sprite() };
        Sprite[] down = { null, null, null, new Sprite() };
        var g = Inactive();
        var image = g.AddComponent<Image>();
        var button = g.AddComponent<Button>();
        var renderer = g.AddComponent<SpriteRenderer>();
        var buttons = g.AddComponent<Buttons>();
        var localization = g.AddComponent<SpriteLocalization>();
        (localization.sprites, localization.downSprites, localization.ui) = (up, down, ui);
        g.SetActive(true);
        var shown = ui ? (image.sprite, button.spriteState.highlightedSprite, button.spriteState.pressedSprite) : (renderer.sprite, buttons.up, buttons.down);
        Assert.Equal((up[3], up[3], down[3]), shown);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SpriteIsSizedToItsPixels(bool withCollider)
    {
        var g = Inactive();
        g.AddComponent<SpriteRenderer>().sprite = new Sprite { texture = new Texture2D { width = 200, height = 100 } };
        var collider = withCollider ? g.AddComponent<CircleCollider2D>() : null;
        var scaler = g.AddComponent<SpriteScaler>();
        (scaler.width, scaler.height) = (100, 50);
        g.SetActive(true);
        // Sizing 200 × 100 pixels to 100 × 50 gives 0.5 on each axis. The radius is expected at 1,
        // the default 0.5 divided by that scale.
        Assert.Equal((0.5f, 0.5f), (g.transform.localScale.x, g.transform.localScale.y));
        Assert.Equal(withCollider, collider?.radius == 1f);
    }

    [Fact]
    public void TextIsScaledAgainstItsParent()
    {
        var text = new GameObject().AddComponent<TextScaler>();
        (text.standartLocalScaleX, text.standartLocalScaleY, text.parentLocalScaleX, text.parentLocalScaleY) = (2, 2, 4, 0.5f);
        Engine.Step();
        // Each axis is expected at standard over parent scale: 2 / 4 = 0.5 and 2 / 0.5 = 4.
        Assert.Equal((0.5f, 4f), (text.transform.localScale.x, text.transform.localScale.y));
    }

    [Fact]
    public void ScrollStartsAtTheTop()
    {
        var scroll = new GameObject().AddComponent<ScrollRect>();
        scroll.gameObject.AddComponent<NormolizePositionScrollRect>();
        Engine.Step();
        // In Unity a vertical normalized position of 1 is the top of the content.
        Assert.Equal(1, scroll.verticalNormalizedPosition);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PromoButtonShowsOnlyWithPromo(bool showPromo)
    {
        GameData.showPromo = showPromo;
        var promo = new GameObject().AddComponent<ShowPromoButton>();
        Engine.Step();
        Assert.Equal(showPromo, promo.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("https://play.google.com/store/apps/details?id=com.games.hockey&hl=en", "com.games.hockey")]
    [InlineData("", "")]
    public void StoreLinkGivesThePackageName(string url, string package)
    {
        // The package is the value of the id parameter, up to the next &; an empty URL must give
        // an empty name.
        Assert.Equal(package, new GameObject().AddComponent<SendEventToAdSDK>().GetPackageNaneFromURL(url));
    }
}
