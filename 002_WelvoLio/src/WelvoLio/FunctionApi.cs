/*
 * Registers the "function" root handler on the web controller at construction. Further function
 * routes are added later through AddAPIRoutes.
 */
using LC;

namespace WelvoLio
{
    public class FunctionApi
    {
        readonly Controller cwsController;

        public IWelvoLio Driver { get; set; }

        internal FunctionApi(Controller controller, IWelvoLio driver)
        {
            this.cwsController = controller;
            this.Driver = driver;
            // The root route exists as soon as the constructor returns.
            controller.RegisterHandler(new FunctionApiBaseHandler(this.Driver, "function", "Function Root", controller));
        }
        internal void AddAPIRoutes(FunctionApiBaseHandler handler)
        {
            cwsController.RegisterHandler(handler);
        }

    }
}
