/*
 * Holds a player's number as a Mirror SyncVar whose hook logs each synced change, plus an unsynced
 * index field.
 */
using Mirror;
using UnityEngine;



public class PlayerData : NetworkBehaviour
{
    [SyncVar(hook = nameof(OnNumberChangedHook))]
    public int playerNumber;

    private void OnNumberChangedHook(int _old, int _new)
    {
        Debug.Log(name + " - OnNumberChangedHook: " + playerNumber);
        
    }
    
    public int playerIndex = 1;
}
