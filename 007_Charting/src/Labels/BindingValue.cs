namespace Labels
{
    /// <summary>
    /// A value a chart curve or series is bound to, for one of its axes.
    /// </summary>
    public class BindingValue
    {
    }
}
