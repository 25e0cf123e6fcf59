/*
 * Declares two bool checks, one for closing on OK and one for closing on Cancel.
 */
namespace WelmeBex
{
    public interface IValidateClose
    {
        bool ValidateCloseOnOK();
        bool ValidateCloseOnCancel();
    }
}
