/*
 * Registers the "config" root handler on the web controller at construction. Further config routes
 * are added later through AddAPIRoutes on the same controller.
 */
using LC;

namespace WelvoLio
{
    public class ConfigApi
    {
        readonly Controller cwsController;

        public IWelvoLio Driver { get; set; }

        /// <summary>
        /// The root handler is registered immediately, so the config root exists as soon as this
        /// object is built.
        /// </summary>
        internal ConfigApi(Controller controller, IWelvoLio driver)
        {
            this.cwsController = controller;
            this.Driver = driver;
            controller.RegisterHandler(new ConfigApiBaseHandler(this.Driver, "config", "Config Root", controller));
        }
        internal void AddAPIRoutes(ConfigApiBaseHandler handler)
        {

            cwsController.RegisterHandler(handler);
        }

    }
}
