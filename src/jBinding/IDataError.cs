/*
 * Lets an object check a named property for errors.
 */
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding
{
    public interface IDataError
    {
        void CheckError(string property);
    }
}
