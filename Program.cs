// Example host: does the part of the Unity player (the scene, a frame per typed line), of
// Rewired's devices and of Mirror's client.
using Mirror;
using Rewired;
using UnityEngine;

// Four Rewired players, so "join N" takes ids 0 to 3; GetPlayer indexes this list, so any other id
// throws and ends the loop.
ReInput.players.Players.AddRange([new(), new(), new(), new()]);
new GameObject("NetworkController").AddComponent<NetworkController>();
new GameObject("UI").AddComponent<UI>();
var playersAssignment = new GameObject("PlayersAssignment").AddComponent<PlayersAssignment>();
// The prefab is itself in the scene here, because the GameObject constructor adds every object to
// it.
var playerPrefab = new GameObject("Player");
playerPrefab.AddComponent<PlayerData>();
playerPrefab.AddComponent<NetworkMatch>();
var playerManager = new GameObject("PlayerManager");
playerManager.AddComponent<PlayerManager>().playerPrefab = playerPrefab;
// Spawning with connection id 1 makes the Mirror stub give each NetworkBehaviour on the manager
// that connection and call its OnStartAuthority at once.
NetworkServer.Spawn(playerManager, new NetworkConnectionToClient { connectionId = 1 });
QuestionsService.ReadData();
// One match id, shared by every "add" line.
var matchId = Guid.NewGuid();

// Ends when standard input closes, because ReadLine then returns null.
while (Console.ReadLine() is string line)
{
    if (line.StartsWith("join "))
        ReInput.players.GetPlayer(int.Parse(line[5..])).Press("Assignment", "JoinGame");
    if (line is "assign on" or "assign off")
        playersAssignment.PlayerCanAssign(line == "assign on");
    if (line == "add")
        NetworkController.instance.PlayerManager.CmdAddPlayer(matchId);
    if (line == "remove")
        NetworkController.instance.PlayerManager.CmdRemovePlayer();
    if (line == "question")
        Debug.Log(QuestionsService.GetRandomQuestion().Text);
    // A frame runs after every line, whether or not the line matched a command.
    GameObject.RunFrame();
}
