// Shared by the stand-in servers in stubs/: serves one request at a time on 127.0.0.1 at the
// given port, prints each request it takes on one line (method, path and the JSON body), and
// writes the handler's answer as JSON with the handler's status.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

internal static class StandInServer
{
    public static void Serve(int port, Func<HttpListenerRequest, string, (int status, object answer)> handle)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + port);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (body.Length > 0 ? " " + JToken.Parse(body).ToString(Formatting.None) : ""));
            (int status, object answer) = handle(context.Request, body);
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
