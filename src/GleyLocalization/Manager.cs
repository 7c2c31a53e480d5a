namespace GleyLocalization
{
    /// <summary>
    /// Reaches the texts by the name of their ID
    /// </summary>
    public static class Manager
    {
        public static string GetText(string wordID)
        {
            return LocalizationManager.Instance.GetText(System.Enum.Parse<WordIDs>(wordID));
        }
    }
}
