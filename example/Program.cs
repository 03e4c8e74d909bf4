// The example host: it plays Unity's part for the level's scripts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MalbersAnimations;
using MalbersAnimations.SA;
using UnityEngine;
using UnityEngine.SceneManagement;

// Runs the level's scripts from lines on standard input in place of Unity. It loads the empty main
// menu, then for each line acts on the scene, plays one 0.02-second frame and prints the scene.
// Loading "Level" clears all objects and rebuilds them through LayOutLevel. The invariant culture
// keeps decimal points the same on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
SceneManager.buildList = ["MainMenu", "Level"];
SceneManager.layOut = name => { if (name == "Level") LayOutLevel(); };
SceneManager.LoadScene(0);
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Split(' ');
	switch (words[0])
	{
		case "level":
			MainMenuHandler.levelIndex = int.Parse(words[1]);
			SceneManager.LoadScene("Level");
			break;
		case "move":
			Find("Dinosaur").transform.position = new Vector3(float.Parse(words[1]), 0, float.Parse(words[2]));
			break;
		case "wait":
			// Turns seconds into 0.02-second frames, so "wait 1" runs 50 frames and the frame
			// after the switch adds one more; game time grows by each frame times Time.timeScale.
			for (int i = (int)Math.Round(float.Parse(words[1]) / 0.02f); i > 0; i--)
				Engine.Frame(0.02f);
			break;
		case "enter":
			// Each MonoBehaviour on the first named object gets OnTriggerEnter with the second
			// object's Collider, or null if it has none; Send skips scripts without that method.
			foreach (var script in Find(words[1]).components.OfType<MonoBehaviour>())
				Engine.Send(script, "OnTriggerEnter", Find(words[2]).GetComponent<Collider>());
			break;
		case "click":
			Engine.Send(Find("Canvas").GetComponent<PanelControls>(), words[1]);
			break;
	}
	Engine.Frame(0.02f);
	// One line per command: scene name, time and time scale, then each object's position, with
	// "hidden" when inactive, "idle" when its first Behaviour is disabled, and the camera's target
	// name.
	Console.WriteLine($"{SceneManager.GetActiveScene().name} {Time.time:0.##} x{Time.timeScale}: " + string.Join(", ", Engine.objects.Select(o =>
		$"{o.name} {o.transform.position}{(o.activeSelf ? "" : " hidden")}{(o.GetComponent<Behaviour>()?.enabled == false ? " idle" : "")}"
		+ (o.GetComponent<MFreeLookCamera>() is { } camera ? " " + camera.m_Target.gameObject.name : ""))));
}

static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

static GameObject Place(string name, float x, float z)
{
	var placed = new GameObject(name);
	placed.transform.position = new Vector3(x, 0, z);
	return placed;
}

static void LayOutLevel()
{
	var gameOverPanel = new GameObject("GameOverPanel");
	var pausePanel = new GameObject("PausePanel");
	var panels = new GameObject("Canvas").AddComponent<PanelControls>();
	panels.GameOverPanel = gameOverPanel;
	panels.PausePanel = pausePanel;
	new GameObject("EnemyManager").AddComponent<EnemyManager>().GameOverPanel = gameOverPanel;
	var dinosaur = new GameObject("Dinosaur") { tag = "myPlayer", layer = 20 };
	dinosaur.AddComponent<Collider>();
	dinosaur.AddComponent<MalbersInput>();
	var human = Place("Human", 2, 0);
	human.AddComponent<MThirdPersonInput>();
	var camera = Place("Camera", 0, -10);
	camera.AddComponent<CameraScript>().Dianasore = dinosaur;
	camera.AddComponent<MFreeLookCamera>().m_Target = dinosaur.transform;
	var controls = Place("Finish", 0, 50).AddComponent<ChangeControls>();
	controls.Animal = dinosaur;
	controls.Human = human;
	controls.Camera = camera;
	var bullet = new GameObject("Bullet");
	// Kept inactive, the bullet template gets no Start or Update from Frame, though the stub's
	// Instantiate gives active copies.
	bullet.SetActive(false);
	bullet.AddComponent<MoveBullet>();
	var enemy = Place("Enemy", 0, 30);
	var shooter = enemy.AddComponent<EnemyController>();
	shooter.bullet = bullet;
	shooter.isActivated = true;
	// GunPos is non-public, so reflection sets it, here to the enemy's own transform.
	typeof(EnemyController).GetField("GunPos", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(shooter, enemy.transform);
	enemy.AddComponent<Animator>();
	enemy.AddComponent<PlayerHealth>();
	Place("Rock", 10, 20).AddComponent<Collider>().radius = 2;
	Place("Pit", 20, 0).AddComponent<GameOver>().GameOverPanel = gameOverPanel;
}
