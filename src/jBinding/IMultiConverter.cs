/*
 * Converts several input values into one result object.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding
{
    public interface IMultiConverter
    {
        object Convert(object[] values);
    }
}
