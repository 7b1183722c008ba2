namespace StableDiffusionBatchRunner;

/// <summary>
/// 模型信息
/// </summary>
public class StableDiffusionModelItem
{
    /// <summary>
    /// Display title. model_name, not title, is what goes into override_settings.
    /// </summary>
    public string? title { get; set; }

    /// <summary>
    /// override_settings 中的 sd_model_checkpoint 需要的 model_name
    /// </summary>
    public string? model_name { get; set; }
}
/// <summary>
/// override_settings
/// </summary>
public class StableDiffusionOverrideSettings
{
    /// <summary>
    /// 模型 model_name
    /// </summary>
    public string? sd_model_checkpoint { get; set; }
}
/// <summary>
/// 采样器
/// </summary>
public class StableDiffusionSamplerItem
{
    public string? name { get; set; }

    public StableDiffusionSamplerOptions? options { get; set; }
}

/// <summary>
/// 采样器选项
/// </summary>
public class StableDiffusionSamplerOptions
{
    public string? scheduler { get; set; }
}
/// <summary>
/// 调度筛选器
/// </summary>
public class StableDiffusionSchedulerItem
{
    /// <summary>
    /// 给 sampler_name 使用，如 DPM++ SDE Karras
    /// </summary>
    public string? name { get; set; }
    /// <summary>
    /// 给 scheduler 使用
    /// </summary>
    public string? label { get; set; }
}
/// <summary>
/// Request body for a txt2img call. Property names are snake case because they must match the JSON
/// fields.
/// </summary>
public class StableDiffusionTxt2Img
{
    public string? prompt { get; set; }
    public string? negative_prompt { get; set; }
    public string? sampler_name { get; set; }
    public string? scheduler { get; set; }
    /// <summary>
    /// -1 is the default seed when the caller sets none.
    /// </summary>
    public long seed { get; set; } = -1;
    public int steps { get; set; }
    public float cfg_scale { get; set; }
    public int width { get; set; }
    public int height { get; set; }
    /// <summary>
    /// batch_size × n_iter is the image count. The defaults of 1 × 1 give one image.
    /// </summary>
    public int batch_size { get; set; } = 1;
    public int n_iter { get; set; } = 1;
    public bool do_not_save_samples { get; set; } = true;
    public bool do_not_save_grid { get; set; } = true;
    /// <summary>
    /// The images are not returned in the response, only saved, as save_images is true.
    /// </summary>
    public bool send_images { get; set; } = false;
    public bool save_images { get; set; } = true;
    /// <summary>
    /// hr_scale, denoising_strength and hr_second_pass_steps are only meaningful when enable_hr is
    /// true.
    /// </summary>
    public bool enable_hr { get; set; } = false;
    public float hr_scale { get; set; } = 2;
    public float denoising_strength { get; set; } = 0;
    public int hr_second_pass_steps { get; set; } = 0;
    /// <summary>
    /// Left null unless set. It carries the model choice via sd_model_checkpoint.
    /// </summary>
    public StableDiffusionOverrideSettings override_settings { get; set; }
    public string hr_upscaler { get; set; }
}
/// <summary>
/// 放大算法
/// </summary>
public class StableDiffusionUpscaleItem
{
    public string? name { get; set; }
}
