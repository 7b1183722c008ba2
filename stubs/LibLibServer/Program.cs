// Stand-in for the LibLib online service (a renderer, not rebuilt here). It answers the paths the
// program calls on 127.0.0.1 for the one API key it is started with (header x-client-wd): the
// models of its own data file, the generate enums, txt2img, which renders nothing but opens a
// task, and the task's progress, which goes up by half on each poll until 100. A task for a model
// that is not in the data file fails: its progress stays at 0. Any other key gets a non-zero code
// and no data. Each request it takes is printed on one line.
//
//   mono LibLibServer.exe port api-key [models file (liblib-models.json beside the exe)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

internal static class Program
{
    private static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        string apiKey = args[1];
        string modelsFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "liblib-models.json");
        var progress = new Dictionary<int, int>();
        StandInServer.Serve(port, (request, body) =>
        {
            object data = null;
            if (request.Headers["x-client-wd"] == apiKey)
            {
                switch (request.Url.AbsolutePath)
                {
                    case "/creator/model/search":
                        data = JArray.Parse(File.ReadAllText(modelsFile));
                        break;
                    case "/creator/enums/generate":
                        data = new object[]
                        {
                            new { name = "background", items = new[] { new { text = "R-ESRGAN 4x+", value = 1, t2i = "true" }, new { text = "Lanczos", value = 2, t2i = "true" }, new { text = "Inpaint only", value = 3, t2i = "false" } } },
                            new { name = "sampling_method", items = new[] { new { text = "Euler a", value = 0 }, new { text = "DPM++ 2M Karras", value = 6 } } }
                        };
                        break;
                    case "/creator/txt2img":
                        JObject task = JObject.Parse(body);
                        if (task["checkpointId"] != null && task["text2img"] is JObject)
                        {
                            int taskId = progress.Count + 1;
                            bool known = JArray.Parse(File.ReadAllText(modelsFile)).Any(m => (long)m["modelVersionId"] == (long)task["checkpointId"]);
                            progress[taskId] = known ? 0 : -1;
                            data = taskId;
                        }
                        break;
                    case "/task/v2/processing/progress":
                        int id = int.Parse(request.QueryString["_oc"] ?? "0");
                        if (progress.ContainsKey(id) && progress[id] < 0)
                        {
                            data = new { subStatus = 3, percentCompleted = 0 };
                        }
                        else if (progress.ContainsKey(id))
                        {
                            progress[id] = Math.Min(100, progress[id] + 50);
                            data = new { subStatus = progress[id] == 100 ? 2 : 1, percentCompleted = progress[id] };
                        }
                        break;
                }
            }
            return (200, new { code = data == null ? 1 : 0, data, msg = data == null ? "refused" : "" });
        });
    }
}
