// The start: does the engine's part for the game's scripts as their scenes would (builds the
// objects, wires their fields, sends the engine's messages) and prints what the player sees.
using System;
using UnityEngine;

// The game-over high-score screen, fed by the game's saved data in PlayerPrefs.txt.
LocalHighScore highScore = new GameObject("LocalHighScore").AddComponent<LocalHighScore>();
highScore.addNewScore = true;
highScore.mercenaryArcadeMode = new GameObject("MercenaryArcadeMode") { active = false }.AddComponent<TextMesh>();
highScore.easyLeaderBoard = new GameObject("EasyLeaderBoard") { active = false }.AddComponent<TextMesh>();
highScore.hardLeaderBoard = new GameObject("HardLeaderBoard") { active = false }.AddComponent<TextMesh>();
highScore.easyText = new GameObject("EasyText") { active = false };
highScore.hardText = new GameObject("HardText") { active = false };
highScore.newHighScoreText = new GameObject("NewHighScoreText") { active = false };
highScore.levelGameOverController = new GameObject("LevelGameOver").AddComponent<LevelThankYou>();
highScore.gameObject.SendMessage("Awake");
Console.WriteLine(highScore.mercenaryArcadeMode.text);
Console.Write("Easy\n" + highScore.easyLeaderBoard.text + "Hard\n" + highScore.hardLeaderBoard.text);
Console.WriteLine("New high score shown: " + highScore.newHighScoreText.active);
Console.WriteLine("Finished showing leaderboard: " + highScore.levelGameOverController.finishedShowingLeaderboard);
Console.WriteLine();

// The animation debug overlay, pointed at an animation with two weighted states.
Animation animation = new GameObject("Soldier").AddComponent<Animation>();
animation["Idle"].weight = 0;
animation["Run"].weight = 0.5f;
AnimationDebug animationDebug = new GameObject("AnimationDebug").AddComponent<AnimationDebug>();
animationDebug.animationTarget = animation;
animationDebug.gameObject.SendMessage("OnGUI");
Console.WriteLine();

// A downed player with its revive trigger, and a teammate's collider on layer 12.
GameObject player = new GameObject("DownedPlayer");
player.AddComponent<Collider>();
PlayerController playerController = player.AddComponent<PlayerController>();
playerController.reviveTrigger = new GameObject("ReviveTrigger").AddComponent<ReviveTrigger>();
player.SendMessage("Awake");
GameObject teammate = new GameObject("Teammate") { layer = 12 };
Collider teammateCollider = teammate.AddComponent<Collider>();
playerController.reviveTrigger.gameObject.SendMessage("OnTriggerEnter", teammateCollider);
Console.WriteLine("Teammate entered, revive possible: " + playerController.revivePossible);
playerController.reviveTrigger.gameObject.SendMessage("OnTriggerExit", teammateCollider);
Console.WriteLine("Teammate left, revive possible: " + playerController.revivePossible);
Console.WriteLine();

Console.WriteLine("Attacker: " + new AttackerInfo(teammate.transform, 25));
