// Plays Unity's part: builds what the game's scenes would hold, with the real scripts, and steps frames.
using System;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Objects start active here, and AddComponent on an active object runs Awake and OnEnable at once,
// so scripts whose fields must be set first go on an inactive object.
static GameObject Inactive()
{
    var g = new GameObject();
    g.SetActive(false);
    return g;
}

SceneManager.LoadScene("Splash");
// The key is set after AddComponent has already run Awake and OnEnable, so only Start, in the next
// frame, can see it.
new GameObject().AddComponent<MyAppodeal>()._key = "example-key";
Engine.Step();
Console.WriteLine($"Splash: now in {SceneManager.GetActiveScene().name}, banner shown {Appodeal.bannerShown}");

SceneManager.LoadScene("Game");
var score = Inactive().AddComponent<Score>();
score.topTextMesh = new GameObject().AddComponent<TextMesh>();
score.botTextMesh = new GameObject().AddComponent<TextMesh>();
score.gameObject.SetActive(true);
Score.top = 2;
Score.bot = 1;
Console.WriteLine($"Score board: {score.topTextMesh.text} - {score.botTextMesh.text}");

MagnetPower.Club = new GameObject();
MagnetPower.Club.transform.position = new Vector3(1, 1, 0);
var puck = new GameObject().AddComponent<PauseObjects>();
puck.gameObject.AddComponent<Rigidbody2D>();
puck.gameObject.AddComponent<MagnetPower>();
(MagnetPower.enable, MagnetPower.bonusType) = (true, 1);
// The club sits √2 ≈ 1.41 from the puck at the origin, and 25 frames of 0.02 give half a second of
// pull.
for (int i = 0; i < 25; i++)
    Engine.Step();
Console.WriteLine($"Magnet: puck pulled toward the club at {MagnetPower.Club.transform.position}, now at {puck.transform.position}");

var goal = Inactive();
// The clip plays for 0.5 / 0.02 = 25 frames, so the 30 frames below outlast it.
goal.AddComponent<Animation>().state.length = 0.5f;
goal.AddComponent<GoalShow>().windowPause = Inactive();
var goalText = goal.AddComponent<TextMesh>();
goal.AddComponent<LanguageManager>().place = Places.Goal;
goal.SetActive(true);
Engine.Step();
Console.WriteLine($"Goal banner: \"{goalText.text}\" ({Settings.language}), shown {goal.activeSelf}");
for (int i = 0; i < 30; i++)
    Engine.Step();
Console.WriteLine($"Goal banner after its animation: shown {goal.activeSelf}");

var result = Inactive().AddComponent<Text>();
result.gameObject.AddComponent<ResultScore>();
result.gameObject.SetActive(true);
Console.WriteLine($"Result screen: {result.text}");

var restart = new GameObject().AddComponent<RestartOnDisable>();
restart.puck = puck;
// Deactivating runs OnDisable at once, so the restart needs no frame.
restart.gameObject.SetActive(false);
Console.WriteLine($"Restart: puck at {puck.transform.position}, score {Score.top}-{Score.bot}");
