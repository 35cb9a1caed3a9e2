// Stand-in for the Rewired input system: players whose controller maps are turned on and off by
// category; a device's press (Press) counts only while the maps of its category are enabled.
namespace Rewired
{
    public static class ReInput
    {
        public static readonly PlayerList players = new();
    }

    public class PlayerList
    {
        public readonly List<Player> Players = new();
        public int playerCount => Players.Count;

        public Player GetPlayer(int id) => Players[id];
    }

    public class Player
    {
        public readonly Controllers controllers = new();
        readonly HashSet<string> pressed = new();

        // A device's press of a button that maps of this category bind to the action.
        public void Press(string category, string action)
        {
            if (!controllers.maps.disabled.Contains(category))
                pressed.Add(action);
        }

        public bool GetButtonDown(string action) => pressed.Remove(action);
    }

    public class Controllers
    {
        public readonly Maps maps = new();
    }

    public class Maps
    {
        internal readonly HashSet<string> disabled = new();

        public void SetMapsEnabled(bool state, string category)
        {
            if (state)
                disabled.Remove(category);
            else
                disabled.Add(category);
        }
    }
}
