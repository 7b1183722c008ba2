// Stand-in for a Stable Diffusion WebUI server (a renderer, not rebuilt here). It answers the API
// paths the program calls on 127.0.0.1: the model files of a folder, fixed lists of samplers,
// schedulers and upscalers, and txt2img, which renders nothing: it answers 200 for a known model
// and sampler and an error status otherwise. Each request it takes is printed on one line.
//
//   mono WebUiServer.exe [port (7861)] [models folder (./models)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

internal static class Program
{
    private static readonly string[] Samplers = { "Euler a", "Euler", "DPM++ 2M", "DDIM" };
    private static readonly string[][] Schedulers = { new[] { "automatic", "Automatic" }, new[] { "karras", "Karras" }, new[] { "exponential", "Exponential" } };
    private static readonly string[] LatentUpscaleModes = { "Latent", "Latent (nearest)" };
    private static readonly string[] Upscalers = { "None", "Lanczos", "R-ESRGAN 4x+" };

    private static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 7861;
        string modelsFolder = args.Length > 1 ? args[1] : "models";
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + port);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (body.Length > 0 ? " " + JToken.Parse(body).ToString(Formatting.None) : ""));
            int status = 200;
            object answer;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/sdapi/v1/sd-models":
                    answer = ListModels(modelsFolder);
                    break;
                case "/sdapi/v1/samplers":
                    answer = Samplers.Select(name => new { name, aliases = new string[0], options = new { } });
                    break;
                case "/sdapi/v1/schedulers":
                    answer = Schedulers.Select(s => new { name = s[0], label = s[1] });
                    break;
                case "/sdapi/v1/latent-upscale-modes":
                    answer = LatentUpscaleModes.Select(name => new { name });
                    break;
                case "/sdapi/v1/upscalers":
                    answer = Upscalers.Select(name => new { name });
                    break;
                case "/sdapi/v1/txt2img":
                    JObject request = JObject.Parse(body);
                    string checkpoint = (string)request.SelectToken("override_settings.sd_model_checkpoint");
                    string sampler = (string)request["sampler_name"];
                    if (!ListModels(modelsFolder).Any(m => m.title == checkpoint || m.model_name == checkpoint))
                    {
                        status = 404;
                        answer = new { detail = "Model not found: " + checkpoint };
                    }
                    else if (!Samplers.Contains(sampler))
                    {
                        status = 404;
                        answer = new { detail = "Sampler not found: " + sampler };
                    }
                    else
                    {
                        answer = new { images = new string[0], parameters = request, info = "{}" };
                    }
                    break;
                default:
                    status = 404;
                    answer = new { detail = "Not Found" };
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// One entry for each model file: title is the file name with the first ten hex digits of its
    /// SHA-256, model_name the file name without its extension.
    /// </summary>
    private static List<ModelEntry> ListModels(string folder)
    {
        var models = new List<ModelEntry>();
        foreach (string path in Directory.GetFiles(folder).OrderBy(p => p))
        {
            using (var sha = SHA256.Create())
            using (var stream = File.OpenRead(path))
            {
                string hash = BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "").ToLowerInvariant().Substring(0, 10);
                string fileName = Path.GetFileName(path);
                models.Add(new ModelEntry { title = fileName + " [" + hash + "]", model_name = Path.GetFileNameWithoutExtension(fileName), filename = Path.GetFullPath(path) });
            }
        }
        return models;
    }

    private sealed class ModelEntry
    {
        public string title { get; set; }
        public string model_name { get; set; }
        public string filename { get; set; }
    }
}
