// Stand-in for Photon Unity Networking and the Photon server, not the real ones: only what the game's scripts
// call and what joining needs. One room on this machine's loopback, at the port that PHOTON_PORT sets; the
// first to join serves it and is the master client. An RPC travels as one line: the view id, the method's
// name and each parameter, separated by tabs; the master passes each line it gets on to the other players.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class PunRPC : Attribute { }

public enum PhotonTargets { Others }

public class PhotonStream { }

public class PhotonMessageInfo { }

public static class PhotonNetwork
{
    internal static Room room;

    public static bool isMasterClient { get; private set; }

    public static void JoinRoom()
    {
        room = new Room(int.Parse(Environment.GetEnvironmentVariable("PHOTON_PORT") ?? "5055"));
        isMasterClient = room.master;
        new GameObject("PhotonHandler").AddComponent<PhotonHandler>();
    }
}

public class PhotonView : MonoBehaviour
{
    public int viewID;

    public void RPC(string methodName, PhotonTargets target, params object[] parameters) =>
        PhotonNetwork.room.Send(string.Join('\t', new object[] { viewID, methodName }.Concat(parameters)));
}

// Calls, on the main thread once a frame, the [PunRPC] method that each received line names
public class PhotonHandler : MonoBehaviour
{
    readonly Room room = PhotonNetwork.room;

    void Update()
    {
        while (room.received.TryDequeue(out var line))
        {
            var words = line.Split('\t');
            foreach (var view in FindObjectsOfType<PhotonView>().Where(v => v.viewID.ToString() == words[0]))
                foreach (var script in view.GetComponents<MonoBehaviour>())
                {
                    var method = script.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method?.IsDefined(typeof(PunRPC)) == true)
                        method.Invoke(script, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 2], p.ParameterType)).ToArray());
                }
        }
    }
}

class Room
{
    public readonly bool master;
    public readonly ConcurrentQueue<string> received = new();
    readonly List<StreamWriter> players = new();

    public Room(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        try
        {
            listener.Start();
        }
        catch (SocketException)
        {
            Take(new TcpClient("localhost", port));
            return;
        }
        master = true;
        new Thread(() => { while (true) Take(listener.AcceptTcpClient()); }) { IsBackground = true }.Start();
    }

    // Adds a player (for the others, the master) and reads its lines until it leaves
    void Take(TcpClient player)
    {
        var writer = new StreamWriter(player.GetStream()) { AutoFlush = true };
        lock (players) players.Add(writer);
        new Thread(() =>
        {
            try
            {
                var reader = new StreamReader(player.GetStream());
                for (string line; (line = reader.ReadLine()) != null; received.Enqueue(line))
                    if (master) Send(line, writer);
            }
            catch (IOException) { }
            lock (players) players.Remove(writer);
        }) { IsBackground = true }.Start();
    }

    public void Send(string line, StreamWriter from = null)
    {
        lock (players)
            foreach (var player in players.ToList())
                if (player != from)
                    try { player.WriteLine(line); }
                    catch (IOException) { players.Remove(player); }
    }
}
