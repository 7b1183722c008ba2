/*
 * Talks to the web UI service over HTTP. Four methods fetch option lists and turn them into
 * dictionaries, and SendTxt2Img posts one text-to-image job. Endpoint paths come from
 * AppGlobal.GetString by key, and the base address and user agent are read from ScraperForm on
 * every call. The list methods never throw. On any failure they return the entries added before
 * it, possibly none.
 */
using RestSharp;
using StableDiffusionBatchRunner;
using System;
using System.Collections.Generic;


/// <summary>
/// Static calls to the service at ScraperForm.webUiUrl. Each call builds its own RestClient with
/// ScraperForm.userAgent as user agent.
/// </summary>
public sealed class DataLoader
{
    /// <summary>
    /// 获取模型列表
    /// </summary>
    /// <returns>模型列表</returns>
    public static Dictionary<String, String> GetModelOptions()
    {
        IRestResponse<List<StableDiffusionModelItem>> response;
        var options = new Dictionary<String, String>();
        try
        {
            var client = new RestClient(ScraperForm.webUiUrl);
            client.UserAgent = ScraperForm.userAgent;
            var request = new RestRequest(AppGlobal.GetString("StableDiffusionModelList"), Method.GET);
            response = client.Get<List<StableDiffusionModelItem>>(request);
            // If Data is null, the Count check throws and the catch returns an empty dictionary;
            // an empty list also gives an empty dictionary.
            if (response != null && response.Data.Count > 0)
            {
                foreach (var item in response.Data)
                {
                    // Keyed by title with model_name as the value; a repeated title makes Add
                    // throw, which ends the loop and keeps the entries added so far.
                    options.Add(item.title, item.model_name);
                }
            }
        }
        catch { }
        return options;
    }

    /// <summary>
    /// 获取采样算法列表
    /// </summary>
    /// <returns>采样算法列表</returns>
    public static Dictionary<String, String> GetSamplerOptions()
    {
        IRestResponse<List<StableDiffusionSamplerItem>> response;
        var options = new Dictionary<String, String>();
        try
        {
            var client = new RestClient(ScraperForm.webUiUrl);
            client.UserAgent = ScraperForm.userAgent;
            var request = new RestRequest(AppGlobal.GetString("StableDiffusionSamplerList"), Method.GET);
            response = client.Get<List<StableDiffusionSamplerItem>>(request);
            if (response != null && response.Data.Count > 0)
            {
                foreach (var item in response.Data)
                {
                    // A sampler without options maps to an empty string, so every sampler name
                    // still becomes a key.
                    String scheduler = String.Empty;
                    if (item.options != null)
                    {
                        scheduler = item.options.scheduler;
                    }
                    options.Add(item.name, scheduler);
                }
            }
        }
        catch { }
        return options;
    }

    /// <summary>
    /// 获取计划列表
    /// </summary>
    /// <returns>计划列表</returns>
    public static Dictionary<String, String> GetSchedulerOptions()
    {
        IRestResponse<List<StableDiffusionSchedulerItem>> response;
        var options = new Dictionary<String, String>();
        try
        {
            var client = new RestClient(ScraperForm.webUiUrl);
            client.UserAgent = ScraperForm.userAgent;
            var request = new RestRequest(AppGlobal.GetString("StableDiffusionSchedulerList"), Method.GET);
            response = client.Get<List<StableDiffusionSchedulerItem>>(request);
            if (response != null && response.Data.Count > 0)
            {
                foreach (var item in response.Data)
                {
                    // Keyed by label with name as the value; a duplicate label ends the loop
                    // through the catch.
                    options.Add(item.label, item.name);
                }
            }
        }
        catch { }
        return options;
    }

    /// <summary>
    /// 获取增强名称列表
    /// </summary>
    /// <returns>增强名称列表</returns>
    public static Dictionary<String, String> GetUpscalerOptions()
    {
        var options = new Dictionary<String, String>();
        try
        {
            var client = new RestClient(ScraperForm.webUiUrl);
            client.UserAgent = ScraperForm.userAgent;
            var request = new RestRequest(AppGlobal.GetString("StableDiffusionLatentUpscaleModes"), Method.GET);
            var response = client.Get<List<StableDiffusionUpscaleItem>>(request);
            // Latent upscale modes are added first and regular upscalers second, into one
            // dictionary whose values are all empty, so only the keys carry data.
            if (response != null && response.Data.Count > 0)
            {
                foreach (var item in response.Data)
                {
                    options.Add(item.name, String.Empty);
                }
            }
            // The same client serves the second request. A name present in both lists makes Add
            // throw and drops the rest of the upscalers. A failure in the first request skips this
            // one entirely.
            request = new RestRequest(AppGlobal.GetString("StableDiffusionUpscalers"), Method.GET);
            response = client.Get<List<StableDiffusionUpscaleItem>>(request);
            if (response != null && response.Data.Count > 0)
            {
                foreach (var item in response.Data)
                {
                    options.Add(item.name, String.Empty);
                }
            }
        }
        catch { }
        return options;
    }

    /// <summary>
    /// 文本转图片
    /// </summary>
    /// <param name="modelCheckpoint">模型检查点</param>
    /// <param name="prompt">关键词</param>
    /// <param name="negativePrompt">反向关键词</param>
    /// <param name="samplerName">采样算法</param>
    /// <param name="schedulerName">计划器</param>
    /// <param name="batchSize">每次数量</param>
    /// <param name="batchCount">批次数量</param>
    /// <param name="steps">采样步骤</param>
    /// <param name="cfgScale">提示词相关性</param>
    /// <param name="width">宽度</param>
    /// <param name="height">高度</param>
    /// <param name="seed">种子</param>
    /// <param name="enableHr">启用高分辨率</param>
    /// <param name="hrScale">缩放大小</param>
    /// <param name="denoisingStrength">去噪强度</param>
    /// <param name="hrSecondPassSteps">细节加工倍率</param>
    /// <param name="hrUpscaler">增强算法</param>
    public static void SendTxt2Img(
        String modelCheckpoint,
        String prompt,
        String negativePrompt,
        String samplerName,
        String schedulerName,
        Int32 batchSize,
        Int32 batchCount,
        Int32 steps,
        Single cfgScale,
        Int32 width,
        Int32 height,
        Int64 seed,
        Boolean enableHr,
        Single hrScale,
        Single denoisingStrength,
        Int32 hrSecondPassSteps,
        String hrUpscaler)
    {
        // Unlike the list methods, this has no try/catch, so any exception thrown while building
        // or sending the request goes to the caller.
        var client = new RestClient(ScraperForm.webUiUrl);
        client.UserAgent = ScraperForm.userAgent;
        var request = new RestRequest(AppGlobal.GetString("StableDiffusionTxt2Img"), Method.POST);
        // batchCount is sent as n_iter and batchSize as batch_size; the checkpoint name travels
        // inside override_settings rather than as a top-level field.
        var apiRequest = new StableDiffusionTxt2Img
        {
            prompt = prompt,
            negative_prompt = negativePrompt,
            sampler_name = samplerName,
            scheduler = schedulerName,
            batch_size = batchSize,
            n_iter = batchCount,
            steps = steps,
            cfg_scale = cfgScale,
            width = width,
            height = height,
            seed = seed,
            override_settings = new StableDiffusionOverrideSettings
            {
                sd_model_checkpoint = modelCheckpoint
            }
        };
        // With high resolution off, the hrScale, hrSecondPassSteps and hrUpscaler arguments are
        // ignored, those fields keep their defaults, and denoising strength is forced to 0.
        if (enableHr)
        {
            apiRequest.enable_hr = true;
            apiRequest.hr_scale = hrScale;
            apiRequest.denoising_strength = denoisingStrength;
            apiRequest.hr_second_pass_steps = hrSecondPassSteps;
            apiRequest.hr_upscaler = hrUpscaler;
        }
        else
        {
            apiRequest.enable_hr = false;
            apiRequest.denoising_strength = 0;
        }
        request.AddJsonBody(apiRequest);
        var response = client.Post(request);
        // Nothing is returned and the response body is not read, so success or failure shows only
        // in the log. Both messages are formatted with the same six values in this order: model,
        // sampler, scheduler, steps, cfgScale, seed.
        if (response != null && response.IsSuccessful)
        {
            ScraperForm.log.Info(String.Format(AppGlobal.GetString("LogDetailSuccess"),
                modelCheckpoint, samplerName, schedulerName, steps, cfgScale, seed));
        }
        else
        {
            ScraperForm.log.Error(String.Format(AppGlobal.GetString("LogDetailError"),
                modelCheckpoint, samplerName, schedulerName, steps, cfgScale, seed));
        }
    }
}
