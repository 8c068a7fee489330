// Stand-in for Unity's legacy networking (Network, NetworkView, RPC, MasterServer, HostData, Ping,
// BitStream): an in-process model of one player's machine. No socket is opened and no address in
// the code is contacted; the hosts the code names are looked up in the Hosts setting. The start
// program's step file plays the other players through the Peer* methods: a peer joins or leaves,
// its RPCs, instantiations and state arrive, a host is announced and this machine connects to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum NetworkConnectionError
	{
		NoError = 0, RSAPublicKeyMismatch = 21, InvalidPassword = 23, ConnectionFailed = 15, TooManyConnectedPlayers = 18,
		ConnectionBanned = 22, AlreadyConnectedToServer = 16, AlreadyConnectedToAnotherServer = -1, CreateSocketOrThreadFailure = -2,
		IncorrectParameters = -3, EmptyConnectTarget = -4, InternalDirectConnectFailed = -5, NATTargetNotConnected = 69,
		NATTargetConnectionLost = 71, NATPunchthroughFailed = 73
	}
	public enum NetworkDisconnection { LostConnection = 20, Disconnected = 19 }
	public enum MasterServerEvent { RegistrationFailedGameType = 0, RegistrationFailedGameName = 1, RegistrationFailedNoServer = 2, RegistrationSucceeded = 3, HostListReceived = 4 }
	public enum RPCMode { Server = 0, Others = 1, OthersBuffered = 5, All = 2, AllBuffered = 6 }
	public enum NetworkStateSynchronization { Off = 0, ReliableDeltaCompressed = 1, Unreliable = 2 }
	public enum NetworkPeerType { Disconnected = 0, Server = 1, Client = 2, Connecting = 3 }

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RPC : Attribute { }

	public struct NetworkPlayer
	{
		internal int index;
		public NetworkPlayer(int index) { this.index = index; }
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.index == b.index; }
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.index != b.index; }
		public override bool Equals(object o) { return o is NetworkPlayer && ((NetworkPlayer)o).index == index; }
		public override int GetHashCode() { return index; }
		public override string ToString() { return index.ToString(CultureInfo.InvariantCulture); }
	}

	public struct NetworkViewID
	{
		internal int id;
		internal NetworkPlayer owner;
		public static bool operator ==(NetworkViewID a, NetworkViewID b) { return a.id == b.id; }
		public static bool operator !=(NetworkViewID a, NetworkViewID b) { return a.id != b.id; }
		public override bool Equals(object o) { return o is NetworkViewID && ((NetworkViewID)o).id == id; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return "ViewID " + id + " (owner " + owner + ")"; }
	}

	public struct NetworkMessageInfo
	{
		public NetworkPlayer sender;
		public double timestamp;
		public NetworkView networkView;
	}

	// A view's state: a writing stream takes the values the owner's script writes; a reading one
	// hands out another player's values (text from the step file) in the order the script reads them.
	public class BitStream
	{
		internal readonly List<object> written = new List<object>();
		readonly string[] values;
		internal int read;
		internal BitStream() { isWriting = true; }
		internal BitStream(string[] values) { this.values = values; }

		public bool isWriting { get; internal set; }
		public void Serialize(ref Vector3 v) { Pass(ref v); }
		public void Serialize(ref Quaternion q) { Pass(ref q); }
		public void Serialize(ref float f) { Pass(ref f); }
		// A read past the values given leaves the script's value as it is (counted, and told).
		void Pass<T>(ref T v)
		{
			if (isWriting) written.Add(v);
			else if (read++ < values.Length) v = (T)Network.Parse(values[read - 1], typeof(T));
		}
		// A value as the step file gives it (a rotation as its Euler angles).
		internal static string Text(object v)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (v is Quaternion) v = ((Quaternion)v).eulerAngles;
			if (v is Vector3) { Vector3 p = (Vector3)v; return Text(p.x) + "," + Text(p.y) + "," + Text(p.z); }
			return ((float)v).ToString("0.###", inv);
		}
	}

	public class NetworkView : Behaviour
	{
		static int nextId = 1;
		bool hasId;
		NetworkViewID id;
		// The last line printed for each RPC name, so that an RPC repeated every frame prints once;
		// each object's own (an instantiated copy starts with none).
		[NonSerialized] readonly Dictionary<string, string> lastSent = new Dictionary<string, string>();
		[NonSerialized] bool stateShown;

		public NetworkStateSynchronization stateSynchronization = NetworkStateSynchronization.ReliableDeltaCompressed;
		// The component whose state the view syncs; the scene table sets it (unset: none). Only a
		// script is synced (its OnSerializeNetworkView), not a Transform or Rigidbody.
		public Component observed;

		// Views placed in a scene belong to the server (player 0), as in Unity.
		public NetworkViewID viewID
		{
			get { if (!hasId) { id = new NetworkViewID { id = nextId++, owner = new NetworkPlayer(0) }; hasId = true; } return id; }
			set { id = value; hasId = true; }
		}
		public NetworkPlayer owner { get { return viewID.owner; } }
		public bool isMine { get { return viewID.owner == Network.player; } }
		internal void Own(NetworkPlayer player) { viewID = new NetworkViewID { id = nextId++, owner = player }; }

		public static NetworkView Find(NetworkViewID viewID)
		{
			return Object.FindObjectsOfType(typeof(NetworkView)).Cast<NetworkView>().FirstOrDefault(v => v.viewID == viewID);
		}

		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (!Network.isServer && !Network.isClient)
			{
				Engine.Log("== error: can't send RPC function " + name + " since no connection was started");
				return;
			}
			bool here = mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && Network.isServer);
			bool there = mode == RPCMode.Server ? !Network.isServer : Network.connections.Length > 0;
			if (there)
			{
				string line = "== rpc " + name + "(" + Engine.Args(args) + ") " + mode + " from " + gameObject.name;
				string last;
				if (!lastSent.TryGetValue(name, out last) || last != line) Engine.Log(line);
				lastSent[name] = line;
			}
			if (here) Deliver(name, args, Network.player);
		}

		// Calls the observed script's OnSerializeNetworkView with the stream.
		internal void Serialize(BitStream stream, NetworkPlayer sender)
		{
			Engine.Call((MonoBehaviour)observed, "OnSerializeNetworkView", stream, new NetworkMessageInfo { sender = sender, networkView = this, timestamp = Engine.Now });
		}
		internal MonoBehaviour Script { get { MonoBehaviour s = observed as MonoBehaviour; return s != null && !s.destroyed ? s : null; } }
		// The owner's state is written each network tick; the first values written are printed, in
		// the form of a peer state step.
		internal void SendState()
		{
			if (!isMine || stateSynchronization == NetworkStateSynchronization.Off || Script == null || !Script.started) return;
			BitStream stream = new BitStream();
			Serialize(stream, Network.player);
			if (stateShown || stream.written.Count == 0) return;
			stateShown = true;
			Engine.Log("== net state of " + gameObject.name + " (" + Script.GetType().Name + "): " + string.Join(" ", stream.written.Select(BitStream.Text).ToArray()));
		}

		// Runs the [RPC] method on the scripts of this view's object.
		internal void Deliver(string name, object[] args, NetworkPlayer sender)
		{
			foreach (Component c in gameObject.GetComponents(typeof(MonoBehaviour)))
			{
				MethodInfo m = RpcMethod(c.GetType(), name);
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				object[] call = args;
				if (ps.Length == args.Length + 1 && ps[ps.Length - 1].ParameterType == typeof(NetworkMessageInfo))
					call = args.Concat(new object[] { new NetworkMessageInfo { sender = sender, networkView = this, timestamp = Engine.Now } }).ToArray();
				if (ps.Length != call.Length) { Engine.Log("== error: RPC " + name + " called with " + args.Length + " arguments"); continue; }
				try
				{
					object r = m.Invoke(c, call);
					if (r is System.Collections.IEnumerator) Engine.StartCoroutine((MonoBehaviour)c, (System.Collections.IEnumerator)r);
				}
				catch (Exception e) { Engine.LogException(c, name, e); }
			}
		}
		internal static MethodInfo RpcMethod(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetCustomAttributes(typeof(RPC), true).Length > 0);
				if (m != null) return m;
			}
			return null;
		}
	}

	public class HostData
	{
		public string gameType = "";
		public string gameName = "";
		public string comment = "";
		public int connectedPlayers;
		public int playerLimit;
		public bool passwordProtected;
		public string[] ip = new string[0];
		public int port;
		public bool useNat;
		public string guid = "";
		// The room's password, known to the stand-in only.
		internal string password = "";
	}

	public static class Network
	{
		static bool server, client;
		static readonly List<NetworkPlayer> peers = new List<NetworkPlayer>();
		static int nextPeer = 1;

		public static bool isServer { get { return server; } }
		public static bool isClient { get { return client; } }
		public static NetworkPlayer player { get; private set; }
		public static NetworkPlayer[] connections { get { return peers.ToArray(); } }
		public static string incomingPassword = "";
		public static int maxConnections = 32;
		public static string natFacilitatorIP = "";
		public static int natFacilitatorPort;

		// Whether this machine has an address others can reach; a phone behind NAT has not.
		public static bool HavePublicAddress() { return false; }

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			if (server || client) return NetworkConnectionError.AlreadyConnectedToServer;
			server = true;
			player = new NetworkPlayer(0);
			maxConnections = connections;
			Engine.Log("== net server started on port " + listenPort + (useNat ? " (NAT)" : ""));
			Engine.Later(() => Engine.Broadcast("OnServerInitialized"));
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(string ip, int port) { return Connect(new HostData { ip = new[] { ip }, port = port }, "", Hosts.Resolve(ip) != null); }
		public static NetworkConnectionError Connect(HostData host) { return Connect(host, ""); }
		public static NetworkConnectionError Connect(HostData host, string password) { return Connect(host, password, false); }
		// A host the master server lists (or one the Hosts setting maps) takes the connection.
		static NetworkConnectionError Connect(HostData host, string password, bool mapped)
		{
			if (server || client) return NetworkConnectionError.AlreadyConnectedToServer;
			string address = string.Join(",", host.ip) + ":" + host.port;
			Engine.Log("== net connect to " + (host.gameName == "" ? address : host.gameName + " (" + address + ")"));
			HostData known = MasterServer.Known(host);
			NetworkConnectionError error = known == null ? (mapped ? NetworkConnectionError.NoError : NetworkConnectionError.ConnectionFailed)
				: known.password != "" && known.password != (password ?? "") ? NetworkConnectionError.InvalidPassword
				: known.connectedPlayers >= known.playerLimit && known.playerLimit > 0 ? NetworkConnectionError.TooManyConnectedPlayers
				: NetworkConnectionError.NoError;
			Engine.Later(() => Connected(error, known == null ? 1 : Math.Max(1, known.connectedPlayers)));
			return NetworkConnectionError.NoError;
		}
		static void Connected(NetworkConnectionError error, int index)
		{
			if (error != NetworkConnectionError.NoError)
			{
				Engine.Log("== net failed to connect: " + error);
				Engine.Broadcast("OnFailedToConnect", error);
				return;
			}
			client = true;
			player = new NetworkPlayer(index);
			peers.Clear();
			peers.Add(new NetworkPlayer(0));
			Engine.Log("== net connected as player " + index);
			Engine.Broadcast("OnConnectedToServer");
		}

		public static void Disconnect() { Disconnect(200); }
		public static void Disconnect(int timeout)
		{
			if (!server && !client) return;
			Engine.Log("== net disconnect");
			// As in Unity, the scripts hear of it with isServer/isClient still telling what this was.
			Engine.Broadcast("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
			Reset();
		}
		static void Reset()
		{
			server = client = false;
			peers.Clear();
			player = new NetworkPlayer(0);
		}

		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
		{
			if (!peers.Remove(target)) return;
			Engine.Log("== net close connection to player " + target);
			Engine.Later(() => Engine.Broadcast("OnPlayerDisconnected", target));
		}

		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			if (!server && !client)
			{
				Engine.Log("== error: failed Network.Instantiate of " + prefab.name + " because we are not connected");
				return null;
			}
			Object o = Spawn(prefab, position, rotation, player);
			Engine.Log("== net instantiate " + o.name);
			return o;
		}
		static Object Spawn(Object prefab, Vector3 position, Quaternion rotation, NetworkPlayer owner)
		{
			Object o = Object.Instantiate(prefab, position, rotation);
			GameObject go = o is Component ? ((Component)o).gameObject : (GameObject)o;
			foreach (NetworkView v in Views(go)) v.Own(owner);
			return o;
		}
		static IEnumerable<NetworkView> Views(GameObject go)
		{
			foreach (NetworkView v in go.GetComponents<NetworkView>()) yield return v;
			foreach (Transform c in go.transform.children) foreach (NetworkView v in Views(c.gameObject)) yield return v;
		}

		public static void Destroy(GameObject go) { if (go != null) { Engine.Log("== net destroy " + go.name); Object.Destroy(go); } }
		public static void DestroyPlayerObjects(NetworkPlayer owner)
		{
			foreach (NetworkView v in Object.FindObjectsOfType(typeof(NetworkView)).Cast<NetworkView>())
				if (v.owner == owner && v.viewID.id != 0 && owner.index != 0) Object.Destroy(v.gameObject);
		}
		public static void RemoveRPCs(NetworkPlayer owner) { }

		// Each network tick (Unity's default send rate, 15 a second), with another player connected,
		// the views owned here write their observed script's state (it goes nowhere: the other
		// machines are the step file's).
		const int SendRate = 15;
		static int lastTick = -1;
		internal static void Tick()
		{
			int tick = (int)Math.Floor(Engine.Now * SendRate + 1e-6);
			if (tick == lastTick) return;
			lastTick = tick;
			if ((!server && !client) || peers.Count == 0) return;
			foreach (NetworkView v in Object.FindObjectsOfType(typeof(NetworkView)).Cast<NetworkView>()) v.SendState();
		}

		// ---- the other players, played by the start program's step file ----
		// A player joins this machine's server, with the password given. As in Unity, a wrong
		// password or a full server refuses it: the server sees nothing.
		public static void PeerJoins(string password)
		{
			NetworkConnectionError refused = (incomingPassword ?? "") != "" && password != incomingPassword ? NetworkConnectionError.InvalidPassword
				: peers.Count >= maxConnections ? NetworkConnectionError.TooManyConnectedPlayers : NetworkConnectionError.NoError;
			if (refused != NetworkConnectionError.NoError)
			{
				Engine.Log("== net refused a player: " + refused);
				return;
			}
			NetworkPlayer p = new NetworkPlayer(nextPeer++);
			peers.Add(p);
			Engine.Log("== net player " + p + " connected");
			Engine.Broadcast("OnPlayerConnected", p);
		}
		public static void PeerLeaves(int index)
		{
			NetworkPlayer p = new NetworkPlayer(index);
			if (!peers.Remove(p)) return;
			Engine.Log("== net player " + p + " disconnected");
			Engine.Broadcast("OnPlayerDisconnected", p);
		}
		// The server this machine is a client of closes the connection (or kicks this player).
		public static void ServerCloses()
		{
			if (!client) return;
			Engine.Log("== net the server closed the connection");
			Engine.Broadcast("OnDisconnectedFromServer", NetworkDisconnection.LostConnection);
			Reset();
		}
		// An RPC from another player arrives on the object's view; the arguments are text,
		// converted to the method's parameter types.
		public static void PeerRpc(GameObject go, string name, string[] args, int sender)
		{
			NetworkView view = go.GetComponent<NetworkView>();
			if (view == null) { Engine.Log("== error: " + go.name + " has no NetworkView"); return; }
			MethodInfo m = go.GetComponents(typeof(MonoBehaviour)).Select(c => NetworkView.RpcMethod(c.GetType(), name)).FirstOrDefault(x => x != null);
			if (m == null) { Engine.Log("== error: no RPC " + name + " on " + go.name); return; }
			ParameterInfo[] ps = m.GetParameters();
			object[] values = new object[args.Length];
			for (int i = 0; i < args.Length && i < ps.Length; i++) values[i] = Parse(args[i], ps[i].ParameterType);
			view.Deliver(name, values, new NetworkPlayer(sender));
		}
		// Another player's state arrives on the object's view: its observed script reads the values
		// (text, converted to the types it reads), as the view's owner wrote them.
		public static void PeerState(GameObject go, string[] values, int sender)
		{
			NetworkView view = go.GetComponents<NetworkView>().FirstOrDefault(v => v.Script != null && v.stateSynchronization != NetworkStateSynchronization.Off);
			if (view == null) { Engine.Log("== error: " + go.name + " has no NetworkView that syncs a script's state"); return; }
			if (view.isMine || view.owner.index != sender)
			{
				Engine.Log("== error: the view of " + go.name + " is " + (view.isMine ? "this machine's" : "player " + view.owner + "'s") + ", not player " + sender + "'s");
				return;
			}
			BitStream stream = new BitStream(values);
			view.Serialize(stream, new NetworkPlayer(sender));
			if (stream.read != values.Length)
				Engine.Log("== error: " + view.Script.GetType().Name + " on " + go.name + " reads " + stream.read + " values, the step gave " + values.Length);
		}
		public static GameObject PeerInstantiate(GameObject prefab, Vector3 position, Quaternion rotation, int owner)
		{
			return (GameObject)Spawn(prefab, position, rotation, new NetworkPlayer(owner));
		}
		public static object Parse(string text, Type type)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (type == typeof(string)) return text;
			if (type == typeof(int)) return int.Parse(text, inv);
			if (type == typeof(float)) return float.Parse(text, inv);
			if (type == typeof(bool)) return bool.Parse(text);
			if (type == typeof(NetworkPlayer)) return new NetworkPlayer(int.Parse(text, inv));
			string[] p = text.Split(',');
			if (type == typeof(Vector3)) return new Vector3(float.Parse(p[0], inv), float.Parse(p[1], inv), float.Parse(p[2], inv));
			if (type == typeof(Quaternion)) return Quaternion.Euler(float.Parse(p[0], inv), float.Parse(p[1], inv), float.Parse(p[2], inv));
			if (type == typeof(NetworkViewID))
			{
				GameObject g = Engine.FindAny(text);
				return g != null && g.GetComponent<NetworkView>() != null ? g.GetComponent<NetworkView>().viewID : new NetworkViewID { id = int.Parse(text, inv) };
			}
			if (type.IsEnum) return Enum.Parse(type, text);
			return Convert.ChangeType(text, type, inv);
		}
	}

	public static class MasterServer
	{
		public static string ipAddress = "";
		public static int port;
		static readonly List<HostData> announced = new List<HostData>();
		static HostData registered;
		static HostData[] received = new HostData[0];

		static bool Reachable { get { return Hosts.Resolve(ipAddress) == "MasterServer"; } }

		public static void RegisterHost(string gameType, string gameName) { RegisterHost(gameType, gameName, ""); }
		public static void RegisterHost(string gameType, string gameName, string comment)
		{
			if (!Reachable) { Engine.Log("== error: can't reach the master server " + ipAddress); Engine.Later(() => Engine.Broadcast("OnFailedToConnectToMasterServer", NetworkConnectionError.ConnectionFailed)); return; }
			if (!Network.isServer) { Engine.Later(() => Engine.Broadcast("OnMasterServerEvent", MasterServerEvent.RegistrationFailedNoServer)); return; }
			HostData host = registered = new HostData
			{
				gameType = gameType, gameName = gameName, comment = comment, connectedPlayers = Network.connections.Length + 1,
				playerLimit = Network.maxConnections + 1, passwordProtected = Network.incomingPassword != "", password = Network.incomingPassword ?? "",
				ip = new[] { "127.0.0.1" }, port = 25000, guid = "this-machine"
			};
			// The master server answers a frame later, with the server's settings of then. A server
			// that takes no player (maxConnections 0, as the quick match's reachability test host
			// sets it right after registering) is not listed: RegistrationFailedNoServer, the answer
			// that test waits for. One withdrawn before the answer gets none.
			Engine.Later(() =>
			{
				if (registered != host) return;
				if (Network.maxConnections == 0)
				{
					registered = null;
					Engine.Log("== master refused " + gameType + " \"" + gameName + "\": the server takes no player");
					Engine.Broadcast("OnMasterServerEvent", MasterServerEvent.RegistrationFailedNoServer);
					return;
				}
				host.playerLimit = Network.maxConnections + 1;
				Engine.Log("== master registered " + gameType + " \"" + gameName + "\" " + comment);
				Engine.Broadcast("OnMasterServerEvent", MasterServerEvent.RegistrationSucceeded);
			});
		}
		public static void UnregisterHost()
		{
			if (registered == null) return;
			Engine.Log("== master unregistered " + registered.gameName);
			registered = null;
		}
		public static void RequestHostList(string gameType)
		{
			if (!Reachable) { Engine.Later(() => Engine.Broadcast("OnFailedToConnectToMasterServer", NetworkConnectionError.ConnectionFailed)); return; }
			Engine.Later(() =>
			{
				received = announced.Concat(registered != null ? new[] { registered } : new HostData[0]).Where(h => h.gameType == gameType).ToArray();
				Engine.Broadcast("OnMasterServerEvent", MasterServerEvent.HostListReceived);
			});
		}
		public static HostData[] PollHostList() { return received; }

		// ---- for the start program ----
		public static void Announce(HostData host)
		{
			announced.RemoveAll(h => h.gameName == host.gameName && h.gameType == host.gameType);
			announced.Add(host);
			Engine.Log("== master lists " + host.gameType + " \"" + host.gameName + "\" " + host.connectedPlayers + "/" + host.playerLimit);
		}
		public static void SetPassword(HostData host, string password) { host.password = password ?? ""; host.passwordProtected = host.password != ""; }
		internal static bool Lists(string address) { return announced.Any(h => h.ip.Contains(address)); }
		internal static HostData Known(HostData host)
		{
			return announced.FirstOrDefault(h => h == host || (h.guid != "" && h.guid == host.guid) || (h.ip.Intersect(host.ip).Any() && h.port == host.port));
		}
	}

	public sealed class Ping
	{
		readonly bool reachable;
		readonly int created;
		public Ping(string address)
		{
			reachable = Hosts.Resolve(address) != null || MasterServer.Lists(address) || address == "127.0.0.1";
			created = Engine.FrameCount;
		}
		public bool isDone { get { return reachable && Engine.FrameCount > created; } }
		// Round trip in milliseconds: the stand-in answers within the frame.
		public int time { get { return isDone ? 0 : -1; } }
	}
}
