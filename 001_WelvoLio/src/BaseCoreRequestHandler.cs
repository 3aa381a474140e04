using System;
using System.Threading;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.SimplSharp.WebScripting;
using Newtonsoft.Json;
using WelvoLio.Auth;
using System.IO;
using System.Net;

namespace WelvoLio
{
	/// <summary>
	/// Build the route maps for all supported 
	/// </summary>
	/// <history>
	///  v2 - Converted to Asynchronous http request handling using WebScripting namespace. 
	/// </history>
	internal abstract class BaseCoreRequestHandler : IHttpCwsHandler
	{
        internal static Resources routes;
        /// <summary>
        /// Controller instance
        /// </summary>
        internal Controller CwsController { get; set; }

        private readonly AuthenticationPolicy _authenticationPolicy;

        /// <summary>
        /// HTTP Response
        /// </summary>
        public HttpCwsResponse Response
        {
            get { return _context.Value.Response; }
        }

        /// <summary>
        /// User set name
        /// </summary>
        public object Name { get; set; }

        /// <summary>
        /// HTTP Request
        /// </summary>
        public HttpCwsRequest Request
        {
            get { return _context.Value.Request; }
        }

        // Kept per request, so requests served at the same time each read their own.
        private readonly AsyncLocal<HttpCwsContext> _context = new AsyncLocal<HttpCwsContext>();


        public string Hint;
        public string Path;

        /// <summary>
        /// Constructor
        /// </summary>
        internal BaseCoreRequestHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
		{
			this.Path = cwspath;
			this.Hint = cwshelp;

            //Assign the controller
            this.CwsController = controller;
            this._authenticationPolicy = authenticationPolicy;

            if (routes == null) 
                routes = new Resources();
            routes.Add(new RestResource(this.CwsController, this.Path, this.Hint));
        }


        /// <summary>
        /// Capture the http transaction and sort the http method for processing
        /// </summary>
        /// <param name="context"></param>
        public virtual void ProcessRequest(HttpCwsContext context)
		{

            try
            {
				string configHandler = context.Response.Headers["Access-Control-Allow-Origin"];
                if(configHandler == null)
                    context.Response.Headers.Add("Access-Control-Allow-Origin", "*");

                _context.Value = context;

                switch (_context.Value.Request.HttpMethod)
                {
                    case "GET":
                        try
                        {
                            if (_authenticationPolicy != null && _authenticationPolicy.Get)
                                if (!ValidateAuthentication(context))
                                    return;

                            Get();
                        }
                        catch (Exception ex)
                        {
                            if (ex is NotImplementedException)
                                Error(405, "Method not allowed");
                            else
                                Error(ex);
                        }
                        break;

                    case "POST":
                        try
                        {
                            if (_authenticationPolicy != null && _authenticationPolicy.Post)
                                if (!ValidateAuthentication(context))
                                    return;
                            Post();

                        }
                        catch (Exception ex)
                        {
                            if (ex is NotImplementedException)
                                Error(405, "Method not allowed");
                            else
                                Error(ex);
                        }
                        break;
                    case "OPTIONS":
                        //Let the CORS preflight fo through. 		
                        if (_authenticationPolicy != null && _authenticationPolicy.Options)
                            if (!ValidateAuthentication(context)) return;

                        context.Response.StatusCode = 200;
                        // Add CORS preflight headers Allow-Methods
                        context.Response.Headers.Add("Access-Control-Allow-Methods", "GET, HEAD, POST, PUT, DELETE, CONNECT, OPTIONS, TRACE, PATCH");

                        // Allow-Headers
                        context.Response.Headers.Add("Access-Control-Allow-Headers", "headers,body,authorization,Set-Cookie,Content-Type,Access-Control-Allow-Origin,Access-Control-Allow-Methods,Access-Control-Allow-Headers,X-Frame-Options,X-Content-Type-Options,X-XSS-Protection,Cache-Control,Pragma,Strict-Transport-Security,Content-Security-Policy,Date,Server, X-LC-Authorization");

                        // Expose-Headers
                        context.Response.Headers.Add("Access-Control-Expose-Headers", "headers,Set-Cookie, Content-Type, Access-Control-Allow-Origin, Access-Control-Allow-Methods, Access-Control-Allow-Headers, X-Frame-Options, X-Content-Type-Options, X-XSS-Protection, Cache-Control, Pragma, Strict-Transport-Security, Content-Security-Policy, Date, Server, X-LC-Authorization");

                        context.Response.Headers.Add("Access-Control-Max-Age", "600");
                        context.Response.Write(string.Empty, true);
                        break;
                    case "PUT":
                        try
                        {
                            if (_authenticationPolicy != null && _authenticationPolicy.Put)
                                if (!ValidateAuthentication(context))
                                    return;
                            Put();

                        }
                        catch (Exception ex)
                        {
                            if (ex is NotImplementedException)
                                Error(405, "Method not allowed");
                            else
                                Error(ex);
                        }
                        break;
                    case "PATCH":
                        try
                        {
                            if (_authenticationPolicy != null && _authenticationPolicy.Patch)
                                if (!ValidateAuthentication(context))
                                    return;
                            Patch();

                        }
                        catch (Exception ex)
                        {
                            if (ex is NotImplementedException)
                                Error(405, "Method not allowed");
                            else
                                Error(ex);
                        }
                        break;
                    case "DELETE":
                        try
                        {
                            if (_authenticationPolicy != null && _authenticationPolicy.Delete)
                                if (!ValidateAuthentication(context))
                                    return;
                            Delete();

                        }
                        catch (Exception ex)
                        {
                            if (ex is NotImplementedException)
                                Error(405, "Method not allowed");
                            else
                                Error(ex);
                        }
                        break;
                    default:
                        Error(405, "Method not allowed");
                        break;
                }

                if (Response.IsClientConnected)
                    Response.Write("", true); //Terminates the response stream for ALL http requests.
            }
            catch (Exception e)
            {
                this.Error(e);
            }
		}

        //Verify the Auth token for protected endpoints
        private bool ValidateAuthentication(HttpCwsContext context)
        {
            var authHeader = context.Request.Headers["X-LC-Authorization"]?.Trim();
            CrestronConsole.PrintLine("Authorization header present: " + !string.IsNullOrWhiteSpace(authHeader));

            if (string.IsNullOrWhiteSpace(authHeader) || !TokenHandler.VerifyToken(authHeader))
            {
                context.Response.StatusCode = 401;
                context.Response.Write(string.Empty, true);
                return false;
            }

            return true;
        }

        /// <summary>
		/// Riase an 500 exception .. just a helper for general http errors. 
        /// Overload to send in an error message
		/// </summary>
		/// <param name="e"></param>
		protected void Error(Exception e)
		{
            HandleError(500, "Server Error", e.Message);
        }

        /// <summary>
		/// Riase an http error code with a status message .. just a helper for general http errors. 
        /// Overload to send in an error message
		/// </summary>
		/// <param name="e"></param>
		protected void Error(int statusCode, string status)
        {
            HandleError(statusCode, status, string.Empty);
        }

        /// <summary>
        /// Riase an http error code with a status message and a descriptive message.  
        /// </summary>
        /// <param name="status"></param>
        /// <param name="customMessage"></param>
        protected void Error(int statusCode, string status, string customMessage)
        {
            HandleError(statusCode, status, customMessage);
        }

        /// <summary>
        /// Helper for Http handlers that fail with an unscpecified errors
        /// </summary>
        /// <param name="e"></param>
        protected void HandleError(Exception e)
        {
            HandleError(500, e.Message, e.StackTrace);
        }

        /// <summary>
        /// Simple error response builder.
        /// Allows for customization in inherated clases should they require more elaborate error reposnes.
        /// </summary>
        /// <param name="statusCode">required - http status code</param>
        /// <param name="status">required - http status message</param>
        /// <param name="customMessage">optional - extended error messaging</param>
        protected virtual void HandleError(int statusCode, string status, string customMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = statusCode;
            Response.StatusDescription = status;
            var message = String.Format("<H1>Error {0} <span>{1}</span></H1><pre>{2}</pre>", statusCode, WebUtility.HtmlEncode(status), WebUtility.HtmlEncode(customMessage));
            Response.Write(message, true);
        }

        /// <summary>
		/// 405 Method Not Supported
		/// This is the default response ./onHTTPRequest to http mehtods that are not overloaded in the child class. 
		/// </summary>
		protected virtual void HandleNotSupported()
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 405;
            Response.StatusDescription = "Method Not Allowed";
            var message = String.Format("<H1>Error {0} <span>{1}</span></H1><pre>{2}</pre>", 405, "Method Not Allowed", "HTTP Method is not supported for this route.");
            Response.Write(message, true);
        }

        // Methods to override in child class
        protected virtual void Get() { HandleNotSupported(); }
		protected virtual void Post() { HandleNotSupported(); }
		protected virtual void Put() { HandleNotSupported(); }
        protected virtual void Patch() { HandleNotSupported(); }
        protected virtual void Delete() { HandleNotSupported(); }

	}

  
}
