namespace Dashboard
{
    /// <summary>
    /// Marks a control that the theme gives only the base fore and back colours; its children are
    /// not visited.
    /// </summary>
    public interface IForceBasicColorTheme
    {
    }
}
