// Stand-in for Mirror networking: a host that is server and local client in one process, so a
// command runs in place, SyncVars stay plain fields and the local client owns what is spawned.
using UnityEngine;

namespace Mirror
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public NetworkConnectionToClient connectionToClient;

        public virtual void OnStartAuthority() { }
    }

    public class NetworkConnectionToClient
    {
        public int connectionId;
    }

    public class NetworkMatch : MonoBehaviour
    {
        public Guid matchId;
    }

    public class SyncList<T> : List<T> { }

    public class CommandAttribute : Attribute { }

    public class SyncVarAttribute : Attribute
    {
        public string hook;
    }

    public static class NetworkServer
    {
        public static void Spawn(GameObject gameObject, NetworkConnectionToClient owner)
        {
            foreach (var behaviour in gameObject.components.OfType<NetworkBehaviour>())
            {
                behaviour.connectionToClient = owner;
                behaviour.OnStartAuthority();
            }
        }

        public static void Destroy(GameObject gameObject) => MonoBehaviour.Destroy(gameObject);
    }
}
