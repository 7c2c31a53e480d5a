namespace GleyLocalization
{
    /// <summary>
    /// Implemented by the components that show a text in the current language
    /// </summary>
    public interface ILocalizationComponent
    {
        void Refresh();
    }
}
