/// <summary>
/// Levels uses a fixed enemy strength and saves progress; Custom has the player place enemies by
/// hand.
/// </summary>
public enum GameMode
{
    Levels,
    Custom
}
