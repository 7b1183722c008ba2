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
using System.Security.Cryptography;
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
        StandInServer.Serve(port, (request, body) => Answer(request.Url.AbsolutePath, body, modelsFolder));
    }

    private static (int, object) Answer(string path, string body, string modelsFolder)
    {
        switch (path)
        {
            case "/sdapi/v1/sd-models":
                return (200, ListModels(modelsFolder));
            case "/sdapi/v1/samplers":
                return (200, Samplers.Select(name => new { name, aliases = new string[0], options = new { } }));
            case "/sdapi/v1/schedulers":
                return (200, Schedulers.Select(s => new { name = s[0], label = s[1] }));
            case "/sdapi/v1/latent-upscale-modes":
                return (200, LatentUpscaleModes.Select(name => new { name }));
            case "/sdapi/v1/upscalers":
                return (200, Upscalers.Select(name => new { name }));
            case "/sdapi/v1/txt2img":
                JObject request = JObject.Parse(body);
                string checkpoint = (string)request.SelectToken("override_settings.sd_model_checkpoint");
                string sampler = (string)request["sampler_name"];
                if (!ListModels(modelsFolder).Any(m => m.title == checkpoint || m.model_name == checkpoint))
                {
                    return (404, new { detail = "Model not found: " + checkpoint });
                }
                if (!Samplers.Contains(sampler))
                {
                    return (404, new { detail = "Sampler not found: " + sampler });
                }
                return (200, new { images = new string[0], parameters = request, info = "{}" });
            default:
                return (404, new { detail = "Not Found" });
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
