/*
 * Serves one Crestron Web Scripting route. ProcessRequest allows any CORS origin if none is set
 * and stores the context for Request and Response. It then runs the overridable Get, Post, Put,
 * Patch or Delete for the HTTP verb. Each of these answers 405 unless a subclass overrides it.
 * Verbs flagged in the optional authentication policy need a valid X-LC-Authorization token first,
 * OPTIONS answers CORS preflight directly, failures become HTML error pages through HandleError,
 * and each constructed handler adds its route to a static list shared by all handlers.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.WebScripting;
using WelvoLio.Auth;
using System;
using System.Threading;

namespace WelvoLio
{
    /// <summary>
    /// Client Request Handler, implements the IHttpCwsHandler interface.
    /// Allows a simpl simpl# module with REST( GET,POST,PUT,PATCH,DELETE )commands to run Crestron Web Scripting commands on Crestron RACK systems.
    /// </summary>
    internal abstract class BaseCoreRequestHandler : IHttpCwsHandler
    {
        #region Fields

        /// <summary>
        /// Null means no verb needs a token; otherwise each verb's flag decides whether
        /// ValidateAuthentication runs before that verb.
        /// </summary>
        private readonly AuthenticationPolicy _authenticationPolicy;
        /// <summary>
        /// Set at the start of every ProcessRequest call and kept per request, so requests served
        /// at the same time each read their own; Request, Response and all error writers read it,
        /// so they only work once that assignment has run.
        /// </summary>
        private readonly AsyncLocal<HttpCwsContext> _context = new AsyncLocal<HttpCwsContext>();

        public string Hint;

        public string Path;

        /// <summary>
        /// Static, so one list serves every handler instance; the first constructor creates it and
        /// each constructor appends its own route.
        /// </summary>
        internal static Resources routes;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cwspath">Path for CWS to use</param>
        /// <param name="cwshelp"></param>
        /// <param name="Controller"></param>
        internal BaseCoreRequestHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
        {
            Path = cwspath;
            Hint = cwshelp;
            CwsController = controller;
            _authenticationPolicy = authenticationPolicy;
            
            if (routes == null)
                routes = new Resources();

            // The entry keeps the controller itself, not its address, so the route's href is
            // worked out only when the list is serialized.
            routes.Add(new RestResource(CwsController, Path, Hint));
        }

        #endregion Constructors

        #region Properties

        internal Controller CwsController { get; set; }
        public HttpCwsResponse Response
        {
            get { return _context.Value.Response; }
        }
        

        public object Name { get; set; }

        public HttpCwsRequest Request
        {
            get { return _context.Value.Request; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Main processing method.
        /// Provides for incoming REST commands.
        /// </summary>
        /// <param name="context"></param>
        public virtual void ProcessRequest(HttpCwsContext context)
        {
            // Catches failures outside the per-verb handling, such as header access, the OPTIONS
            // branch or the final write.
            try
            {
                // Allow CORS
                var accessControlOrigin = context.Response.Headers["Access-Control-Allow-Origin"];
                if (accessControlOrigin == null)
                    context.Response.Headers.Add("Access-Control-Allow-Origin", "*");
                
                // Must come before any verb method or Error call, because the Response and Request
                // properties read this field.
                _context.Value = context;

                // handle the different HttpVerb values
                switch (_context.Value.Request.HttpMethod)
                {
                    case "GET":
                        // A NotImplementedException from the verb method becomes a 405 page; any
                        // other exception becomes a 500 page carrying the exception message.
                        try
                        {
                            // On failure ValidateAuthentication has already written the 401 and
                            // ended the reply, so returning skips the verb method and also the
                            // closing write at the end.
                            if (_authenticationPolicy != null && _authenticationPolicy.Get)
                                if (!ValidateAuthentication(context))
                                    return;

                            Get();
                        }
                        catch (NotImplementedException)
                        {
                            Error(405, "Method not allowed");
                        }
                        catch (Exception ex)
                        {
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
                        catch (NotImplementedException)
                        {
                            Error(405, "Method not allowed");
                        }
                        catch (Exception ex)
                        {
                            Error(ex);
                        }
                        break;

                    // Not wrapped in its own try, so a failure here reaches the outer catch and
                    // becomes a 500 page.
                    case "OPTIONS":
                        if (_authenticationPolicy != null && _authenticationPolicy.Options)
                            if (!ValidateAuthentication(context))
                                //Handled in ValidateAuthentication
                                return;
                        context.Response.StatusCode = 200;
                        context.Response.Headers.Add("Access-Control-Allow-Methods", "GET, HEAD, POST, PUT, DELETE, CONNECT, OPTIONS, TRACE, PATCH");
                        context.Response.Headers.Add("Access-Control-Allow-Headers","headers,body,authorization,Set-Cookie,Content-Type,Access-Control-Allow-Origin,Access-Control-Allow-Methods,Access-Control-Allow-Headers,X-Frame-Options,X-Content-Type-Options,X-XSS-Protection,Cache-Control,Pragma,Strict-Transport-Security,Content-Security-Policy,Date,Server, X-LC-Authorization");
                        context.Response.Headers.Add("Access-Control-Expose-Headers","headers,Set-Cookie, Content-Type, Access-Control-Allow-Origin, Access-Control-Allow-Methods, Access-Control-Allow-Headers, X-Frame-Options, X-Content-Type-Options, X-XSS-Protection, Cache-Control, Pragma, Strict-Transport-Security, Content-Security-Policy, Date, Server, X-LC-Authorization");
                        // Lets the browser reuse this preflight answer for 600 seconds before
                        // asking again.
                        context.Response.Headers.Add("Access-Control-Max-Age", "600");
                        // An empty body with the end flag set, so the preflight reply carries only
                        // status and headers.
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
                        catch (NotImplementedException)
                        {
                            Error(405, "Method not allowed");
                        }
                        catch (Exception ex)
                        {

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
                        catch (NotImplementedException)
                        {
                            Error(405, "Method not allowed");
                        }
                        catch (Exception ex)
                        {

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
                        catch (NotImplementedException)
                        {
                            Error(405, "Method not allowed");
                        }
                        catch (Exception ex)
                        {

                            Error(ex);
                        }
                        break;

                    // Any verb not listed above, HEAD included, gets a 405 page without any
                    // authentication check.
                    default:
                        Error(405, "Method not allowed");
                        break;
                }

                // Writes an empty final chunk with the end flag while the client is still
                // connected, which closes the reply for verb methods that did not end it
                // themselves.
                if (Response.IsClientConnected)
                    Response.Write("", true);
            }
            catch (Exception e)
            {
                Error(e);
            }
        }

        /// <summary>
        /// Returns false after writing a bare 401 with an empty body when the trimmed header is
        /// missing, blank or rejected by TokenHandler.VerifyToken; callers must then write nothing
        /// more.
        /// </summary>
        private bool ValidateAuthentication(HttpCwsContext context)
        {
            // Look for an authorization header with a valid token.
            string authHeader = context.Request.Headers["X-LC-Authorization"]?.Trim();
            // Logs only whether a header was sent, never the token itself.
            CrestronConsole.PrintLine("Authorization header present: " + !String.IsNullOrWhiteSpace(authHeader));

            if (String.IsNullOrWhiteSpace(authHeader) || !TokenHandler.VerifyToken(authHeader))
            {
                context.Response.StatusCode = 401;
                context.Response.Write(string.Empty, true);
                return false;
            }
            return true;
        }

        protected void Error(Exception e)
        {
            // Maps any exception to 500 "Server Error" and puts only the exception message in the
            // page body.
            HandleError(500, "Server Error", e.Message);
        }

        protected void Error(int statusCode, string status)
        {
            HandleError(statusCode, status, string.Empty);
        }

        protected void Error(int statusCode, string status, string customMessage)
        {
            HandleError(statusCode, status, customMessage);
        }

        /// <summary>
        /// Unlike Error(Exception), uses the message as the status description and the stack trace
        /// as the page body.
        /// </summary>
        protected void HandleError(Exception e)
        {
            HandleError(500, e.Message, e.StackTrace);
        }

        /// <summary>
        /// Handles master error reporting.
        /// </summary>
        protected virtual void HandleError(int statusCode, string status, string customMessage)
        {
            // Clearing the body and headers first drops anything already written, including the
            // CORS origin header added in ProcessRequest. Example: Error(405, "Method not
            // allowed") writes "<H1>Error 405 <span>Method not allowed</span></H1><pre></pre>".
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = statusCode;
            Response.StatusDescription = status;

            string sMessage = string.Format("<H1>Error {0} <span>{1}</span></H1><pre>{2}</pre>", statusCode, status,
                                            customMessage);
            Response.Write(sMessage, true);
        }

        /// <summary>
        /// Same page layout as HandleError but with fixed 405 text; the base verb stubs call this
        /// directly instead of throwing.
        /// </summary>
        protected virtual void HandleNotSupported()
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 405;
            Response.StatusDescription = "Method Not Allowed";

            string sMessage = string.Format("<H1>Error {0} <span>{1}</span></H1><pre>{2}</pre>", 405,
                                            "Method Not Allowed", "HTTP Method is not supported for this route.");
            Response.Write(sMessage, true);
        }

        #endregion Methods


        #region Method Stubs

        /// <summary>
        /// Default verb handlers answer 405 through HandleNotSupported; a subclass overrides only
        /// the verbs its route serves, and an override that throws NotImplementedException still
        /// gets a 405 from ProcessRequest.
        /// </summary>
        protected virtual void Get()
        {
            HandleNotSupported();
        }

        protected virtual void Post()
        {
            HandleNotSupported();
        }

        protected virtual void Put()
        {
            HandleNotSupported();
        }

        protected virtual void Patch()
        {
            HandleNotSupported();
        }

        protected virtual void Delete()
        {
            HandleNotSupported();
        }

        #endregion
    }
}
