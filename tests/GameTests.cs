/*
 * Builds the example's scene anew for each test, drives it with Engine.Step and held keys, and
 * checks the player's position, its movement fields, the timer text and the quit flag. For the
 * network tests, a raw TcpClient or TcpListener plays the other side of the room. It writes and
 * reads the stub's tab-separated lines: view id, method name, then parameters.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the engine's scene and the room are shared static state, so these tests don't run in parallel
public class GameTests
{
    /// <summary>
    /// These look the objects up on each use, because every Build replaces the scene and its
    /// objects.
    /// </summary>
    static GameObject player => GameObject.Find("Player");
    static characterMovement movement => player.GetComponent<characterMovement>();
    static string timer => GameObject.Find("TimerText").GetComponent<Text>().text;

    // Builds the example's scene; its joinRoom joins the room at this port, or at a free one as its first player
    static int Build(int port = 0)
    {
        // Port 0 lets the system pick a free port; the listener is stopped again so that the room
        // can bind that port itself.
        if (port == 0)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
        }
        // PhotonNetwork.JoinRoom reads this variable when joinRoom's Awake runs inside Game.Build.
        Environment.SetEnvironmentVariable("PHOTON_PORT", port.ToString());
        Game.Build();
        return port;
    }

    // Steps frames that take no time until the lines that the room received have done their work
    static void StepUntil(Func<bool> done)
    {
        // Steps of zero seconds leave the engine's time unchanged, so no InvokeRepeating call
        // becomes due while waiting; at most 500 tries of 10 ms, about 5 s, before the assertion
        // fails.
        for (int i = 0; i < 500 && !done(); i++)
        {
            Thread.Sleep(10);
            Engine.Step(0);
        }
        Assert.True(done());
    }

    // Joins a room that the test serves, so this player is not master, and has the room send it a line
    static void ReceiveFromMaster(string line, Func<bool> done)
    {
        // Binding first makes the room's own Start fail, so it connects as a client and is not
        // master.
        var room = new TcpListener(IPAddress.Loopback, 0);
        room.Start();
        Build(((IPEndPoint)room.LocalEndpoint).Port);
        using var master = room.AcceptTcpClient();
        new StreamWriter(master.GetStream()) { AutoFlush = true }.WriteLine(line);
        StepUntil(done);
        room.Stop();
    }

    [Fact]
    public void WasdMovesBySpeedAlongTheCamerasAxes()
    {
        Build();
        // Expects 0.1 per frame per key: W twice adds 0.2 to z, D once adds 0.1 to x, then S and A
        // take 0.1 off each.
        Engine.Step(0.1f, KeyCode.W, KeyCode.D);
        Engine.Step(0.1f, KeyCode.W);
        Assert.Equal("(0.1, 0.0, 0.2)", player.transform.position.ToString());
        Engine.Step(0.1f, KeyCode.S, KeyCode.A);
        Assert.Equal("(0.0, 0.0, 0.1)", player.transform.position.ToString());
    }

    [Fact]
    public void SpaceJumpsOncePerPress()
    {
        Build();
        Engine.Step(0.1f, KeyCode.Space);
        // Holding Space into a second frame is not a new press, so y stays at jumpHeight 1; a
        // frame without it lets the next press reach 2.
        Engine.Step(0.1f, KeyCode.Space);
        Assert.Equal("(0.0, 1.0, 0.0)", player.transform.position.ToString());
        Engine.Step(0.1f);
        Engine.Step(0.1f, KeyCode.Space);
        Assert.Equal("(0.0, 2.0, 0.0)", player.transform.position.ToString());
    }

    [Fact]
    public void ShiftSprintsUntilLetGo()
    {
        Build();
        Engine.Step(0.1f, KeyCode.LeftShift);
        Engine.Step(0.1f, KeyCode.LeftShift, KeyCode.W);
        // Expects one W frame under Shift to cover 0.2, that is speed 0.1 times sprintMod 2, and
        // speed to be 0.1 again once Shift is let go.
        Assert.Equal("(0.0, 0.0, 0.2)", player.transform.position.ToString());
        Engine.Step(0.1f);
        Assert.Equal(0.1f, movement.speed);
    }

    [Fact]
    public void FTogglesFlightOnlyWhenThePlayerCanFly()
    {
        Build();
        Engine.Step(0.1f, KeyCode.F);
        Assert.False(movement.flight);

        movement.canFly = true;
        // F was held in the last frame, so a frame without it is needed before GetKeyDown sees a
        // new press.
        Engine.Step(0.1f);
        Engine.Step(0.1f, KeyCode.F, KeyCode.LeftShift);
        Assert.True(movement.flight);
        Assert.Equal(RigidbodyConstraints.FreezeAll, player.GetComponent<Rigidbody>().constraints);
        Assert.Equal("(0.0, 1.0, 0.0)", player.GetComponent<Rigidbody>().velocity.ToString());
        // 0.3 is the built speed 0.1 times flySprintMod 3, compared to five decimal places.
        Assert.Equal(0.3, movement.speed, 5);

        Engine.Step(0.1f);
        Engine.Step(0.1f, KeyCode.F);
        Assert.False(movement.flight);
        Assert.Equal(2, movement.sprintMod);
    }

    [Fact]
    public void EndQuitsTheGame()
    {
        Build();
        Engine.Step(0.1f);
        Assert.False(Engine.quitting);
        Engine.Step(0.1f, KeyCode.End);
        Assert.True(Engine.quitting);
    }

    [Fact]
    public void FirstToJoinIsMasterClientLaterOnesAreNot()
    {
        var port = Build();
        Assert.True(PhotonNetwork.isMasterClient);
        Build(port);
        Assert.False(PhotonNetwork.isMasterClient);
    }

    [Fact]
    public void MasterCountsDownEachSecondSendsEachValueAndIgnoresOthersTimes()
    {
        var port = Build();
        Engine.Step(1);
        Assert.Equal("29", timer);

        using var other = new TcpClient("localhost", port);
        var send = new StreamWriter(other.GetStream()) { AutoFlush = true };
        send.WriteLine("1\tUpdateTime\t5");
        // The spectator line that follows shows that the room has taken this player in
        send.WriteLine("1\tTurnPlayerSpectator\tPlayer");
        StepUntil(() => movement.canFly);
        Assert.Equal("29", timer);

        Engine.Step(1);
        Assert.Equal("28", timer);
        // The master's RPC arrives at the other player as one tab-separated line.
        Assert.Equal("1\tUpdateTime\t28", new StreamReader(other.GetStream()).ReadLine());

        // The stub runs every due repetition within this one step, about forty, and the timer is
        // expected to stop at 0.
        Engine.Step(40);
        Assert.Equal("0", timer);
    }

    [Fact]
    public void PlayerThatIsNotMasterShowsTheMastersTime()
    {
        ReceiveFromMaster("1\tUpdateTime\t17", () => timer == "17");
        // A full second passes, yet the timer is expected to keep the master's value.
        Engine.Step(1);
        Assert.Equal("17", timer);
    }

    [Fact]
    public void TurnPlayerSpectatorMakesTheNamedPlayerASpectator()
    {
        ReceiveFromMaster("1\tTurnPlayerSpectator\tPlayer", () => movement.canFly);
        Assert.False(player.GetComponent<CapsuleCollider>().enabled);
        Assert.Equal("Transparent", player.GetComponent<MeshRenderer>().material.name);
        Assert.Equal(RigidbodyConstraints.FreezeAll, player.GetComponent<Rigidbody>().constraints);
    }
}
