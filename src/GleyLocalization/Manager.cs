namespace GleyLocalization
{
    /// <summary>
    /// Reaches the texts by the name of their ID
    /// </summary>
    public static class Manager
    {
        public static string GetText(string wordID)
        {
            return LocalizationManager.Instance.GetText((WordIDs)System.Enum.Parse(typeof(WordIDs), wordID));
        }
    }
}
