/*
 * Keeps a static handle to itself, set in Awake, plus the player manager.
 */
using UnityEngine;

public class NetworkController : MonoBehaviour
{
    public static NetworkController instance;
    public PlayerManager PlayerManager { get; set; }
    public int playerIndex;

    void Awake()
    {
        instance = this;
    }
}
