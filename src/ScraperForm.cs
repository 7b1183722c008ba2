/*
 * Runs batch image generation from a single WinForms form. On load it checks in with a server,
 * which can end the process, then restores the cached option lists and the saved control values.
 * Buttons fetch model, sampler, scheduler and upscaler lists from the WebUI or from the LibLib
 * service, cache them as JSON files and fill the combo boxes. An execute button has
 * CheckBatchParameters expand the form's values into lists of models, prompts, steps and CFG
 * scales. A BackgroundWorker then sends one request per combination while both execute buttons
 * stay disabled, and the control values are saved on each run and when the form closes.
 */
using AutoUpdaterDotNET;
using NLog;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public sealed partial class ScraperForm : Form
{
    public static string userAgent = "http://127.0.0.1:7861";
    /// <summary>
    /// Shared NLog logger, created in Form1_Load before any other step logs; CheckServer and every
    /// handler write through it.
    /// </summary>
    public static Logger log = null;
    /// <summary>
    /// Read once from the LibLibUrl app setting when the type initialises; ConfigurationManager
    /// returns null if the key is absent.
    /// </summary>
    public static string libLibUrl = System.Configuration.ConfigurationManager.AppSettings["LibLibUrl"];

    private string machineKey = string.Empty;
    private string version = string.Empty;
    /// <summary>
    /// These paths are relative, so they resolve against the process working directory; LoadCache
    /// creates the Cache folder that the three cache paths need.
    /// </summary>
    private string parameterFilePath = "parameters.json";
    private string modelCacheFilePath = "Cache\\models.cache";
    private string samplerCacheFilePath = "Cache\\samplers.cache";
    private string schedulerCacheFilePath = "Cache\\schedulers.cache";
    /// <summary>
    /// Maps scheduler names to values; unlike the model, sampler and upscaler maps, it is an
    /// instance field rather than a static one.
    /// </summary>
    private Dictionary<string, string> schedulersData = new Dictionary<string, string>();
    private string upscalerCacheFilePath = "Cache\\upscalers.cache";
    /// <summary>
    /// Saved form state keyed by control name, with each value as text (Text, SelectedIndex, Value
    /// or Checked) plus the TabControl's selected index; LoadParameter fills it and SaveParameter
    /// rewrites it.
    /// </summary>
    private Dictionary<string, string> cacheData = new Dictionary<string, string>();

    //api
    public static string webUiUrl;
    public static string apiKey;
    /// <summary>
    /// Maps display names to backend values: for WebUI the string is passed on to DataLoader, and
    /// for LibLib it is parsed with int.Parse as an id. A fetch replaces the whole map only when it
    /// returns at least one entry.
    /// </summary>
    public static Dictionary<string, string> modelsData = new Dictionary<string, string>();
    public static Dictionary<string, string> samplersData = new Dictionary<string, string>();
    public static Dictionary<string, string> upscalersData = new Dictionary<string, string>();

    //batch paramter
    private List<string> modelList = new List<string>();
    /// <summary>
    /// The batch inputs below are set on the UI thread by CheckBatchParameters before
    /// RunWorkerAsync, and the worker only reads them afterwards.
    /// </summary>
    private List<string> prompts = new List<string>();
    private List<int> stepList = new List<int>();
    private List<float> cfgScaleList = new List<float>();
    private List<string> samplerList = new List<string>();
    private List<string> schedulerList = new List<string>();
    private string negativePrompt;
    private long seed;
    private string selectedSampler;
    private string selectedScheduler;
    private int batchCount;
    private int batchSize;
    private int stepStart;
    private int stepEnd;
    private int stepInterval;
    private decimal cfgScaleStart;
    private decimal cfgScaleEnd;
    private decimal cfgScaleStep;
    private int genarateWidth;
    private int genarateHeight;
    private bool enableHiresFix = false;
    private float upscaleRate;
    private float denoisingStrength;
    private int hireSamplerStep;
    private string upscalerSelected;
    private int waitMiliseconds;

    public enum WorkMode { WebUi, LibLib };
    /// <summary>
    /// Set from the selected tab in CheckBatchParameters; until then it holds WebUi, the enum's
    /// first value.
    /// </summary>
    private WorkMode workMode;

    public ScraperForm()
    {
        InitializeComponent();
    }

    #region WebUIに接続

    /// <summary>
    /// FormのLoadイベントで呼ばれるメソッド<para />
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        Icon = AppResources.GetAppIcon();

        // Stops the client from sending an Expect: 100-continue header, so POST bodies go out with
        // the first request.
        ServicePointManager.Expect100Continue = false;

        if (log == null)
        {
            log = LogManager.GetCurrentClassLogger();
        }

        //init
        version = string.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor);

        // Joins the URL, the board serials, the OS name and the service pack with '|' separators
        // and hashes the result through Fingerprint.
        this.machineKey = Fingerprint.ComputeHashOfText(AppInfo.GetUrl() + "|" + AppInfo.ListBoardSerials() + "|" + AppInfo.GetOsName() + "|" + AppInfo.GetOsServicePack() + "|");

        this.Text = this.Text + " ver" + version;

        // Synchronous mode makes the update check block Load until it finishes, so it completes
        // before the server check runs.
        AutoUpdater.Synchronous = true;
        AutoUpdater.RunUpdateAsAdmin = false;
        AutoUpdater.Start("https://updates.example/stable-diffusion-batch-runner/app_latest.xml");
        // CheckServer can end the process, so nothing after this point runs unless the check
        // passes.
        CheckServer();

        // Order matters here: the caches must fill the combo boxes before LoadParameter restores
        // their saved SelectedIndex values, or those indexes would point into empty lists.
        LoadCache();
        setComboBoxDataSource();
        LoadParameter();

        //使い方表示
        getHowToUse();

        log.Info("アプリケーション　Loadイベント終了");
    }

    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveParameter();
    }

    /// <summary>
    /// Webサーバーとの接続を確認する
    /// </summary>
    private void CheckServer()
    {
        string[] responseBodyAry;
        string responseBody;
        // Fields are joined with "||" into one string, which is then encrypted as a whole.
        string requestBody = "url=" + AppInfo.GetUrl()
            + "||user=" + AppInfo.GetUserName()
            + "||unique=" + AppInfo.ListBoardSerials()
            + "||cpu=" + AppInfo.ListDeviceUuids()
            + "||os=" + AppInfo.GetOsName()
            + "||ossp=" + AppInfo.GetOsServicePack()
            + "||ostype=" + AppInfo.GetOsType()
            + "||version=" + AppInfo.GetOsVersion()
            + "||ver=" + AppInfo.GetVersion();
        responseBody = String.Empty;
        // The current Unix timestamp, as text, serves as the key for both Encrypt calls and for
        // Decrypt, and it is also sent in the "key" header.
        string key = TimeUtil.GetUnixTimestamp(false).ToString();

        try
        {
            var client = new RestClient();
            var request = new RestRequest("hello", Method.POST);
            request.AddParameter("q", AesCipher.Encrypt(requestBody, key));
            request.AddParameter("p", AesCipher.Encrypt(version, key));
            request.AddHeader("key", key);

            var response = client.Post(request);
            if (response != null && response.Content != null)
            {
                // When the response or its content is null, responseBody stays empty, which leads
                // to the single-field branch below.
                responseBody = AesCipher.Decrypt(response.Content, key);
            }
        }
        catch
        {
            // Any exception from the request, encryption or decryption lands here.
            // Application.Exit alone would let the rest of Load continue, so Environment.Exit ends
            // the process with code 1.
            MessageBox.Show("ライセンスが有効ではありません");
            Application.Exit();
            Environment.Exit(1);
        }

        // Example: "A|b|c" splits into three fields, while text with no '|' gives one field and
        // goes to the branch below.
        responseBodyAry = responseBody.Split('|');

        if (responseBodyAry.Length == 1)
        {
            // An empty reply shows the generic message; any other single field is shown to the
            // user as it stands.
            if (string.IsNullOrEmpty(responseBodyAry[0]))
            {
                MessageBox.Show("ライセンスが有効ではありません");
            }
            else
            {
                MessageBox.Show(responseBodyAry[0]);
            }
            Application.Exit();
            Environment.Exit(1);
        }
        else
        {
            try
            {
                // The first field must parse as a date and time; a parse failure falls into the
                // catch below and exits.
                DateTime limitTargetday = DateTime.Parse(responseBodyAry[0]);
                // A limit later than now lets startup continue, and the remaining fields are
                // written to the log.
                if (limitTargetday > DateTime.Now)
                {
                    foreach (string execute in responseBodyAry)
                    {
                        // Skips every field whose text equals the first field, not only the first
                        // position.
                        if (execute == responseBodyAry[0])
                        {
                            continue;
                        }
                        log.Info(execute);
                    }
                    return;
                }
                // Limit reached: every field, including the date, is logged before the process
                // exits.
                foreach (string execute in responseBodyAry)
                {
                    log.Info(execute);
                }
                Application.Exit();
                Environment.Exit(1);
            }
            catch
            {
                Application.Exit();
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// 各ComboBoxに取得済みの情報を設定する
    /// </summary>
    private void setComboBoxDataSource()
    {
        // Each call binds a fresh list of the dictionary keys, so the item order, and therefore
        // the saved SelectedIndex values, follow the key order of the map.
        cmbSampler.DataSource = new List<string>(samplersData.Keys);
        cmbScheduler.DataSource = new List<string>(schedulersData.Keys);
        cmbUpscaler.DataSource = new List<string>(upscalersData.Keys);
    }

    /// <summary>
    /// 使い方を取得して表示する
    /// </summary>
    private void getHowToUse()
    {
        // A synchronous GET on the UI thread during Load; the text box is filled only when content
        // came back.
        var client = new RestClient();
        var request = new RestRequest("https://docs.example/stable-diffusion-batch-runner/howto.txt");
        request.AddHeader("Accept", "text/plain");
        var response = client.Get(request);
        if (response != null && response.Content != null)
        {
            rtbHowToUse.Text = response.Content;
        }
    }

    /// <summary>
    /// 保存したモデル情報を読み込む
    /// </summary>
    private void LoadCache()
    {
        // SaveCacheが書き込めるようにフォルダを用意
        Directory.CreateDirectory("Cache");
        // Each map keeps its current contents when its cache file cannot be read.
        modelsData = readCache(modelCacheFilePath, modelsData);
        samplersData = readCache(samplerCacheFilePath, samplersData);
        schedulersData = readCache(schedulerCacheFilePath, schedulersData);
        upscalersData = readCache(upscalerCacheFilePath, upscalersData);
    }

    /// <summary>
    /// キャッシュファイルを読み込む。ファイルがないか読めない場合は現在の値のまま
    /// </summary>
    private Dictionary<string, string> readCache(string filePath, Dictionary<string, string> current)
    {
        try
        {
            // A JSON null falls back to the current map; only IOException is caught, which covers
            // missing files and missing folders.
            return JsonSerializer.FromJson<Dictionary<string, string>>(File.ReadAllText(filePath)) ?? current;
        }
        catch (IOException)
        {
            return current;
        }
    }

    /// <summary>
    /// モデル情報を保存する
    /// </summary>
    private void SaveCache()
    {
        // 保存したいデータを設定
        string cacheJson = JsonSerializer.ToJson<Dictionary<string, string>>(modelsData);
        // ファイル書き出し
        File.WriteAllText(modelCacheFilePath, cacheJson);
        // samplers
        cacheJson = JsonSerializer.ToJson<Dictionary<string, string>>(samplersData);
        // All four maps are rewritten on every call, even if only one changed; WriteAllText needs
        // the Cache folder that LoadCache created.
        File.WriteAllText(samplerCacheFilePath, cacheJson);
        // schedulers
        cacheJson = JsonSerializer.ToJson<Dictionary<string, string>>(schedulersData);
        File.WriteAllText(schedulerCacheFilePath, cacheJson);
        // upscaler
        cacheJson = JsonSerializer.ToJson<Dictionary<string, string>>(upscalersData);
        File.WriteAllText(upscalerCacheFilePath, cacheJson);
    }

    /// <summary>
    /// 保存した状態を読み込んで各コンポーネントに戻す
    /// </summary>
    private void LoadParameter()
    {
        // null is passed as the fallback so that a missing parameters file leaves every control at
        // its designer default.
        Dictionary<string, string> savedData = readCache(parameterFilePath, null);
        if (savedData == null)
        {
            return;
        }
        cacheData = savedData;
        // The second pass undoes clamping by the start/end handlers. Example: saved start 40 and
        // end 50 against defaults of 20 and 30; the first pass sets start to 40, which
        // nudStepStart_ValueChanged clamps to 30, then sets end to 50; the second pass sets start
        // to 40 again, and this time it holds.
        walkParameterControls(tabControl =>
        {
            if (cacheData.ContainsKey(tabControl.Name))
            {
                // int.Parse throws if the stored text is not a number.
                tabControl.SelectedIndex = int.Parse(cacheData[tabControl.Name]);
            }
        }, restoreParameter);
        //開始値と終了値が互いの既定値で丸められないよう、すべて戻した後にもう一度戻す
        walkParameterControls(tabControl => { }, restoreParameter);
    }

    /// <summary>
    /// 保存した状態を各コンポーネントに戻す
    /// </summary>
    /// <param name="component"></param>
    private void restoreParameter(Object component)
    {
        // RichTextBox is not a TextBox, so rtbLog and rtbHowToUse are never restored or saved.
        if (component is TextBox textBoxCmp)
        {
            if (cacheData.ContainsKey(textBoxCmp.Name))
            {
                textBoxCmp.Text = cacheData[textBoxCmp.Name];
            }
        }
        else if (component is ComboBox comboBox)
        {
            if (cacheData.ContainsKey(comboBox.Name))
            {
                try
                {
                    // The empty catch absorbs an index that is out of range for the current item
                    // list, for example after a fetch returned fewer entries, and leaves the
                    // selection unchanged.
                    comboBox.SelectedIndex = int.Parse(cacheData[comboBox.Name]);
                }
                catch
                {
                }
            }
        }
        else if (component is NumericUpDown numericUpDown)
        {
            if (cacheData.ContainsKey(numericUpDown.Name))
            {
                // Setting Value raises ValueChanged, so the start/end clamping handlers and the
                // Hires size display run during the restore.
                numericUpDown.Value = decimal.Parse(cacheData[numericUpDown.Name]);
            }
        }
        else if (component is CheckBox checkBox)
        {
            if (cacheData.ContainsKey(checkBox.Name))
            {
                checkBox.Checked = bool.Parse(cacheData[checkBox.Name]);
            }
        }
    }

    /// <summary>
    /// 各コンポーネントの状態を保存する
    /// </summary>
    private void SaveParameter()
    {
        // The tab index is stored under the TabControl's own name, next to the per-control entries
        // that storeParameter adds.
        walkParameterControls(tabControl => cacheData[tabControl.Name] = tabControl.SelectedIndex.ToString(), storeParameter);

        string cacheJson = JsonSerializer.ToJson<Dictionary<string, string>>(cacheData);
        File.WriteAllText(parameterFilePath, cacheJson);
    }

    /// <summary>
    /// 保存対象のコンポーネントを順に処理する（GroupBoxとTabPageの中も含む）
    /// </summary>
    /// <param name="onTabControl">TabControlごとの処理</param>
    /// <param name="onControl">各コンポーネントの処理</param>
    private void walkParameterControls(Action<TabControl> onTabControl, Action<Object> onControl)
    {
        // Goes only one level deep: children of each GroupBox, children of each TabPage, and the
        // form's other direct controls, which are passed to onControl themselves.
        foreach (object control in this.Controls)
        {
            if (control is GroupBox groupBox)
            {
                foreach (object child in groupBox.Controls)
                {
                    onControl(child);
                }
            }
            else if (control is TabControl tabControl)
            {
                onTabControl(tabControl);
                // A TabControl's Controls are its pages; the type check skips anything that is not
                // a TabPage.
                foreach (object page in tabControl.Controls)
                {
                    if (page is TabPage tabPage)
                    {
                        foreach (object child in tabPage.Controls)
                        {
                            onControl(child);
                        }
                    }
                }
            }
            else
            {
                onControl(control);
            }
        }
    }

    /// <summary>
    /// 各コンポーネントの状態を保存する処理を実行する
    /// </summary>
    /// <param name="component"></param>
    private void storeParameter(Object component)
    {
        // Controls of any other type, such as labels and buttons, are ignored. The TextBox branch
        // also covers txtApiKey in the LibLib tab, so its text is written into parameters.json.
        if (component is TextBox textBoxCmp)
        {
            //値の登録
            cacheData[textBoxCmp.Name] = textBoxCmp.Text;
        }
        else if (component is ComboBox comboBox)
        {
            //値の登録
            cacheData[comboBox.Name] = comboBox.SelectedIndex.ToString();
        }
        else if (component is NumericUpDown numericUpDown)
        {
            //値の登録
            cacheData[numericUpDown.Name] = numericUpDown.Value.ToString();
        }
        else if (component is CheckBox checkBox)
        {
            //値の登録
            cacheData[checkBox.Name] = checkBox.Checked.ToString();
        }
    }

    #endregion

    /// <summary>
    /// バッチ実行のロジック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Runs on the worker thread, so it only reads fields prepared by CheckBatchParameters and
        // touches no controls.
        log.Info("バッチ実行開始");

        // One request per combination. Example: 2 models, 3 prompts, 1 sampler, 1 scheduler, steps
        // [20, 30] and CFG [7, 7.5, 8] give 2×3×1×1×2×3 = 36 calls, each followed by the
        // configured wait.
        if (workMode == WorkMode.WebUi)
        {
            foreach (string modelName in modelList)
            {
                foreach (string promptLine in prompts)
                {
                    foreach (string samplerName in samplerList)
                    {
                        foreach (string schedulerName in schedulerList)
                        {
                            foreach (int stepCount in stepList)
                            {
                                foreach (float cfgScale in cfgScaleList)
                                {
                                    try
                                    {
                                        // A model name that is not in modelsData sends nothing,
                                        // but the wait below still runs.
                                        if (modelsData.ContainsKey(modelName))
                                        {
                                            string modelCheckpoint = modelsData[modelName];
                                            DataLoader.SendTxt2Img(modelCheckpoint, promptLine, negativePrompt, samplerName, schedulerName, batchSize, batchCount, stepCount, cfgScale, genarateWidth, genarateHeight, seed, enableHiresFix, upscaleRate, denoisingStrength, hireSamplerStep, upscalerSelected);
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        log.Error(string.Format("err:プロンプトが保留中です。{0}{1}{2}{3}{4}{5}{6}", modelName, samplerName, schedulerName, stepCount, cfgScale, seed, exp.Message));
                                        // After a failure the loop sleeps 5 seconds and then the
                                        // regular wait as well, and moves on to the next
                                        // combination.
                                        Thread.Sleep(5000);
                                    }
                                    //指定時間待つ
                                    Thread.Sleep(waitMiliseconds);
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (workMode == WorkMode.LibLib)
        {
            // The LibLib loop has no scheduler level, so schedulerList is not used here.
            foreach (string modelName in modelList)
            {
                foreach (string promptLine in prompts)
                {
                    foreach (string samplerName in samplerList)
                    {
                        foreach (int stepCount in stepList)
                        {
                            foreach (float cfgScale in cfgScaleList)
                            {
                                try
                                {
                                    // Names not found in their map leave the id at 0, and the
                                    // request is still sent.
                                    int modelId = 0, samplerId = 0, upscalerId = 0;
                                    if (modelsData.ContainsKey(modelName))
                                    {
                                        modelId = int.Parse(modelsData[modelName]);
                                    }
                                    if (samplersData.ContainsKey(samplerName))
                                    {
                                        samplerId = int.Parse(samplersData[samplerName]);
                                    }
                                    if (upscalersData.ContainsKey(upscalerSelected))
                                    {
                                        upscalerId = int.Parse(upscalersData[upscalerSelected]);
                                    }
                                    LibLibApi.GenerateImage(modelId, promptLine, negativePrompt, samplerId, batchSize, batchCount, stepCount, cfgScale, genarateWidth, genarateHeight, seed, enableHiresFix, upscaleRate, denoisingStrength, hireSamplerStep, upscalerId);
                                }
                                catch (Exception exp)
                                {
                                    // Logs selectedScheduler, since this loop has no scheduler
                                    // variable of its own.
                                    log.Error(string.Format("err:プロンプトが保留中です。{0}{1}{2}{3}{4}{5}{6}", modelName, samplerName, selectedScheduler, stepCount, cfgScale, seed, exp.Message));
                                    Thread.Sleep(5000);
                                }
                                //指定時間待つ
                                Thread.Sleep(waitMiliseconds);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// バッチの終了処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The worker was started from the UI thread, so this runs back on that thread and can
        // safely re-enable both buttons.
        btnExecute.Enabled = true;
        btnLibLibExecute.Enabled = true;

        log.Info("バッチ実行終了");
    }

    //StepStart,End 連動
    private void nudStepStart_ValueChanged(object sender, EventArgs e)
    {
        // Example: end is 30 and the user sets start to 35, so start is set back to 30. That
        // assignment raises ValueChanged again, but the values are then equal, so the handler
        // stops.
        if (nudStepStart.Value > nudStepEnd.Value)
        {
            nudStepStart.Value = nudStepEnd.Value;
        }
    }

    private void nudStepEnd_ValueChanged(object sender, EventArgs e)
    {
        // This mirrors the start handler: an end below the start is raised to the start value.
        if (nudStepEnd.Value < nudStepStart.Value)
        {
            nudStepEnd.Value = nudStepStart.Value;
        }
    }

    private void nudCfgScaleStart_ValueChanged(object sender, EventArgs e)
    {
        if (nudCfgScaleStart.Value > nudCfgScaleEnd.Value)
        {
            nudCfgScaleStart.Value = nudCfgScaleEnd.Value;
        }
    }

    private void nudCfgScaleEnd_ValueChanged(object sender, EventArgs e)
    {
        if (nudCfgScaleEnd.Value < nudCfgScaleStart.Value)
        {
            nudCfgScaleEnd.Value = nudCfgScaleStart.Value;
        }
    }

    private void showHiresFixResult()
    {
        // The decimal product is truncated by the int cast. Example: 1024 × 1.5 = 1536, and 1000 ×
        // 1.33 = 1330.
        int upscaleWidth = (int)(nudWidth.Value * nudHiresUpscale.Value);
        int upScaleHeight = (int)(nudHeight.Value * nudHiresUpscale.Value);
        HiresFixResult.Text = string.Format("高解像度後のサイズ:幅{0} × 高さ{1} (単位:px)", upscaleWidth, upScaleHeight);
        // Only logs the problem; the values are left unchanged. Example: 1024 × 2.5 = 2560, which
        // is over the 2048 limit.
        if (upscaleWidth > 2048 || upScaleHeight > 2048)
        {
            log.Error("画像の幅または高さが、2048以下になるように設定してください。");
        }
    }

    private void nudWidth_ValueChanged(object sender, EventArgs e)
    {
        showHiresFixResult();
    }

    private void nudHeight_ValueChanged(object sender, EventArgs e)
    {
        showHiresFixResult();
    }

    private void nudHiresUpscale_ValueChanged(object sender, EventArgs e)
    {
        showHiresFixResult();
    }

    private void tbcheckURL()
    {
        webUiUrl = tbtxtURL.Text.Trim();
        if (webUiUrl.EndsWith("/"))
        {
            webUiUrl = webUiUrl.Substring(0, webUiUrl.Length - 1);
        }
    }

    //modelName PromptやParameterと内容が違うので注意
    private void btnGetModels_Click(object sender, EventArgs e)
    {
        tbcheckURL();

        Dictionary<string, string> modelDatas = DataLoader.GetModelOptions();

        // An empty result keeps the previous models and cache files in place.
        if (modelDatas.Count > 0)
        {
            modelsData = modelDatas;
            SaveCache();

            txtInformation.Clear();
            // Writes one name per line; CheckBatchParameters reads these lines back, possibly
            // edited by the user, as the model list.
            foreach (string modelsName in modelDatas.Keys)
            {
                txtInformation.Text += modelsName + Environment.NewLine;
            }

            log.Info("モデル情報取得");
        }
        else
        {
            log.Error("モデル情報取得に失敗しました");
        }
    }

    private void btnGetSamplers_Click(object sender, EventArgs e)
    {
        tbcheckURL();

        // Samplers, schedulers and upscalers are each replaced only if their own fetch returned
        // entries.
        Dictionary<string, string> samplers = DataLoader.GetSamplerOptions();
        if (samplers.Count > 0)
        {
            samplersData = samplers;
            cmbSampler.DataSource = new List<string>(samplersData.Keys);
        }

        Dictionary<string, string> schedulers = DataLoader.GetSchedulerOptions();
        if (schedulers.Count > 0)
        {
            schedulersData = schedulers;
            cmbScheduler.DataSource = new List<string>(schedulersData.Keys);
        }

        Dictionary<string, string> upscalers = DataLoader.GetUpscalerOptions();
        if (upscalers.Count > 0)
        {
            upscalersData = upscalers;
            cmbUpscaler.DataSource = new List<string>(upscalersData.Keys);
        }

        // Runs even when no list changed, so the files are rewritten with the current maps.
        SaveCache();
        log.Info("Samplers情報取得");
    }

    private void btnExecute_Click(object sender, EventArgs e)
    {
        tbcheckURL(); //URLのチェック

        //必須情報を記載
        if (string.IsNullOrWhiteSpace(webUiUrl))
        {
            log.Error("WebUIに接続してください。");
        }
        else if (CheckBatchParameters())
        {
            // Saving before the run means the current settings persist even if the app ends during
            // the batch.
            SaveParameter();
            btnExecute.Enabled = false;
            btnLibLibExecute.Enabled = false;

            backgroundWorker.RunWorkerAsync();
        }
        else
        {
            btnExecute.Enabled = true;
        }
    }

    private void tabWebUi_Enter(object sender, EventArgs e)
    {
        setSchedulerEnabled(true);
        // Lowering a Maximum below the current Value clamps the Value, which raises ValueChanged
        // and so the clamping and size-display handlers.
        nudStepEnd.Maximum = 100;
        nudWidth.Maximum = 2048;
        nudHeight.Maximum = 2048;
        nudBatchCount.Maximum = 10;
        // Hires steps take the same 100 ceiling as the step end.
        nudHiresSteps.Maximum = nudStepEnd.Maximum;
    }

    private void setSchedulerEnabled(bool enabled)
    {
        lblScheduler.Enabled = enabled;
        cmbScheduler.Enabled = enabled;
        chkSchedulerAll.Enabled = enabled;
    }

    private void tabLibLib_Enter(object sender, EventArgs e)
    {
        setSchedulerEnabled(false);
        // LibLib limits: for example, a width of 2048 is cut to 1536 when this tab is entered.
        nudStepEnd.Maximum = 60;
        nudWidth.Maximum = 1536;
        nudHeight.Maximum = 1536;
        nudBatchCount.Maximum = 3;
        nudHiresSteps.Maximum = 30;
    }

    /// <summary>
    /// 画面の入力値からバッチのパラメータを作成する
    /// </summary>
    private bool CheckBatchParameters()
    {
        // Lines are trimmed, blank lines are skipped, and duplicates are dropped, keeping the
        // order in which each first appears.
        modelList.Clear();
        foreach (string modelLine in txtInformation.Lines)
        {
            string model = modelLine.Trim();
            if (string.IsNullOrWhiteSpace(model))
            {
                continue;
            }
            if (!modelList.Contains(model))
            {
                modelList.Add(model);
            }
        }

        if (modelList.Count == 0)
        {
            MessageBox.Show("モデルが未入力です");
            return false;
        }

        prompts.Clear();
        foreach (string promptLine in txtPrompt.Lines)
        {
            string prompt = promptLine.Trim();
            if (string.IsNullOrWhiteSpace(prompt))
            {
                continue;
            }
            if (!prompts.Contains(prompt))
            {
                prompts.Add(prompt);
            }
        }

        if (prompts.Count == 0)
        {
            MessageBox.Show("プロンプトが未入力です");
            return false;
        }

        negativePrompt = txtNegativePrompt.Text.Trim();
        seed = (long)nudSeed.Value;
        selectedSampler = cmbSampler.Text.Trim();
        selectedScheduler = cmbScheduler.Text.Trim();
        batchCount = (int)nudBatchCount.Value;
        batchSize = (int)nudBatchSize.Value;

        //Parameter
        stepStart = (int)nudStepStart.Value;
        stepEnd = (int)nudStepEnd.Value;
        stepInterval = (int)nudStepInterval.Value;
        cfgScaleStart = nudCfgScaleStart.Value;
        cfgScaleEnd = nudCfgScaleEnd.Value;
        cfgScaleStep = nudCfgScaleStep.Value;
        genarateWidth = (int)nudWidth.Value;
        genarateHeight = (int)nudHeight.Value;
        waitMiliseconds = (int)nudWait.Value;

        stepList.Clear();
        // Example: start 20, end 30, interval 10 gives [20, 30]; with end 35 it still gives [20,
        // 30], because the end is included only when the interval lands on it exactly.
        for (int step = stepStart; step <= stepEnd; step += stepInterval)
        {
            stepList.Add(step);
        }

        cfgScaleList.Clear();
        // Stepping in decimal avoids float drift: start 7.00, end 8.00, step 0.5 gives exactly [7,
        // 7.5, 8]. The step's minimum of 0.1 keeps the loop finite.
        for (decimal cfg = cfgScaleStart; cfg <= cfgScaleEnd; cfg += cfgScaleStep)
        {
            cfgScaleList.Add((float)cfg);
        }

        //全てにチェックが入っている場合は、全ての項目を処理する
        samplerList.Clear();
        // With "all" checked, every combo item is used, so an empty combo box gives no samplers
        // and the batch sends nothing. Otherwise the combo text is used, which may be an empty
        // string.
        if (chkSamplerAll.Checked)
        {
            for (int i = 0; i < cmbSampler.Items.Count; i++)
            {
                samplerList.Add(cmbSampler.Items[i].ToString());
            }
        }
        else
        {
            //選択されているものを処理する
            samplerList.Add(selectedSampler);
        }

        schedulerList.Clear();
        if (chkSchedulerAll.Checked)
        {
            for (int i = 0; i < cmbScheduler.Items.Count; i++)
            {
                schedulerList.Add(cmbScheduler.Items[i].ToString());
            }
        }
        else
        {
            //選択されているものを処理する
            schedulerList.Add(selectedScheduler);
        }

        //Hiresfix
        upscaleRate = (float)nudHiresUpscale.Value;
        upscalerSelected = cmbUpscaler.Text.Trim();

        // Hires fix is on only when the scale is above 1. When it is off, hireSamplerStep keeps
        // its value from the last run.
        if (upscaleRate > 1f)
        {
            enableHiresFix = true;
            denoisingStrength = (float)nudDenoisingStrength.Value;
            hireSamplerStep = (int)nudHiresSteps.Value;
        }
        else
        {
            enableHiresFix = false;
            denoisingStrength = 0f;
        }

        // Index 2, the usage tab, matches neither branch, so workMode keeps its previous value.
        if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == -1)
        {
            workMode = WorkMode.WebUi;
        }
        else if (tabControl1.SelectedIndex == 1)
        {
            workMode = WorkMode.LibLib;
        }

        return true;
    }

    private void tbcheckApiKey()
    {
        apiKey = txtApiKey.Text.Trim();
    }

    private void btnGetLibLibModels_Click(object sender, EventArgs e)
    {
        tbcheckApiKey();

        if (string.IsNullOrWhiteSpace(apiKey))
        {
            log.Error("APIキーを入力してください。");
        }
        else
        {
            // The result replaces the shared model map and the model list text the same way the
            // WebUI fetch does.
            Dictionary<string, string> modelDatas = LibLibApi.SearchModels();

            if (modelDatas.Count > 0)
            {
                modelsData = modelDatas;
                SaveCache();

                txtInformation.Clear();
                foreach (string modelsName in modelDatas.Keys)
                {
                    txtInformation.Text += modelsName + Environment.NewLine;
                }

                log.Info("モデル情報取得");
            }
            else
            {
                log.Error("モデル情報取得に失敗しました");
            }
        }
    }

    private void btnGetLibLibEnums_Click(object sender, EventArgs e)
    {
        tbcheckApiKey();

        if (string.IsNullOrWhiteSpace(apiKey))
        {
            log.Error("APIキーを入力してください。");
        }
        else
        {
            // Samplers come from the "sampler" entry and upscalers from the "model" entry; the
            // scheduler list is left unchanged.
            Dictionary<string, Dictionary<string, string>> enums = LibLibApi.GetModelEnums();

            Dictionary<string, string> samplers = enums["sampler"];
            if (samplers.Count > 0)
            {
                samplersData = samplers;
                cmbSampler.DataSource = new List<string>(samplersData.Keys);
            }

            Dictionary<string, string> upscalers = enums["model"];
            if (upscalers.Count > 0)
            {
                upscalersData = upscalers;
                cmbUpscaler.DataSource = new List<string>(upscalersData.Keys);
            }

            SaveCache();
            log.Info("Samplers情報取得");
        }
    }

    private void btnLibLibExecute_Click(object sender, EventArgs e)
    {
        tbcheckApiKey();

        // Only the API key is checked here; unlike the WebUI button, no URL is required.
        if (string.IsNullOrWhiteSpace(apiKey))
        {
            log.Warn("APIキーを入力してください。");
        }
        else if (CheckBatchParameters())
        {
            SaveParameter();
            btnLibLibExecute.Enabled = false;
            btnExecute.Enabled = false;

            backgroundWorker.RunWorkerAsync();
        }
        else
        {
            btnLibLibExecute.Enabled = true;
        }
    }
}
