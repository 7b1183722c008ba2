/*
 * Talks to the remote text-to-image service over HTTP with RestSharp. It takes the base URL, user
 * agent and key header from ScraperForm's static fields. SearchModels and GetModelEnums build
 * display-name lookups and swallow every error, so they return empty or partial dictionaries on
 * failure. GenerateImage submits one task and then blocks the calling thread, calling
 * IsGenerationFinished every three seconds until the task reaches 100 percent or generationTimeout
 * passes. A finished task is reported through ScraperForm.log, using reverse lookups in
 * ScraperForm.modelsData and samplersData.
 */
using RestSharp;
using StableDiffusionBatchRunner;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

/// <summary>
/// LibLib 在线文生图接口
/// </summary>
public sealed class LibLibApi
{
    /// <summary>
    /// 等待任务完成的最长时间，超过则放弃该任务
    /// </summary>
    public static TimeSpan generationTimeout = TimeSpan.FromMinutes(10);

    /// <summary>
    /// 获取模型查找表
    /// </summary>
    public static Dictionary<string, string> SearchModels()
    {
        Dictionary<string, string> models = new();

        // Any exception, whether from the network, deserialization or a duplicate key, is
        // swallowed, so callers get an empty dictionary rather than an error.
        try
        {
            var client = new RestClient(ScraperForm.libLibUrl)
            {
                UserAgent = ScraperForm.userAgent
            };
            var request = new RestRequest("/creator/model/search", Method.POST);
            request.AddHeader("x-client-wd", ScraperForm.apiKey);
            LibLibModelSearchRequest searchRequest = new LibLibModelSearchRequest
            {
                modelTypeId = 1,
                subscribeType = 1
            };
            request.AddJsonBody(searchRequest);
            // A failed HTTP call leaves Data null, not an exception, which the null checks below
            // handle.
            var response = client.Post<LibLibModelSearchResponse>(request);
            if (response != null && response.Data != null && response.Data.data != null)
            {
                foreach (var responseItem in response.Data.data)
                {
                    // The key is model name, a tab, then version name. A duplicate key keeps the
                    // last version id given for it.
                    models[responseItem.modelName + "\t" + responseItem.modelVersionName] = responseItem.modelVersionId.ToString();
                }
            }
        }
        catch
        {
            // Do nothing
        }
        return models;
    }
    /// <summary>
    /// 获取生成构建参数
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> GetModelEnums()
    {
        Dictionary<string, Dictionary<string, string>> enums = new();

        // Errors are swallowed as in SearchModels; groups stored before the failure stay in the
        // returned dictionary.
        try
        {
            var client = new RestClient(ScraperForm.libLibUrl)
            {
                UserAgent = ScraperForm.userAgent
            };
            var request = new RestRequest("/creator/enums/generate", Method.GET);
            request.AddHeader("x-client-wd", ScraperForm.apiKey);
            var response = client.Get<LibLibModelEnumsResponse>(request);
            if (response != null && response.Data != null && response.Data.data != null)
            {
                foreach (var responseItem in response.Data.data)
                {
                    if (responseItem.name == "background")
                    {
                        Dictionary<string, string> upscalers = new();
                        // A group whose items list is null throws here, and the catch returns only
                        // the groups already stored.
                        foreach (var item in responseItem.items)
                        {
                            // A null or unparsable t2i counts as false, and the item is skipped.
                            bool.TryParse(item.t2i, out bool isT2i);
                            if (isT2i)
                            {
                                // Two items with the same text make Add throw, which abandons this
                                // group and every later one.
                                upscalers.Add(item.text, item.value.ToString());
                            }
                        }
                        // A second "background" group replaces the first.
                        enums["model"] = upscalers;
                    }
                    else if (responseItem.name == "sampling_method")
                    {
                        Dictionary<string, string> samplers = new();
                        foreach (var item in responseItem.items)
                        {
                            // A duplicate sampler name throws just as with upscalers, leaving
                            // "sampler" unset if the group has not been stored yet.
                            samplers.Add(item.text, item.value.ToString());
                        }
                        enums["sampler"] = samplers;
                    }
                }
            }
        }
        catch
        {
            // Do nothing
        }
        return enums;
    }
    /// <summary>
    /// 提交文生图任务并等待完成
    /// </summary>
    public static void GenerateImage(int checkpointId, string prompt, string negativePrompt, int samplingMethod, int reserved, int imageCount, int samplingStep, float cfgScale, int imageWidth, int imageHeight, long seed, bool highResFix, float upscale, float denoise, int steps, int upscaler)
    {

        var client = new RestClient(ScraperForm.libLibUrl)
        {
            UserAgent = ScraperForm.userAgent
        };
        var request = new RestRequest("/creator/txt2img", Method.POST);
        request.AddHeader("x-client-wd", ScraperForm.apiKey);
        LibLibGenerateImageRequest reqImageRequest = new LibLibGenerateImageRequest
        {
            checkpointId = checkpointId,
            frontCustomerReq = new LibLibFrontCustomerRequest
            {
                tabType = "creator"
            },
            text2img = new LibLibText2img
            {
                prompt = prompt,
                negativePrompt = negativePrompt,
                samplingMethod = samplingMethod,
                samplingStep = samplingStep,
                width = imageWidth,
                height = imageHeight,
                imgCount = imageCount,
                cfgScale = cfgScale,
                seed = seed
            },
            taskQueuePriority = 1
        };
        if (highResFix)
        {
            // Worked case: samplingStep 40 with steps 0 gives 40 here, which the cap below lowers
            // to 30.
            if (steps == 0)
            {
                steps = samplingStep;
            }
            reqImageRequest.text2img.hiResFix = 1;
            reqImageRequest.text2img.hiresSteps = Math.Min(30, steps);
            reqImageRequest.text2img.denoisingStrength = denoise;
            // Both resize sides use the same factor and are capped separately; at width 1024 and
            // upscale 2.5, 2560 becomes 2048.
            reqImageRequest.text2img.hiResFixInfo = new LibLibHiResFixInfo
            {
                upscaler = upscaler,
                upscaleBy = upscale,
                resizeHeight = Math.Min(2048, (int)(upscale * reqImageRequest.text2img.height)),
                resizeWidth = Math.Min(2048, (int)(upscale * reqImageRequest.text2img.width))
            };
        }
        else
        {
            reqImageRequest.text2img.hiResFix = 0;
        }
        request.AddJsonBody(reqImageRequest);
        var response = client.Post<LibLibGenerateImageResponse>(request);
        // If submission fails or returns no positive task id, this throws, so the caller logs it.
        if (response != null && response.Data != null && response.Data.data > 0)
        {
            // A task that does not report 100% within generationTimeout throws TimeoutException.
            // Exceptions from polling propagate.
            DateTime deadline = DateTime.Now + generationTimeout;
            while (true)
            {
                // The first poll runs right after submission; each poll is a separate HTTP
                // request.
                if (IsGenerationFinished(response.Data.data))
                {
                    // The name is found by matching the dictionary value; with no match, Key is
                    // null and the log shows an empty name.
                    string modelName = ScraperForm.modelsData.FirstOrDefault((x) => x.Value == checkpointId.ToString()).Key;
                    string samplerName = ScraperForm.samplersData.FirstOrDefault((x) => x.Value == samplingMethod.ToString()).Key;
                    ScraperForm.log.Info(string.Format("Image successful with model {0}, sampler {1}, steps {2}, scale {3}, seed {4}", modelName, samplerName, samplingStep, cfgScale, seed));
                    break;
                }
                // The deadline is checked after each poll, so a task that finishes on the last
                // poll still counts as done.
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException(string.Format("Task {0} did not finish within {1}", response.Data.data, generationTimeout));
                }
                // At three seconds per round, the default ten-minute timeout allows about 200
                // polls.
                Thread.Sleep(3000);
            }
        }
        else
        {
            // The server's msg is preferred, then RestSharp's ErrorMessage; if both are null, the
            // exception gets the default message.
            throw new InvalidOperationException(response?.Data?.msg ?? response?.ErrorMessage);
        }
    }

    public static bool IsGenerationFinished(int taskId)
    {
        bool finished = false;
        var client = new RestClient(ScraperForm.libLibUrl)
        {
            UserAgent = ScraperForm.userAgent
        };
        // The task id goes only in the query string; the JSON body carries just the flag.
        var request = new RestRequest($"/task/v2/processing/progress?_oc={taskId}&_nc=AWR", Method.POST);
        request.AddHeader("x-client-wd", ScraperForm.apiKey);
        LibLibGenerateProgressRequest libLibGenerateProgressRequest = new LibLibGenerateProgressRequest { flag = 0 };
        request.AddJsonBody(libLibGenerateProgressRequest);
        var response = client.Post<LibLibGenerateProgressResponse>(request);
        if (response != null && response.Data != null && response.Data.data != null && response.Data.data.percentCompleted == 100)
        {
            finished = true;
        }
        else if (response != null && response.Data != null && response.Data.data != null)
        {
            // Missing data gives false without logging, so GenerateImage keeps polling until the
            // deadline.
            ScraperForm.log.Info($"Image generating {response.Data.data.percentCompleted}%");
        }
        return finished;
    }
}
