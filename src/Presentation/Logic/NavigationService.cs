namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Gives the presenters the navigator of the application.
    /// </summary>
    public static class NavigationService
    {
        private static INavigationService navigator;

        /// <summary>
        /// The argument of the current navigation.
        /// </summary>
        public static object Argument { get; private set; }

        /// <summary>
        /// Attaches the navigator of the application.
        /// </summary>
        public static void AttachNavigator(INavigationService navigationService)
        {
            navigator = navigationService;
        }

        /// <summary>
        /// Navigates to the given url with the given argument.
        /// </summary>
        public static void Navigate(string url, object argument)
        {
            Argument = argument;
            navigator.NavigateTo(url);
        }
    }
}
