/*
 * Exchanges a username and password for a token. Post reads the whole request body as UTF-8,
 * deserializes it into AuthenticationViewModel, and passes the credentials to
 * TokenHandler.Authenticate. On success it creates a token and returns its value. Get always
 * answers with a JSend fail message. Malformed JSON and other exceptions are turned into JSend
 * replies rather than propagating.
 */
using Crestron.SimplSharp.CrestronIO;
using WelvoLio.Auth;
using Newtonsoft.Json;
using System;
using System.Text;

namespace WelvoLio
{
    internal class AuthApiBaseHandler : BaseCoreRequestHandler
    {
        string _rootPath;
        public AuthApiBaseHandler(string cwsPath, string cwsHint, Controller controller)
            : base(cwsPath, cwsHint, controller, null)
        {
            _rootPath = cwsPath;
        }
        protected override void Get()
        {
            HandleFail("Get not supported for this endpoint ");
        }

        protected override void Post()
        {
            // When RouteData is null, nothing is written to the response.
            if (Request.RouteData != null)
            {
                try
                {
                    string data = string.Empty;

                    // The body must be read to the end before deserializing, because the JSON
                    // arrives as one string.
                    using (Stream stream = Request.InputStream)
                    using (StreamReader requestReader = new StreamReader(stream, Encoding.UTF8))
                    {
                        data = requestReader.ReadToEnd();
                    }

                    AuthenticationViewModel auth = JsonConvert.DeserializeObject<AuthenticationViewModel>(data);
                    bool tokenvalid = TokenHandler.Authenticate(auth.Username, auth.Password);

                    // Only a true result leads to token creation; each successful call creates a
                    // new token.
                    if (tokenvalid == true)
                    {
                        Token token = TokenHandler.CreateToken();
                        Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = new { token = token.Value } }, Formatting.Indented), true);
                        return;
                    }
                    else
                    {
                        // Rejected credentials still get a JSend success status, with a message
                        // instead of a token, so clients must check which field is present.
                        Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = new { message = "Credentials are not valid." } }, Formatting.Indented), true);

                    }
                }
                catch (JsonSerializationException exc)
                {
                    // The full exception text, not just its message, is placed in the fail
                    // message.
                    HandleFail(String.Format("Error in Data Submitted : {0}", exc));
                }
                catch (Exception exc)
                {
                    // Any other exception is reported through HandleError with status 200,
                    // carrying only the exception message.
                    HandleError(200, "error Processing Request", exc.Message);
                }
            }
        }


        protected void HandleFail(string customMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 200;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.fail, Message = customMessage }, Formatting.Indented), true);
        }

        protected void HandleApiError(int statusCode, string status, string errorMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = statusCode;
            Response.StatusDescription = status;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.error, Message = errorMessage }, Formatting.Indented), true);
        }
    }

    /// <summary>
    /// Target shape for the login body, matched by property name, e.g.
    /// {"Username":"u","Password":"p"}.
    /// </summary>
    internal class AuthenticationViewModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
