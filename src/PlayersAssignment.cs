using System.Collections.Generic;
using Rewired;
using UnityEngine;

[AddComponentMenu("")]
public class PlayersAssignment : MonoBehaviour
{
    public static PlayersAssignment instance;
    public List<PlayerMap> playersMap = new List<PlayerMap>();

    void Awake()
    {
        // If there is an instance, and it's not me, delete myself.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
        }


    }

    void Update()
    {
        // Polls every Rewired player each frame; a press of JoinGame assigns that player.
        for (int i = 0; i < ReInput.players.playerCount; i++)
        {
            if (ReInput.players.GetPlayer(i).GetButtonDown("JoinGame"))
            {
                AssignNewPlayer(i);
            }
        }
    }

    private void AssignNewPlayer(int rewiredPlayerId)
    {
        // The index is the count before adding, so players are numbered 0, 1, 2 in join order and
        // the label is one higher, e.g. index 0 gives "Player1".
        int playerIndex = playersMap.Count;

        Player rewiredPlayer = ReInput.players.GetPlayer(rewiredPlayerId);
        // Turning off the Assignment maps stops this Rewired player from firing JoinGame again, so
        // each one is assigned only once.
        rewiredPlayer.controllers.maps.SetMapsEnabled(false, "Assignment"); // disable the Assignment map category in Player
        rewiredPlayer.controllers.maps.SetMapsEnabled(true, "Default");
        playersMap.Add(new PlayerMap(rewiredPlayerId, $"Player{playerIndex + 1}", playerIndex));    // A Player was assigned.

        UI.instance.NotifyNewPlayer(playerIndex);

        Debug.Log($"Added Rewired Player id {playerIndex}:{rewiredPlayerId}");
    }

    /// <summary>
    /// Allows players to be assigned or not, depending on the value.
    /// </summary>
    /// <param name="value"> Whether players can be assigned or not. </param>
    public void PlayerCanAssign(bool value)
    {
        // Toggles the Assignment maps for every Rewired player; ones already assigned stay off.
        for (int rewiredPlayerId = 0; rewiredPlayerId < ReInput.players.Players.Count; rewiredPlayerId++)
        {
            ReInput.players.Players[rewiredPlayerId].controllers.maps.SetMapsEnabled(value && !playersMap.Exists(map => map.rewiredPlayerId == rewiredPlayerId), "Assignment"); 
        }
    }
}
