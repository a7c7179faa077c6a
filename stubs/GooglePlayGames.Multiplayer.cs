// A plain stand-in for the real-time multiplayer of the Google Play Games plugin for Unity
// (GooglePlayGames.BasicApi.Multiplayer and PlayGamesPlatform.RealTime): two game processes on this
// machine meet on 127.0.0.1 at the port GPG_RTM_PORT names (default 7777). The first to ask listens and
// waits, the second connects; messages are length-prefixed frames on TCP, read on a background thread
// and handed to the listener on the main thread (Engine.Post).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// What a room tells the game, always on the main thread.
    /// </summary>
    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    /// <summary>
    /// Creates, uses and leaves a two-player room.
    /// </summary>
    public interface IRealTimeMultiplayerClient
    {
        void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener);
        void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener);
        void SendMessageToAll(bool reliable, byte[] data);
        void LeaveRoom();
        bool IsRoomConnected();
    }

    /// <summary>
    /// The other player in the room.
    /// </summary>
    public class Participant
    {
        internal Participant()
        {
        }
    }

    /// <summary>
    /// The room on loopback TCP. One room at a time; a new game leaves the last one.
    /// </summary>
    class LoopbackRealTimeClient : IRealTimeMultiplayerClient
    {
        readonly object gate = new object();
        RealTimeMultiplayerListener listener;
        TcpListener server;
        TcpClient socket;
        NetworkStream stream;
        Participant peer;
        bool connected;
        int room;

        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            Close();
            int id;
            lock (gate)
            {
                this.listener = listener;
                id = ++room;
            }
            Engine.Post(() => listener.OnRoomSetupProgress(20f));
            Thread thread = new Thread(() => Join(id, listener));
            thread.IsBackground = true;
            thread.Start();
        }

        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            // No invitation screen here: the invited player is whoever asks next on the port.
            CreateQuickGame(minOpponents, maxOpponents, variant, listener);
        }

        public void SendMessageToAll(bool reliable, byte[] data)
        {
            lock (gate)
            {
                if (!connected)
                    return;
                try
                {
                    stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    stream.Write(data, 0, data.Length);
                }
                catch (Exception)
                {
                    // The reader sees the broken connection and reports it.
                }
            }
        }

        public void LeaveRoom()
        {
            RealTimeMultiplayerListener left;
            lock (gate)
                left = listener;
            Close();
            if (left != null)
                Engine.Post(left.OnLeftRoom);
        }

        public bool IsRoomConnected()
        {
            lock (gate)
                return connected;
        }

        static int Port()
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable("GPG_RTM_PORT"), out port) ? port : 7777;
        }

        /// <summary>
        /// Stops waiting or drops the connection without telling the listener.
        /// </summary>
        void Close()
        {
            lock (gate)
            {
                room++;
                listener = null;
                connected = false;
                if (server != null)
                    server.Stop();
                if (socket != null)
                    socket.Close();
                server = null;
                socket = null;
                stream = null;
            }
        }

        /// <summary>
        /// On a background thread: listen on the port, or join whoever listens there, then read.
        /// </summary>
        void Join(int id, RealTimeMultiplayerListener listener)
        {
            TcpClient client = null;
            string peerId = null;
            while (client == null)
            {
                TcpListener waiting = new TcpListener(IPAddress.Loopback, Port());
                try
                {
                    waiting.Start(1);
                }
                catch (SocketException)
                {
                    waiting = null;
                }
                if (waiting != null)
                {
                    lock (gate)
                    {
                        if (id != room)
                        {
                            waiting.Stop();
                            return;
                        }
                        server = waiting;
                    }
                    try
                    {
                        client = waiting.AcceptTcpClient();
                        peerId = "p2";
                    }
                    catch (Exception)
                    {
                        // Stopped by LeaveRoom.
                        return;
                    }
                    waiting.Stop();
                }
                else
                {
                    try
                    {
                        client = new TcpClient();
                        client.Connect(IPAddress.Loopback, Port());
                        peerId = "p1";
                    }
                    catch (SocketException)
                    {
                        // The one who listened has just gone: try again.
                        client.Close();
                        client = null;
                        Thread.Sleep(50);
                    }
                }
                lock (gate)
                {
                    if (id != room)
                    {
                        if (client != null)
                            client.Close();
                        return;
                    }
                }
            }
            lock (gate)
            {
                if (id != room)
                {
                    client.Close();
                    return;
                }
                server = null;
                socket = client;
                client.NoDelay = true;
                stream = client.GetStream();
                peer = new Participant();
                connected = true;
            }
            Engine.Post(() =>
            {
                if (!IsRoom(id))
                    return;
                listener.OnPeersConnected(new[] { peerId });
                listener.OnRoomConnected(true);
            });
            Read(id, listener, client.GetStream(), peerId);
        }

        /// <summary>
        /// Reads frames until the connection ends; a peer who went is reported unless this side left.
        /// </summary>
        void Read(int id, RealTimeMultiplayerListener listener, NetworkStream input, string peerId)
        {
            try
            {
                byte[] length = new byte[4];
                while (true)
                {
                    input.ReadExactly(length, 0, 4);
                    byte[] data = new byte[BitConverter.ToInt32(length, 0)];
                    input.ReadExactly(data, 0, data.Length);
                    Engine.Post(() =>
                    {
                        if (IsRoom(id))
                            listener.OnRealTimeMessageReceived(true, peerId, data);
                    });
                }
            }
            catch (Exception)
            {
                // End of stream: the peer left, or this side closed it.
            }
            Participant gone;
            lock (gate)
            {
                if (id != room)
                    return;
                gone = peer;
                connected = false;
                socket.Close();
                socket = null;
                stream = null;
            }
            Engine.Post(() =>
            {
                if (!IsRoom(id))
                    return;
                listener.OnParticipantLeft(gone);
                listener.OnPeersDisconnected(new[] { peerId });
            });
        }

        bool IsRoom(int id)
        {
            lock (gate)
                return id == room;
        }
    }
}

namespace GooglePlayGames
{
    public partial class PlayGamesPlatform
    {
        IRealTimeMultiplayerClient realTime;

        /// <summary>
        /// The match on 127.0.0.1:GPG_RTM_PORT.
        /// </summary>
        public IRealTimeMultiplayerClient RealTime
        {
            get
            {
                if (realTime == null)
                    realTime = new LoopbackRealTimeClient();
                return realTime;
            }
        }
    }
}
