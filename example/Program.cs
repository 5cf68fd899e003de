// The engine's part: builds the scene that the game's scripts expect, then runs its frames of 0.1 s in real
// time until the game quits. Each line typed names the keys held from then on; a line is printed whenever
// what the game shows changes.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

Game.Build();
var player = GameObject.Find("Player");
var timer = GameObject.Find("TimerText").GetComponent<Text>();
var keys = new KeyCode[0];
new Thread(() =>
{
    for (string line; (line = Console.ReadLine()) != null;)
        keys = line.Split(' ').Where(word => Enum.IsDefined(typeof(KeyCode), word)).Select(Enum.Parse<KeyCode>).ToArray();
}) { IsBackground = true }.Start();
string shown = null;
while (!Engine.quitting)
{
    Engine.Step(0.1f, keys);
    var now = $"{player.name} {player.transform.position} flight {player.GetComponent<characterMovement>().flight} " +
        $"{player.GetComponent<MeshRenderer>().material.name} timer {timer.text}";
    if (now != shown)
        Console.WriteLine(shown = now);
    Thread.Sleep(100);
}

public static class Game
{
    // The scene with the objects, components and values that the game's Unity scene holds
    public static void Build()
    {
        Engine.NewScene();
        var manager = new GameObject("GameManager");
        manager.AddComponent<joinRoom>();
        manager.AddComponent<PhotonView>().viewID = 1;
        manager.AddComponent<gameTimer>();
        manager.AddComponent<turnSpectator>().transparent = new Material { name = "Transparent" };
        manager.AddComponent<exitGame>();
        manager.AddComponent<dropperGamemode>();
        new GameObject("TimerText").AddComponent<Text>();
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<CapsuleCollider>();
        player.AddComponent<MeshRenderer>().material = new Material { name = "Opaque" };
        var movement = player.AddComponent<characterMovement>();
        movement.speed = 0.1f;
        movement.sprintMod = 2;
        movement.flySpeed = 1;
        movement.flySprintMod = 3;
        movement.jumpHeight = 1;
        new GameObject("Camera").AddComponent<Camera>().transform.parent = player.transform;
    }
}
