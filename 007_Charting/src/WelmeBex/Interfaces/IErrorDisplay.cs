/*
 * Declares showing an exception as an error and clearing the shown error.
 */
using System;

namespace WelmeBex.Interfaces
{
    public interface IErrorDisplay
    {
        void DisplayError(Exception ex);
        void ClearError();
    }
}
