namespace WelvoLio
{
    internal static class ControllerExtensions
    {
        /// <summary>
        /// Serves this assembly's handler at its path on LCCore's controller.
        /// </summary>
        internal static void RegisterHandler(this Controller controller, BaseCoreRequestHandler handler)
        {
            controller.AddRoute(handler.Path, handler);
        }
    }
}
