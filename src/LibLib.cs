/*
 * Defines the JSON body shapes for the remote text-to-image service, whose property names serve as
 * the field names. LibLibApi posts a LibLibGenerateImageRequest holding a LibLibText2img and, for
 * high-res fix, a LibLibHiResFixInfo. It reads the task id from LibLibGenerateImageResponse.data,
 * then polls until the progress data reports 100 percent. The search and enum responses fill the
 * lookup tables that turn display names into the numeric ids these requests carry.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace StableDiffusionBatchRunner;

/// <summary>
/// LibLibFrontCustomerRequest 来源网络，含义未知，不影响。
/// </summary>
public class LibLibFrontCustomerRequest
{
    /// <summary>
    /// Each new request object gets a fresh GUID string, so every submission carries a distinct id.
    /// </summary>
    public string frontId { get; set; } = Guid.NewGuid().ToString();
    public string conAndSegAndGen { get; set; } = "default";

    public string windowId { get; set; }

    /// <summary>
    /// 文生图 creator
    /// 局部重绘 inpaint
    /// 图生图 图生图
    /// </summary>
    public string? tabType { get; set; }
}
public class LibLibGenerateImageRequest
{
    public long checkpointId { get; set; }
    public LibLibFrontCustomerRequest frontCustomerReq { get; set; }
    /// <summary>
    /// GenerateImage does not set this, so it is always sent as 0.
    /// </summary>
    public int adetailerEnable { get; set; } = 0;
    public LibLibText2img text2img { get; set; }

    public int taskQueuePriority { get; set; } = 1;

    public int generateType { get; set; } = 1;
}
public class LibLibGenerateImageResponse
{
    public int code { get; set; }
    /// <summary>
    /// The task id used for progress polling; GenerateImage treats only a value above 0 as an
    /// accepted task.
    /// </summary>
    public int data { get; set; }
    public string? msg { get; set; }
}
public class LibLibGenerateProgressRequest
{
    /// <summary>
    /// IsGenerationFinished always sends 0 here.
    /// </summary>
    public int flag { get; set; }
}
public class LibLibGenerateProgressResponse
{
    public int code { get; set; }
    public LibLibGenerateProgressResponseData? data { get; set; }
    public string? msg { get; set; }
}
public class LibLibGenerateProgressResponseData
{
    public int subStatus { get; set; }
    /// <summary>
    /// Only exactly 100 counts as finished; any other value is logged as progress.
    /// </summary>
    public int percentCompleted { get; set; }
}
public class LibLibHiResFixInfo
{
    /// <summary>
    /// Holds the value of an item from the "background" enum group, as picked from the "model"
    /// lookup.
    /// </summary>
    public int upscaler { get; set; }
    /// <summary>
    /// 倍率
    /// </summary>
    public float upscaleBy { get; set; }
    /// <summary>
    /// Set to upscaleBy times the base width, truncated and capped at 2048; for example 512 at 1.5
    /// gives 768.
    /// </summary>
    public int resizeWidth { get; set; }
    public int resizeHeight { get; set; }
}
public class LibLibModelEnumsResponse
{
    public int code { get; set; }
    public List<LibLibModelEnumsResponseItem>? data { get; set; }
    public string? msg { get; set; }
}
public class LibLibModelEnumsResponseItem
{
    /// <summary>
    /// background sampling_method
    /// </summary>
    public string? name { get; set; }
    public List<LibLibModelEnumsResponseItemInfo>? items { get; set; }
}
/// <summary>
/// t2i arrives as a string and is read with bool.TryParse. Any value other than "true" or "false"
/// (any case) counts as false.
/// </summary>
public class LibLibModelEnumsResponseItemInfo
{
    public string? text { get; set; }
    /// <summary>
    /// Stored as a string in the lookup dictionaries and parsed back to an int by callers.
    /// </summary>
    public int value { get; set; }
    public string? t2i { get; set; }
}
public class LibLibModelSearchRequest
{
    public int modelTypeId { get; set; }
    public int subscribeType { get; set; }
    public string? keyword { get; set; }
}
public class LibLibModelSearchResponse
{
    public int code { get; set; }
    public List<LibLibModelSearchResponseItem>? data { get; set; }
    public string? msg { get; set; }
}
public class LibLibModelSearchResponseItem
{
    /// <summary>
    /// Kept as a string in the model lookup; GenerateImage later finds the name again by comparing
    /// this string with its int checkpointId.
    /// </summary>
    public long modelVersionId { get; set; }
    public string? modelName { get; set; }
    public string? modelVersionName { get; set; }
}
public class LibLibText2img
{
    public string? prompt { get; set; }
    public string? negativePrompt { get; set; }
    public string? extraNetwork { get; set; }
    /// <summary>
    /// sampling_method
    /// </summary>
    public int samplingMethod { get; set; }
    public int samplingStep { get; set; }
    /// <summary>
    /// GenerateImage does not override this, so every request carries 2.
    /// </summary>
    public int clipSkip { get; set; } = 2;
    public int width { get; set; }
    public int height { get; set; }
    public int imgCount { get; set; }
    public float cfgScale { get; set; }
    public long seed { get; set; }
    public long seedExtra { get; set; }
    /// <summary>
    /// 开启高清修复
    /// </summary>
    public int hiResFix { get; set; }
    /// <summary>
    /// 面部修复
    /// </summary>
    public int restoreFaces { get; set; }
    /// <summary>
    /// 平铺
    /// </summary>
    public int tiling { get; set; }
    public int randnSource { get; set; }
    public int refiner { get; set; }
    public string? tileDiffusion { get; set; }
    /// <summary>
    /// Capped at 30 by GenerateImage; 0 from the caller is first replaced by samplingStep.
    /// </summary>
    public int hiresSteps { get; set; }
    /// <summary>
    /// 降噪强度
    /// </summary>
    public float denoisingStrength { get; set; }
    /// <summary>
    /// 高清修复信息
    /// </summary>
    public LibLibHiResFixInfo hiResFixInfo { get; set; }
}
