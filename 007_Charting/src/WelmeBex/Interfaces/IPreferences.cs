namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Accessed via IPluginContext, gives plugins access to the user's preferences.
    /// </summary>
    public interface IPreferences
    {
    }
}
