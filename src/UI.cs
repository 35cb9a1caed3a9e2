/*
 * Logs a one-based join message, so player index 0 prints "Player1 joined".
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    public static UI instance;

    void Awake()
    {
        instance = this;
    }

    public void NotifyNewPlayer(int playerIndex)
    {
        Debug.Log($"Player{playerIndex + 1} joined");
    }
}
