/*
 * Creates and removes networked player objects for one client, at that client's request, through
 * Mirror commands. When this client gains authority, it registers itself on the NetworkController
 * singleton so other code can reach it. Each add spawns the prefab with the next sequential number
 * and the given match id, then records it in a synced list. Each remove destroys the most recently
 * added player.
 */
using System;
using Mirror;
using Rewired;
using UnityEngine;


public class PlayerManager : NetworkBehaviour
{
    public GameObject playerPrefab;



    public override void OnStartAuthority()
    {
        Debug.Log("DEBUG - PlayerManager - OnStartAuthority");
        NetworkController.instance.PlayerManager = this;
    }

    readonly SyncList<GameObject> playersList = new SyncList<GameObject>();

    [Command]
    public void CmdAddPlayer(System.Guid matchId)
    {
        // this is called on the server
        Debug.Log("DEBUG - PlayerManager - CmdAddPlayer");
        GameObject player = Instantiate(playerPrefab);
        
        Debug.Log("DEBUG - PlayerManager - Pós Instantiate");
        
        // This is a post-increment: if the shared counter is 3, this player gets 3 and the counter
        // becomes 4.
        player.GetComponent<PlayerData>().playerNumber = NetworkController.instance.playerIndex++;
        Debug.Log("DEBUG - PlayerManager - Pós GetComponent<PlayerData>");
        player.GetComponent<NetworkMatch>().matchId = matchId;
        Debug.Log("DEBUG - PlayerManager - Pós GetComponent<NetworkMatch>");

        Debug.Log("DEBUG - PlayerManager - Pré Spawn");
        Debug.Log($"DEBUG - playerObj is null: {player == null}");
        Debug.Log($"DEBUG - connectionToClient is null: {connectionToClient == null}");
        Debug.Log($"DEBUG - connectionToClient.connectionId is null: {connectionToClient.connectionId}");
        // Passing connectionToClient gives the requesting client authority over the new player
        // object.
        NetworkServer.Spawn(player, connectionToClient);
        Debug.Log("DEBUG - PlayerManager - Pós Spawn");
        playersList.Add(player);
        Debug.Log("DEBUG - PlayerManager - Pós Add");
    }
    
    [Command]
    public void CmdRemovePlayer()
    {
        // Removal is last-in first-out, and with no players added the command does nothing.
        if (playersList.Count == 0) return;
        GameObject player = playersList[^1];
        playersList.RemoveAt(playersList.Count - 1);
        Debug.Log($"DEBUG - PlayerManager - CmdRemovePlayer {player.GetComponent<PlayerData>().playerNumber}");
        NetworkServer.Destroy(player);
    }
}
