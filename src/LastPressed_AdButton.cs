/// <summary>
/// Which reward AdLogic grants once a rewarded video finishes.
/// </summary>
public enum LastPressed_AdButton
{
    BonusGold,
    BonusArmy,
    EarnConsumableGameOver
}
