/*
 * Serves an upload endpoint: GET returns a fixed success message, and POST hands the whole request
 * to FileManager.SaveFile and reports the outcome as a JSend body. POST logs the request's content
 * type, encoding and length to the console before saving, and again on failure together with the
 * exception message. Both paths answer with HTTP 200, so a client tells success from failure only
 * by the "status" field.
 */
using System;
using System.IO;

using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelvoLio.API
{
    internal class FileUploadApiHandler : BaseCoreRequestHandler
    {

        public FileUploadApiHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
            : base(cwspath, cwshelp, controller, authenticationPolicy)
        { }

        /// <summary>
        /// Returns the same fixed success body on every call; nothing is read from the request.
        /// </summary>
        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";

            Response.Write(
                JsonConvert.SerializeObject(
                    new JsendResponse()
                    {
                        Status = Apistatus.success,
                        Data = "File upload GET method"
                    },
                    Formatting.Indented
                ),
                true
            );
        }

        protected override void Post()
        {
            CrestronConsole.PrintLine(Request.ContentType);
            CrestronConsole.PrintLine(Request.ContentEncoding.EncodingName);
            CrestronConsole.PrintLine(Request.ContentLength.ToString());
            string responseMessage;
            Apistatus responseStatus;
            // Any exception from saving is caught here rather than reaching
            // BaseCoreRequestHandler.ProcessRequest, so a failed upload never becomes a 500 page;
            // it is reported as status "error" with a generic message.
            try
            {
                FileManager.SaveFile(Request);

                responseMessage = "File successfully uploaded.";
                responseStatus = Apistatus.success;
            }
            catch(Exception e)
            {
                CrestronConsole.PrintLine(Request.ContentType);
                CrestronConsole.PrintLine(Request.ContentEncoding.EncodingName);
                CrestronConsole.PrintLine(Request.ContentLength.ToString());
                CrestronConsole.PrintLine(e.Message);
                responseMessage = "Cannot upload the file.";
                responseStatus = Apistatus.error;
            }

            Response.StatusCode = 200;
            Response.ContentType = "application/json";

            Response.Write(
                JsonConvert.SerializeObject(
                    new JsendResponse()
                    {
                        Status = responseStatus,
                        Data = responseMessage
                    },
                    Formatting.Indented
                ),
                true
            );        
        }
    }
}
