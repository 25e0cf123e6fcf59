/*
 * Declares a one-method contract; implementers supply a parameterless operation returning nothing.
 */
namespace WelmeBex.Resources
{
    public interface IApplyResources
    {
        void ApplyResourceStrings();
    }
}
