namespace GleyLocalization
{
    /// <summary>
    /// The IDs of the texts in AllAppTexts
    /// </summary>
    public enum WordIDs
    {
        music,
        sound,
        settings,
        rate_us,
        ys,
        more,
        kf,
        claim,
        you_are_hero,
        wasted,
        choose_level,
        level,
        tap_to_play,
        continues,
        no_thanks,
        fuhuo
    }
}
