/*
 * Navigation contract with a single operation that takes a URL string.
 */
using System;

namespace EvnoTec.Presentation.Logic
{
    public interface INavigationService
    {
        void NavigateTo(String url);
    }
}
