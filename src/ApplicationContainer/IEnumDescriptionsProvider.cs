/*
 * Declares one method that returns enum descriptions, typed from the AuthorizeService namespace.
 */
using System.Collections.Generic;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public interface IEnumDescriptionsProvider
    {
        IEnumerable<EnumDescription> GetEnumDescriptions();
    }   
}
