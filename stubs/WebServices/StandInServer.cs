// Stand-in for the program's web services (see Program).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WebServices
{
    /// <summary>
    /// Answers every GET (the update check) with an update document that names version 0.0.0.0,
    /// so no update is offered, and every other request (activation, deactivation, registration
    /// and activation-code requests, whatever method name they carry) with 403 Forbidden, so
    /// each is refused.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private const string UpdateDocument = "<latest><version>0.0.0.0</version><features></features></latest>";
        private const string RefusalText = "Refused by the stand-in web service.";

        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        public StandInServer(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
        }

        public string BaseUrl { get; private set; }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "WebServices" };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    // The client went away; serve the next one.
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath);
            using (Stream body = request.InputStream)
            {
                body.CopyTo(Stream.Null);
            }

            string text;
            if (request.HttpMethod == "GET")
            {
                response.StatusCode = (int)HttpStatusCode.OK;
                response.ContentType = "text/xml; charset=utf-8";
                text = UpdateDocument;
            }
            else
            {
                response.StatusCode = (int)HttpStatusCode.Forbidden;
                response.ContentType = "text/plain; charset=utf-8";
                text = RefusalText;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
