/// <summary>
/// Immutable record pairing a Rewired player id with a name and player index.
/// </summary>
public record PlayerMap(int rewiredPlayerId, string name, int playerIndex);
