/*
 * Delegate type that returns a content container whenever one is needed.
 */
using System.Windows;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public delegate ContentContainerBase NeedContentContainer();
}
