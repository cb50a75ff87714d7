// Plays Unity's part: builds what the game's scenes would hold, with the real scripts, and steps frames.
using System;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static GameObject Inactive()
{
    var g = new GameObject();
    g.SetActive(false);
    return g;
}

SceneManager.LoadScene("Splash");
new GameObject().AddComponent<MyAppodeal>()._key = "example-key";
Engine.Step();
Console.WriteLine($"Splash: scene {SceneManager.GetActiveScene().name}, banner shown {Appodeal.bannerShown}");

SceneManager.LoadScene("Game");
var board = Inactive();
var score = board.AddComponent<Score>();
score.topTextMesh = new GameObject().AddComponent<TextMesh>();
score.botTextMesh = new GameObject().AddComponent<TextMesh>();
board.SetActive(true);
Score.top = 2;
Score.bot = 1;
Console.WriteLine($"Score board: {score.topTextMesh.text} - {score.botTextMesh.text}");

var club = new GameObject();
club.transform.position = new Vector3(1, 1, 0);
MagnetPower.Club = club;
var puck = new GameObject();
puck.AddComponent<Rigidbody2D>();
var puckReset = puck.AddComponent<PauseObjects>();
puck.AddComponent<MagnetPower>();
MagnetPower.enable = true;
MagnetPower.bonusType = 1;
for (int i = 0; i < 25; i++)
    Engine.Step();
Console.WriteLine($"Magnet on: puck pulled toward the club at {club.transform.position}, now at {puck.transform.position}");

var goal = Inactive();
goal.AddComponent<Animation>().state.length = 0.5f;
goal.AddComponent<GoalShow>().windowPause = Inactive();
goal.AddComponent<TextMesh>();
goal.AddComponent<LanguageManager>().place = Places.Goal;
Pause.pause = Buttons.stop = true;
goal.SetActive(true);
Engine.Step();
Console.WriteLine($"Goal banner: \"{goal.GetComponent<TextMesh>().text}\" in {Settings.language}, shown {goal.activeSelf}");
for (int i = 0; i < 30; i++)
    Engine.Step();
Console.WriteLine($"Goal banner after its animation: shown {goal.activeSelf}, pause {Pause.pause}");

var result = Inactive();
result.AddComponent<Text>();
result.AddComponent<ResultScore>();
result.SetActive(true);
Engine.Step();
Console.WriteLine($"Result screen: {result.GetComponent<Text>().text}");

var restart = new GameObject().AddComponent<RestartOnDisable>();
restart.puck = puckReset;
restart.gameObject.SetActive(false);
Console.WriteLine($"Restart: puck at {puck.transform.position}, score {Score.top}-{Score.bot}");
