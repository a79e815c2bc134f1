/// <summary>
/// Reward kinds; the host program parses its TYPE arguments against these names.
/// </summary>
public enum BonusItemType
{
    gold,
    crystal,
    missle,
    shield,
    support,
    energy,
    aircraft,
    cardYeallow,
    cardRed,
    cardEvil,
    cardStarfall
}
