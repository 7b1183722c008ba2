partial class ScraperForm
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.GroupBox grpModels;
    private System.Windows.Forms.TextBox txtInformation;
    private System.Windows.Forms.GroupBox grpSampler;
    private System.Windows.Forms.CheckBox chkSchedulerAll;
    private System.Windows.Forms.CheckBox chkSamplerAll;
    private System.Windows.Forms.ComboBox cmbScheduler;
    private System.Windows.Forms.ComboBox cmbSampler;
    private System.Windows.Forms.Label lblScheduler;
    private System.Windows.Forms.Label lblSampler;
    private System.Windows.Forms.Label lblStepStart;
    private System.Windows.Forms.NumericUpDown nudStepStart;
    private System.Windows.Forms.Label lblStepEnd;
    private System.Windows.Forms.Label lblStepInterval;
    private System.Windows.Forms.NumericUpDown nudStepEnd;
    private System.Windows.Forms.NumericUpDown nudStepInterval;
    private System.Windows.Forms.GroupBox grpSteps;
    private System.Windows.Forms.NumericUpDown nudCfgScaleStart;
    private System.Windows.Forms.Label lblCfgScaleStep;
    private System.Windows.Forms.NumericUpDown nudCfgScaleStep;
    private System.Windows.Forms.Label lblCfgScaleStart;
    private System.Windows.Forms.NumericUpDown nudCfgScaleEnd;
    private System.Windows.Forms.Label lblCfgScaleEnd;
    private System.Windows.Forms.GroupBox grpCfgScale;
    private System.Windows.Forms.GroupBox grpGenerate;
    private System.Windows.Forms.Label lblSeedNote;
    private System.Windows.Forms.NumericUpDown nudSeed;
    private System.Windows.Forms.NumericUpDown nudBatchCount;
    private System.Windows.Forms.Label lblSeed;
    private System.Windows.Forms.Label lblBatchCount;
    private System.Windows.Forms.NumericUpDown nudBatchSize;
    private System.Windows.Forms.Label lblBatchSize;
    private System.Windows.Forms.NumericUpDown nudHeight;
    private System.Windows.Forms.Label lblHeight;
    private System.Windows.Forms.NumericUpDown nudWidth;
    private System.Windows.Forms.Label lblWidth;
    private System.Windows.Forms.Label lblDenoisingStrength;
    private System.Windows.Forms.NumericUpDown nudHiresSteps;
    private System.Windows.Forms.Label lblHiresSteps;
    private System.Windows.Forms.Label lblHiresUpscale;
    private System.Windows.Forms.ComboBox cmbUpscaler;
    private System.Windows.Forms.NumericUpDown nudDenoisingStrength;
    private System.Windows.Forms.NumericUpDown nudHiresUpscale;
    private System.Windows.Forms.Label lblUpscaler;
    private System.Windows.Forms.Label HiresFixResult;
    private System.Windows.Forms.GroupBox grpHiresFix;
    private System.Windows.Forms.RichTextBox rtbLog;
    private System.Windows.Forms.GroupBox grpPrompt;
    private System.Windows.Forms.TextBox txtNegativePrompt;
    private System.Windows.Forms.Label lblNegativePrompt;
    private System.Windows.Forms.TextBox txtPrompt;
    private System.Windows.Forms.Label lblPrompt;
    private System.Windows.Forms.Label lblHiresNote;
    private System.Windows.Forms.Label lblWaitUnit;
    private System.Windows.Forms.Label lblWait;
    private System.Windows.Forms.TextBox tbtxtURL;
    private System.Windows.Forms.Label lblURL;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabWebUi;
    private System.Windows.Forms.TabPage tabLibLib;
    private System.Windows.Forms.Button btnGetModels;
    private System.Windows.Forms.Button btnExecute;
    private System.Windows.Forms.Button btnGetSamplers;
    private System.Windows.Forms.Button btnLibLibExecute;
    private System.Windows.Forms.Button btnGetLibLibEnums;
    private System.Windows.Forms.Button btnGetLibLibModels;
    private System.Windows.Forms.TextBox txtApiKey;
    private System.Windows.Forms.Label lblApiKey;
    private System.Windows.Forms.NumericUpDown nudWait;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.TabPage tabHowToUse;
    private System.Windows.Forms.RichTextBox rtbHowToUse;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.grpModels = new System.Windows.Forms.GroupBox();
        this.txtInformation = new System.Windows.Forms.TextBox();
        this.grpSampler = new System.Windows.Forms.GroupBox();
        this.chkSchedulerAll = new System.Windows.Forms.CheckBox();
        this.chkSamplerAll = new System.Windows.Forms.CheckBox();
        this.cmbScheduler = new System.Windows.Forms.ComboBox();
        this.cmbSampler = new System.Windows.Forms.ComboBox();
        this.lblScheduler = new System.Windows.Forms.Label();
        this.lblSampler = new System.Windows.Forms.Label();
        this.lblStepStart = new System.Windows.Forms.Label();
        this.nudStepStart = new System.Windows.Forms.NumericUpDown();
        this.lblStepEnd = new System.Windows.Forms.Label();
        this.lblStepInterval = new System.Windows.Forms.Label();
        this.nudStepEnd = new System.Windows.Forms.NumericUpDown();
        this.nudStepInterval = new System.Windows.Forms.NumericUpDown();
        this.grpSteps = new System.Windows.Forms.GroupBox();
        this.nudCfgScaleStart = new System.Windows.Forms.NumericUpDown();
        this.lblCfgScaleStep = new System.Windows.Forms.Label();
        this.nudCfgScaleStep = new System.Windows.Forms.NumericUpDown();
        this.lblCfgScaleStart = new System.Windows.Forms.Label();
        this.nudCfgScaleEnd = new System.Windows.Forms.NumericUpDown();
        this.lblCfgScaleEnd = new System.Windows.Forms.Label();
        this.grpCfgScale = new System.Windows.Forms.GroupBox();
        this.grpGenerate = new System.Windows.Forms.GroupBox();
        this.nudWait = new System.Windows.Forms.NumericUpDown();
        this.lblWaitUnit = new System.Windows.Forms.Label();
        this.lblSeedNote = new System.Windows.Forms.Label();
        this.nudSeed = new System.Windows.Forms.NumericUpDown();
        this.lblWait = new System.Windows.Forms.Label();
        this.nudBatchCount = new System.Windows.Forms.NumericUpDown();
        this.lblSeed = new System.Windows.Forms.Label();
        this.lblBatchCount = new System.Windows.Forms.Label();
        this.nudBatchSize = new System.Windows.Forms.NumericUpDown();
        this.lblBatchSize = new System.Windows.Forms.Label();
        this.nudHeight = new System.Windows.Forms.NumericUpDown();
        this.lblHeight = new System.Windows.Forms.Label();
        this.nudWidth = new System.Windows.Forms.NumericUpDown();
        this.lblWidth = new System.Windows.Forms.Label();
        this.lblDenoisingStrength = new System.Windows.Forms.Label();
        this.nudHiresSteps = new System.Windows.Forms.NumericUpDown();
        this.lblHiresSteps = new System.Windows.Forms.Label();
        this.lblHiresUpscale = new System.Windows.Forms.Label();
        this.cmbUpscaler = new System.Windows.Forms.ComboBox();
        this.nudDenoisingStrength = new System.Windows.Forms.NumericUpDown();
        this.nudHiresUpscale = new System.Windows.Forms.NumericUpDown();
        this.lblUpscaler = new System.Windows.Forms.Label();
        this.HiresFixResult = new System.Windows.Forms.Label();
        this.grpHiresFix = new System.Windows.Forms.GroupBox();
        this.lblHiresNote = new System.Windows.Forms.Label();
        this.rtbLog = new System.Windows.Forms.RichTextBox();
        this.grpPrompt = new System.Windows.Forms.GroupBox();
        this.txtNegativePrompt = new System.Windows.Forms.TextBox();
        this.lblNegativePrompt = new System.Windows.Forms.Label();
        this.txtPrompt = new System.Windows.Forms.TextBox();
        this.lblPrompt = new System.Windows.Forms.Label();
        this.tbtxtURL = new System.Windows.Forms.TextBox();
        this.lblURL = new System.Windows.Forms.Label();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabWebUi = new System.Windows.Forms.TabPage();
        this.btnExecute = new System.Windows.Forms.Button();
        this.btnGetSamplers = new System.Windows.Forms.Button();
        this.btnGetModels = new System.Windows.Forms.Button();
        this.tabLibLib = new System.Windows.Forms.TabPage();
        this.btnLibLibExecute = new System.Windows.Forms.Button();
        this.btnGetLibLibEnums = new System.Windows.Forms.Button();
        this.btnGetLibLibModels = new System.Windows.Forms.Button();
        this.txtApiKey = new System.Windows.Forms.TextBox();
        this.lblApiKey = new System.Windows.Forms.Label();
        this.tabHowToUse = new System.Windows.Forms.TabPage();
        this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
        this.rtbHowToUse = new System.Windows.Forms.RichTextBox();
        this.grpModels.SuspendLayout();
        this.grpSampler.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepStart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepEnd)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepInterval)).BeginInit();
        this.grpSteps.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleStart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleStep)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleEnd)).BeginInit();
        this.grpCfgScale.SuspendLayout();
        this.grpGenerate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudWait)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSeed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBatchCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBatchSize)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHiresSteps)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDenoisingStrength)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHiresUpscale)).BeginInit();
        this.grpHiresFix.SuspendLayout();
        this.grpPrompt.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabWebUi.SuspendLayout();
        this.tabLibLib.SuspendLayout();
        this.tabHowToUse.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpModels
        // 
        this.grpModels.Controls.Add(this.txtInformation);
        this.grpModels.Location = new System.Drawing.Point(13, 13);
        this.grpModels.Name = "grpModels";
        this.grpModels.Size = new System.Drawing.Size(480, 210);
        this.grpModels.TabIndex = 0;
        this.grpModels.TabStop = false;
        this.grpModels.Text = "モデル";
        // 
        // txtInformation
        // 
        this.txtInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtInformation.Location = new System.Drawing.Point(3, 17);
        this.txtInformation.Multiline = true;
        this.txtInformation.Name = "txtInformation";
        this.txtInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtInformation.Size = new System.Drawing.Size(474, 190);
        this.txtInformation.TabIndex = 3;
        // 
        // grpSampler
        // 
        this.grpSampler.Controls.Add(this.chkSchedulerAll);
        this.grpSampler.Controls.Add(this.chkSamplerAll);
        this.grpSampler.Controls.Add(this.cmbScheduler);
        this.grpSampler.Controls.Add(this.cmbSampler);
        this.grpSampler.Controls.Add(this.lblScheduler);
        this.grpSampler.Controls.Add(this.lblSampler);
        this.grpSampler.Location = new System.Drawing.Point(13, 235);
        this.grpSampler.Name = "grpSampler";
        this.grpSampler.Size = new System.Drawing.Size(480, 58);
        this.grpSampler.TabIndex = 1;
        this.grpSampler.TabStop = false;
        this.grpSampler.Text = "サンプラー";
        // 
        // chkSchedulerAll
        // 
        this.chkSchedulerAll.AutoSize = true;
        this.chkSchedulerAll.Location = new System.Drawing.Point(422, 30);
        this.chkSchedulerAll.Name = "chkSchedulerAll";
        this.chkSchedulerAll.Size = new System.Drawing.Size(48, 16);
        this.chkSchedulerAll.TabIndex = 33;
        this.chkSchedulerAll.Text = "全て";
        this.chkSchedulerAll.UseVisualStyleBackColor = true;
        // 
        // chkSamplerAll
        // 
        this.chkSamplerAll.AutoSize = true;
        this.chkSamplerAll.Location = new System.Drawing.Point(178, 30);
        this.chkSamplerAll.Name = "chkSamplerAll";
        this.chkSamplerAll.Size = new System.Drawing.Size(48, 16);
        this.chkSamplerAll.TabIndex = 34;
        this.chkSamplerAll.Text = "全て";
        this.chkSamplerAll.UseVisualStyleBackColor = true;
        // 
        // cmbScheduler
        // 
        this.cmbScheduler.FormattingEnabled = true;
        this.cmbScheduler.Location = new System.Drawing.Point(298, 28);
        this.cmbScheduler.Name = "cmbScheduler";
        this.cmbScheduler.Size = new System.Drawing.Size(121, 20);
        this.cmbScheduler.TabIndex = 32;
        // 
        // cmbSampler
        // 
        this.cmbSampler.FormattingEnabled = true;
        this.cmbSampler.Location = new System.Drawing.Point(55, 28);
        this.cmbSampler.Name = "cmbSampler";
        this.cmbSampler.Size = new System.Drawing.Size(121, 20);
        this.cmbSampler.TabIndex = 31;
        // 
        // lblScheduler
        // 
        this.lblScheduler.AutoSize = true;
        this.lblScheduler.Location = new System.Drawing.Point(254, 32);
        this.lblScheduler.Name = "lblScheduler";
        this.lblScheduler.Size = new System.Drawing.Size(41, 12);
        this.lblScheduler.TabIndex = 30;
        this.lblScheduler.Text = "スケジュール";
        // 
        // lblSampler
        // 
        this.lblSampler.AutoSize = true;
        this.lblSampler.Location = new System.Drawing.Point(13, 32);
        this.lblSampler.Name = "lblSampler";
        this.lblSampler.Size = new System.Drawing.Size(41, 12);
        this.lblSampler.TabIndex = 29;
        this.lblSampler.Text = "サンプラー";
        // 
        // lblStepStart
        // 
        this.lblStepStart.AutoSize = true;
        this.lblStepStart.Location = new System.Drawing.Point(13, 32);
        this.lblStepStart.Name = "lblStepStart";
        this.lblStepStart.Size = new System.Drawing.Size(89, 12);
        this.lblStepStart.TabIndex = 9;
        this.lblStepStart.Text = "ステップ数(開始)";
        // 
        // nudStepStart
        // 
        this.nudStepStart.Location = new System.Drawing.Point(102, 28);
        this.nudStepStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudStepStart.Name = "nudStepStart";
        this.nudStepStart.Size = new System.Drawing.Size(52, 21);
        this.nudStepStart.TabIndex = 10;
        this.nudStepStart.Value = new decimal(new int[] { 20, 0, 0, 0 });
        this.nudStepStart.ValueChanged += new System.EventHandler(this.nudStepStart_ValueChanged);
        // 
        // lblStepEnd
        // 
        this.lblStepEnd.AutoSize = true;
        this.lblStepEnd.Location = new System.Drawing.Point(178, 32);
        this.lblStepEnd.Name = "lblStepEnd";
        this.lblStepEnd.Size = new System.Drawing.Size(89, 12);
        this.lblStepEnd.TabIndex = 9;
        this.lblStepEnd.Text = "ステップ数(終了)";
        // 
        // lblStepInterval
        // 
        this.lblStepInterval.AutoSize = true;
        this.lblStepInterval.Location = new System.Drawing.Point(343, 32);
        this.lblStepInterval.Name = "lblStepInterval";
        this.lblStepInterval.Size = new System.Drawing.Size(29, 12);
        this.lblStepInterval.TabIndex = 9;
        this.lblStepInterval.Text = "間隔";
        // 
        // nudStepEnd
        // 
        this.nudStepEnd.Location = new System.Drawing.Point(270, 28);
        this.nudStepEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudStepEnd.Name = "nudStepEnd";
        this.nudStepEnd.Size = new System.Drawing.Size(52, 21);
        this.nudStepEnd.TabIndex = 10;
        this.nudStepEnd.Value = new decimal(new int[] { 30, 0, 0, 0 });
        this.nudStepEnd.ValueChanged += new System.EventHandler(this.nudStepEnd_ValueChanged);
        // 
        // nudStepInterval
        // 
        this.nudStepInterval.Location = new System.Drawing.Point(374, 28);
        this.nudStepInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudStepInterval.Name = "nudStepInterval";
        this.nudStepInterval.Size = new System.Drawing.Size(52, 21);
        this.nudStepInterval.TabIndex = 10;
        this.nudStepInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // grpSteps
        // 
        this.grpSteps.Controls.Add(this.lblStepStart);
        this.grpSteps.Controls.Add(this.nudStepStart);
        this.grpSteps.Controls.Add(this.lblStepEnd);
        this.grpSteps.Controls.Add(this.lblStepInterval);
        this.grpSteps.Controls.Add(this.nudStepEnd);
        this.grpSteps.Controls.Add(this.nudStepInterval);
        this.grpSteps.Location = new System.Drawing.Point(13, 310);
        this.grpSteps.Name = "grpSteps";
        this.grpSteps.Size = new System.Drawing.Size(480, 58);
        this.grpSteps.TabIndex = 27;
        this.grpSteps.TabStop = false;
        this.grpSteps.Text = "サンプリングステップ";
        // 
        // nudCfgScaleStart
        // 
        this.nudCfgScaleStart.DecimalPlaces = 2;
        this.nudCfgScaleStart.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
        this.nudCfgScaleStart.Location = new System.Drawing.Point(138, 28);
        this.nudCfgScaleStart.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
        this.nudCfgScaleStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCfgScaleStart.Name = "nudCfgScaleStart";
        this.nudCfgScaleStart.Size = new System.Drawing.Size(52, 21);
        this.nudCfgScaleStart.TabIndex = 11;
        this.nudCfgScaleStart.Value = new decimal(new int[] { 7, 0, 0, 0 });
        this.nudCfgScaleStart.ValueChanged += new System.EventHandler(this.nudCfgScaleStart_ValueChanged);
        // 
        // lblCfgScaleStep
        // 
        this.lblCfgScaleStep.AutoSize = true;
        this.lblCfgScaleStep.Location = new System.Drawing.Point(388, 32);
        this.lblCfgScaleStep.Name = "lblCfgScaleStep";
        this.lblCfgScaleStep.Size = new System.Drawing.Size(29, 12);
        this.lblCfgScaleStep.TabIndex = 9;
        this.lblCfgScaleStep.Text = "間隔";
        // 
        // nudCfgScaleStep
        // 
        this.nudCfgScaleStep.DecimalPlaces = 2;
        this.nudCfgScaleStep.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
        this.nudCfgScaleStep.Location = new System.Drawing.Point(419, 28);
        this.nudCfgScaleStep.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
        this.nudCfgScaleStep.Name = "nudCfgScaleStep";
        this.nudCfgScaleStep.Size = new System.Drawing.Size(52, 21);
        this.nudCfgScaleStep.TabIndex = 10;
        this.nudCfgScaleStep.Value = new decimal(new int[] { 5, 0, 0, 65536 });
        // 
        // lblCfgScaleStart
        // 
        this.lblCfgScaleStart.AutoSize = true;
        this.lblCfgScaleStart.Location = new System.Drawing.Point(13, 32);
        this.lblCfgScaleStart.Name = "lblCfgScaleStart";
        this.lblCfgScaleStart.Size = new System.Drawing.Size(125, 12);
        this.lblCfgScaleStart.TabIndex = 12;
        this.lblCfgScaleStart.Text = "CFGスケール(開始)";
        // 
        // nudCfgScaleEnd
        // 
        this.nudCfgScaleEnd.DecimalPlaces = 2;
        this.nudCfgScaleEnd.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
        this.nudCfgScaleEnd.Location = new System.Drawing.Point(324, 28);
        this.nudCfgScaleEnd.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
        this.nudCfgScaleEnd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCfgScaleEnd.Name = "nudCfgScaleEnd";
        this.nudCfgScaleEnd.Size = new System.Drawing.Size(52, 21);
        this.nudCfgScaleEnd.TabIndex = 11;
        this.nudCfgScaleEnd.Value = new decimal(new int[] { 8, 0, 0, 0 });
        this.nudCfgScaleEnd.ValueChanged += new System.EventHandler(this.nudCfgScaleEnd_ValueChanged);
        // 
        // lblCfgScaleEnd
        // 
        this.lblCfgScaleEnd.AutoSize = true;
        this.lblCfgScaleEnd.Location = new System.Drawing.Point(198, 32);
        this.lblCfgScaleEnd.Name = "lblCfgScaleEnd";
        this.lblCfgScaleEnd.Size = new System.Drawing.Size(125, 12);
        this.lblCfgScaleEnd.TabIndex = 12;
        this.lblCfgScaleEnd.Text = "CFGスケール(終了)";
        // 
        // grpCfgScale
        // 
        this.grpCfgScale.Controls.Add(this.nudCfgScaleStart);
        this.grpCfgScale.Controls.Add(this.lblCfgScaleStep);
        this.grpCfgScale.Controls.Add(this.nudCfgScaleStep);
        this.grpCfgScale.Controls.Add(this.lblCfgScaleStart);
        this.grpCfgScale.Controls.Add(this.nudCfgScaleEnd);
        this.grpCfgScale.Controls.Add(this.lblCfgScaleEnd);
        this.grpCfgScale.Location = new System.Drawing.Point(13, 389);
        this.grpCfgScale.Name = "grpCfgScale";
        this.grpCfgScale.Size = new System.Drawing.Size(480, 58);
        this.grpCfgScale.TabIndex = 28;
        this.grpCfgScale.TabStop = false;
        this.grpCfgScale.Text = "CFGスケール";
        // 
        // grpGenerate
        // 
        this.grpGenerate.Controls.Add(this.nudWait);
        this.grpGenerate.Controls.Add(this.lblWaitUnit);
        this.grpGenerate.Controls.Add(this.lblSeedNote);
        this.grpGenerate.Controls.Add(this.nudSeed);
        this.grpGenerate.Controls.Add(this.lblWait);
        this.grpGenerate.Controls.Add(this.nudBatchCount);
        this.grpGenerate.Controls.Add(this.lblSeed);
        this.grpGenerate.Controls.Add(this.lblBatchCount);
        this.grpGenerate.Controls.Add(this.nudBatchSize);
        this.grpGenerate.Controls.Add(this.lblBatchSize);
        this.grpGenerate.Controls.Add(this.nudHeight);
        this.grpGenerate.Controls.Add(this.lblHeight);
        this.grpGenerate.Controls.Add(this.nudWidth);
        this.grpGenerate.Controls.Add(this.lblWidth);
        this.grpGenerate.Location = new System.Drawing.Point(13, 463);
        this.grpGenerate.Name = "grpGenerate";
        this.grpGenerate.Size = new System.Drawing.Size(480, 90);
        this.grpGenerate.TabIndex = 29;
        this.grpGenerate.TabStop = false;
        this.grpGenerate.Text = "生成設定";
        // 
        // nudWait
        // 
        this.nudWait.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        this.nudWait.Location = new System.Drawing.Point(393, 60);
        this.nudWait.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
        this.nudWait.Name = "nudWait";
        this.nudWait.Size = new System.Drawing.Size(52, 21);
        this.nudWait.TabIndex = 86;
        this.nudWait.Value = new decimal(new int[] { 500, 0, 0, 0 });
        // 
        // lblWaitUnit
        // 
        this.lblWaitUnit.AutoSize = true;
        this.lblWaitUnit.Location = new System.Drawing.Point(448, 64);
        this.lblWaitUnit.Name = "lblWaitUnit";
        this.lblWaitUnit.Size = new System.Drawing.Size(29, 12);
        this.lblWaitUnit.TabIndex = 85;
        this.lblWaitUnit.Text = "ms";
        // 
        // lblSeedNote
        // 
        this.lblSeedNote.AutoSize = true;
        this.lblSeedNote.Location = new System.Drawing.Point(211, 64);
        this.lblSeedNote.Name = "lblSeedNote";
        this.lblSeedNote.Size = new System.Drawing.Size(89, 12);
        this.lblSeedNote.TabIndex = 32;
        this.lblSeedNote.Text = "(-1でランダム)";
        // 
        // nudSeed
        // 
        this.nudSeed.Location = new System.Drawing.Point(80, 60);
        this.nudSeed.Maximum = new decimal(new int[] { 1316134911, 2328, 0, 0 });
        this.nudSeed.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
        this.nudSeed.Name = "nudSeed";
        this.nudSeed.Size = new System.Drawing.Size(131, 21);
        this.nudSeed.TabIndex = 31;
        this.nudSeed.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
        // 
        // lblWait
        // 
        this.lblWait.AutoSize = true;
        this.lblWait.Location = new System.Drawing.Point(315, 64);
        this.lblWait.Name = "lblWait";
        this.lblWait.Size = new System.Drawing.Size(77, 12);
        this.lblWait.TabIndex = 83;
        this.lblWait.Text = "待機時間";
        // 
        // nudBatchCount
        // 
        this.nudBatchCount.Location = new System.Drawing.Point(421, 28);
        this.nudBatchCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudBatchCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudBatchCount.Name = "nudBatchCount";
        this.nudBatchCount.Size = new System.Drawing.Size(52, 21);
        this.nudBatchCount.TabIndex = 28;
        this.nudBatchCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblSeed
        // 
        this.lblSeed.AutoSize = true;
        this.lblSeed.Location = new System.Drawing.Point(13, 64);
        this.lblSeed.Name = "lblSeed";
        this.lblSeed.Size = new System.Drawing.Size(65, 12);
        this.lblSeed.TabIndex = 30;
        this.lblSeed.Text = "シード";
        // 
        // lblBatchCount
        // 
        this.lblBatchCount.AutoSize = true;
        this.lblBatchCount.Location = new System.Drawing.Point(366, 32);
        this.lblBatchCount.Name = "lblBatchCount";
        this.lblBatchCount.Size = new System.Drawing.Size(53, 12);
        this.lblBatchCount.TabIndex = 27;
        this.lblBatchCount.Text = "バッチ回数";
        // 
        // nudBatchSize
        // 
        this.nudBatchSize.Location = new System.Drawing.Point(294, 28);
        this.nudBatchSize.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
        this.nudBatchSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudBatchSize.Name = "nudBatchSize";
        this.nudBatchSize.Size = new System.Drawing.Size(52, 21);
        this.nudBatchSize.TabIndex = 26;
        this.nudBatchSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblBatchSize
        // 
        this.lblBatchSize.AutoSize = true;
        this.lblBatchSize.Location = new System.Drawing.Point(239, 32);
        this.lblBatchSize.Name = "lblBatchSize";
        this.lblBatchSize.Size = new System.Drawing.Size(53, 12);
        this.lblBatchSize.TabIndex = 25;
        this.lblBatchSize.Text = "バッチ数";
        // 
        // nudHeight
        // 
        this.nudHeight.Increment = new decimal(new int[] { 8, 0, 0, 0 });
        this.nudHeight.Location = new System.Drawing.Point(145, 28);
        this.nudHeight.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
        this.nudHeight.Minimum = new decimal(new int[] { 64, 0, 0, 0 });
        this.nudHeight.Name = "nudHeight";
        this.nudHeight.Size = new System.Drawing.Size(52, 21);
        this.nudHeight.TabIndex = 24;
        this.nudHeight.Value = new decimal(new int[] { 1024, 0, 0, 0 });
        this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
        // 
        // lblHeight
        // 
        this.lblHeight.AutoSize = true;
        this.lblHeight.Location = new System.Drawing.Point(113, 32);
        this.lblHeight.Name = "lblHeight";
        this.lblHeight.Size = new System.Drawing.Size(29, 12);
        this.lblHeight.TabIndex = 23;
        this.lblHeight.Text = "高さ";
        // 
        // nudWidth
        // 
        this.nudWidth.Increment = new decimal(new int[] { 8, 0, 0, 0 });
        this.nudWidth.Location = new System.Drawing.Point(44, 28);
        this.nudWidth.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
        this.nudWidth.Minimum = new decimal(new int[] { 64, 0, 0, 0 });
        this.nudWidth.Name = "nudWidth";
        this.nudWidth.Size = new System.Drawing.Size(52, 21);
        this.nudWidth.TabIndex = 22;
        this.nudWidth.Value = new decimal(new int[] { 1024, 0, 0, 0 });
        this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
        // 
        // lblWidth
        // 
        this.lblWidth.AutoSize = true;
        this.lblWidth.Location = new System.Drawing.Point(13, 32);
        this.lblWidth.Name = "lblWidth";
        this.lblWidth.Size = new System.Drawing.Size(29, 12);
        this.lblWidth.TabIndex = 21;
        this.lblWidth.Text = "幅";
        // 
        // lblDenoisingStrength
        // 
        this.lblDenoisingStrength.AutoSize = true;
        this.lblDenoisingStrength.Location = new System.Drawing.Point(361, 64);
        this.lblDenoisingStrength.Name = "lblDenoisingStrength";
        this.lblDenoisingStrength.Size = new System.Drawing.Size(53, 12);
        this.lblDenoisingStrength.TabIndex = 88;
        this.lblDenoisingStrength.Text = "ノイズ除去";
        // 
        // nudHiresSteps
        // 
        this.nudHiresSteps.Location = new System.Drawing.Point(89, 60);
        this.nudHiresSteps.Name = "nudHiresSteps";
        this.nudHiresSteps.Size = new System.Drawing.Size(36, 21);
        this.nudHiresSteps.TabIndex = 87;
        // 
        // lblHiresSteps
        // 
        this.lblHiresSteps.AutoSize = true;
        this.lblHiresSteps.Location = new System.Drawing.Point(13, 64);
        this.lblHiresSteps.Name = "lblHiresSteps";
        this.lblHiresSteps.Size = new System.Drawing.Size(77, 12);
        this.lblHiresSteps.TabIndex = 86;
        this.lblHiresSteps.Text = "ステップ数";
        // 
        // lblHiresUpscale
        // 
        this.lblHiresUpscale.AutoSize = true;
        this.lblHiresUpscale.Location = new System.Drawing.Point(13, 32);
        this.lblHiresUpscale.Name = "lblHiresUpscale";
        this.lblHiresUpscale.Size = new System.Drawing.Size(53, 12);
        this.lblHiresUpscale.TabIndex = 82;
        this.lblHiresUpscale.Text = "拡大倍率";
        // 
        // cmbUpscaler
        // 
        this.cmbUpscaler.FormattingEnabled = true;
        this.cmbUpscaler.Location = new System.Drawing.Point(317, 28);
        this.cmbUpscaler.Name = "cmbUpscaler";
        this.cmbUpscaler.Size = new System.Drawing.Size(155, 20);
        this.cmbUpscaler.TabIndex = 85;
        // 
        // nudDenoisingStrength
        // 
        this.nudDenoisingStrength.DecimalPlaces = 2;
        this.nudDenoisingStrength.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.nudDenoisingStrength.Location = new System.Drawing.Point(418, 60);
        this.nudDenoisingStrength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudDenoisingStrength.Name = "nudDenoisingStrength";
        this.nudDenoisingStrength.Size = new System.Drawing.Size(52, 21);
        this.nudDenoisingStrength.TabIndex = 81;
        this.nudDenoisingStrength.Value = new decimal(new int[] { 3, 0, 0, 65536 });
        // 
        // nudHiresUpscale
        // 
        this.nudHiresUpscale.DecimalPlaces = 2;
        this.nudHiresUpscale.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        this.nudHiresUpscale.Location = new System.Drawing.Point(67, 28);
        this.nudHiresUpscale.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
        this.nudHiresUpscale.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudHiresUpscale.Name = "nudHiresUpscale";
        this.nudHiresUpscale.Size = new System.Drawing.Size(52, 21);
        this.nudHiresUpscale.TabIndex = 81;
        this.nudHiresUpscale.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudHiresUpscale.ValueChanged += new System.EventHandler(this.nudHiresUpscale_ValueChanged);
        // 
        // lblUpscaler
        // 
        this.lblUpscaler.AutoSize = true;
        this.lblUpscaler.Location = new System.Drawing.Point(262, 32);
        this.lblUpscaler.Name = "lblUpscaler";
        this.lblUpscaler.Size = new System.Drawing.Size(53, 12);
        this.lblUpscaler.TabIndex = 84;
        this.lblUpscaler.Text = "拡大方式";
        // 
        // HiresFixResult
        // 
        this.HiresFixResult.AutoSize = true;
        this.HiresFixResult.Location = new System.Drawing.Point(122, 32);
        this.HiresFixResult.Name = "HiresFixResult";
        this.HiresFixResult.Size = new System.Drawing.Size(89, 12);
        this.HiresFixResult.TabIndex = 83;
        this.HiresFixResult.Text = "高解像度後のサイズ";
        // 
        // grpHiresFix
        // 
        this.grpHiresFix.Controls.Add(this.lblHiresNote);
        this.grpHiresFix.Controls.Add(this.lblDenoisingStrength);
        this.grpHiresFix.Controls.Add(this.nudHiresSteps);
        this.grpHiresFix.Controls.Add(this.lblHiresSteps);
        this.grpHiresFix.Controls.Add(this.lblHiresUpscale);
        this.grpHiresFix.Controls.Add(this.cmbUpscaler);
        this.grpHiresFix.Controls.Add(this.nudDenoisingStrength);
        this.grpHiresFix.Controls.Add(this.nudHiresUpscale);
        this.grpHiresFix.Controls.Add(this.lblUpscaler);
        this.grpHiresFix.Controls.Add(this.HiresFixResult);
        this.grpHiresFix.Location = new System.Drawing.Point(13, 573);
        this.grpHiresFix.Name = "grpHiresFix";
        this.grpHiresFix.Size = new System.Drawing.Size(480, 90);
        this.grpHiresFix.TabIndex = 87;
        this.grpHiresFix.TabStop = false;
        this.grpHiresFix.Text = "Hires. fix";
        // 
        // lblHiresNote
        // 
        this.lblHiresNote.AutoSize = true;
        this.lblHiresNote.Location = new System.Drawing.Point(127, 64);
        this.lblHiresNote.Name = "lblHiresNote";
        this.lblHiresNote.Size = new System.Drawing.Size(143, 12);
        this.lblHiresNote.TabIndex = 89;
        this.lblHiresNote.Text = "(倍率1の場合は無効)";
        // 
        // rtbLog
        // 
        this.rtbLog.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.rtbLog.Location = new System.Drawing.Point(0, 671);
        this.rtbLog.Name = "rtbLog";
        this.rtbLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
        this.rtbLog.Size = new System.Drawing.Size(1008, 118);
        this.rtbLog.TabIndex = 88;
        this.rtbLog.Text = "";
        // 
        // grpPrompt
        // 
        this.grpPrompt.Controls.Add(this.txtNegativePrompt);
        this.grpPrompt.Controls.Add(this.lblNegativePrompt);
        this.grpPrompt.Controls.Add(this.txtPrompt);
        this.grpPrompt.Controls.Add(this.lblPrompt);
        this.grpPrompt.Location = new System.Drawing.Point(514, 13);
        this.grpPrompt.Name = "grpPrompt";
        this.grpPrompt.Size = new System.Drawing.Size(483, 457);
        this.grpPrompt.TabIndex = 89;
        this.grpPrompt.TabStop = false;
        this.grpPrompt.Text = "プロンプト";
        // 
        // txtNegativePrompt
        // 
        this.txtNegativePrompt.Location = new System.Drawing.Point(6, 335);
        this.txtNegativePrompt.Multiline = true;
        this.txtNegativePrompt.Name = "txtNegativePrompt";
        this.txtNegativePrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtNegativePrompt.Size = new System.Drawing.Size(471, 114);
        this.txtNegativePrompt.TabIndex = 29;
        // 
        // lblNegativePrompt
        // 
        this.lblNegativePrompt.AutoSize = true;
        this.lblNegativePrompt.Location = new System.Drawing.Point(6, 320);
        this.lblNegativePrompt.Name = "lblNegativePrompt";
        this.lblNegativePrompt.Size = new System.Drawing.Size(65, 12);
        this.lblNegativePrompt.TabIndex = 28;
        this.lblNegativePrompt.Text = "ネガティブ";
        // 
        // txtPrompt
        // 
        this.txtPrompt.Location = new System.Drawing.Point(6, 39);
        this.txtPrompt.Multiline = true;
        this.txtPrompt.Name = "txtPrompt";
        this.txtPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtPrompt.Size = new System.Drawing.Size(471, 278);
        this.txtPrompt.TabIndex = 27;
        // 
        // lblPrompt
        // 
        this.lblPrompt.AutoSize = true;
        this.lblPrompt.Location = new System.Drawing.Point(6, 24);
        this.lblPrompt.Name = "lblPrompt";
        this.lblPrompt.Size = new System.Drawing.Size(65, 12);
        this.lblPrompt.TabIndex = 26;
        this.lblPrompt.Text = "プロンプト";
        // 
        // tbtxtURL
        // 
        this.tbtxtURL.Location = new System.Drawing.Point(13, 35);
        this.tbtxtURL.Name = "tbtxtURL";
        this.tbtxtURL.Size = new System.Drawing.Size(452, 21);
        this.tbtxtURL.TabIndex = 82;
        this.tbtxtURL.Text = "http://127.0.0.1:7861";
        // 
        // lblURL
        // 
        this.lblURL.AutoSize = true;
        this.lblURL.Location = new System.Drawing.Point(13, 16);
        this.lblURL.Name = "lblURL";
        this.lblURL.Size = new System.Drawing.Size(167, 12);
        this.lblURL.TabIndex = 81;
        this.lblURL.Text = "WebUIのURL";
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabWebUi);
        this.tabControl1.Controls.Add(this.tabLibLib);
        this.tabControl1.Controls.Add(this.tabHowToUse);
        this.tabControl1.Location = new System.Drawing.Point(514, 487);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(482, 176);
        this.tabControl1.TabIndex = 91;
        // 
        // tabWebUi
        // 
        this.tabWebUi.BackColor = System.Drawing.SystemColors.Control;
        this.tabWebUi.Controls.Add(this.btnExecute);
        this.tabWebUi.Controls.Add(this.btnGetSamplers);
        this.tabWebUi.Controls.Add(this.btnGetModels);
        this.tabWebUi.Controls.Add(this.tbtxtURL);
        this.tabWebUi.Controls.Add(this.lblURL);
        this.tabWebUi.Location = new System.Drawing.Point(4, 22);
        this.tabWebUi.Name = "tabWebUi";
        this.tabWebUi.Padding = new System.Windows.Forms.Padding(3);
        this.tabWebUi.Size = new System.Drawing.Size(474, 150);
        this.tabWebUi.TabIndex = 0;
        this.tabWebUi.Text = "WebUI";
        this.tabWebUi.Enter += new System.EventHandler(this.tabWebUi_Enter);
        // 
        // btnExecute
        // 
        this.btnExecute.Location = new System.Drawing.Point(341, 69);
        this.btnExecute.Name = "btnExecute";
        this.btnExecute.Size = new System.Drawing.Size(124, 72);
        this.btnExecute.TabIndex = 84;
        this.btnExecute.Text = "実行";
        this.btnExecute.UseVisualStyleBackColor = true;
        this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
        // 
        // btnGetSamplers
        // 
        this.btnGetSamplers.Location = new System.Drawing.Point(151, 69);
        this.btnGetSamplers.Name = "btnGetSamplers";
        this.btnGetSamplers.Size = new System.Drawing.Size(176, 72);
        this.btnGetSamplers.TabIndex = 84;
        this.btnGetSamplers.Text = "サンプラー等取得";
        this.btnGetSamplers.UseVisualStyleBackColor = true;
        this.btnGetSamplers.Click += new System.EventHandler(this.btnGetSamplers_Click);
        // 
        // btnGetModels
        // 
        this.btnGetModels.Location = new System.Drawing.Point(13, 69);
        this.btnGetModels.Name = "btnGetModels";
        this.btnGetModels.Size = new System.Drawing.Size(124, 72);
        this.btnGetModels.TabIndex = 83;
        this.btnGetModels.Text = "モデル取得";
        this.btnGetModels.UseVisualStyleBackColor = true;
        this.btnGetModels.Click += new System.EventHandler(this.btnGetModels_Click);
        // 
        // tabLibLib
        // 
        this.tabLibLib.BackColor = System.Drawing.SystemColors.Control;
        this.tabLibLib.Controls.Add(this.btnLibLibExecute);
        this.tabLibLib.Controls.Add(this.btnGetLibLibEnums);
        this.tabLibLib.Controls.Add(this.btnGetLibLibModels);
        this.tabLibLib.Controls.Add(this.txtApiKey);
        this.tabLibLib.Controls.Add(this.lblApiKey);
        this.tabLibLib.Location = new System.Drawing.Point(4, 22);
        this.tabLibLib.Name = "tabLibLib";
        this.tabLibLib.Padding = new System.Windows.Forms.Padding(3);
        this.tabLibLib.Size = new System.Drawing.Size(474, 150);
        this.tabLibLib.TabIndex = 1;
        this.tabLibLib.Text = "LibLib";
        this.tabLibLib.Enter += new System.EventHandler(this.tabLibLib_Enter);
        // 
        // btnLibLibExecute
        // 
        this.btnLibLibExecute.Location = new System.Drawing.Point(341, 69);
        this.btnLibLibExecute.Name = "btnLibLibExecute";
        this.btnLibLibExecute.Size = new System.Drawing.Size(124, 72);
        this.btnLibLibExecute.TabIndex = 88;
        this.btnLibLibExecute.Text = "実行";
        this.btnLibLibExecute.UseVisualStyleBackColor = true;
        this.btnLibLibExecute.Click += new System.EventHandler(this.btnLibLibExecute_Click);
        // 
        // btnGetLibLibEnums
        // 
        this.btnGetLibLibEnums.Location = new System.Drawing.Point(151, 69);
        this.btnGetLibLibEnums.Name = "btnGetLibLibEnums";
        this.btnGetLibLibEnums.Size = new System.Drawing.Size(176, 72);
        this.btnGetLibLibEnums.TabIndex = 89;
        this.btnGetLibLibEnums.Text = "サンプラー等取得";
        this.btnGetLibLibEnums.UseVisualStyleBackColor = true;
        this.btnGetLibLibEnums.Click += new System.EventHandler(this.btnGetLibLibEnums_Click);
        // 
        // btnGetLibLibModels
        // 
        this.btnGetLibLibModels.Location = new System.Drawing.Point(13, 69);
        this.btnGetLibLibModels.Name = "btnGetLibLibModels";
        this.btnGetLibLibModels.Size = new System.Drawing.Size(124, 72);
        this.btnGetLibLibModels.TabIndex = 87;
        this.btnGetLibLibModels.Text = "モデル取得";
        this.btnGetLibLibModels.UseVisualStyleBackColor = true;
        this.btnGetLibLibModels.Click += new System.EventHandler(this.btnGetLibLibModels_Click);
        // 
        // txtApiKey
        // 
        this.txtApiKey.Location = new System.Drawing.Point(13, 35);
        this.txtApiKey.Name = "txtApiKey";
        this.txtApiKey.Size = new System.Drawing.Size(452, 21);
        this.txtApiKey.TabIndex = 86;
        // 
        // lblApiKey
        // 
        this.lblApiKey.AutoSize = true;
        this.lblApiKey.Location = new System.Drawing.Point(13, 16);
        this.lblApiKey.Name = "lblApiKey";
        this.lblApiKey.Size = new System.Drawing.Size(59, 12);
        this.lblApiKey.TabIndex = 85;
        this.lblApiKey.Text = "APIキー";
        // 
        // tabHowToUse
        // 
        this.tabHowToUse.BackColor = System.Drawing.SystemColors.Control;
        this.tabHowToUse.Controls.Add(this.rtbHowToUse);
        this.tabHowToUse.Location = new System.Drawing.Point(4, 22);
        this.tabHowToUse.Name = "tabHowToUse";
        this.tabHowToUse.Size = new System.Drawing.Size(474, 150);
        this.tabHowToUse.TabIndex = 2;
        this.tabHowToUse.Text = "使い方";
        // 
        // backgroundWorker
        // 
        this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
        this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
        // 
        // rtbHowToUse
        // 
        this.rtbHowToUse.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbHowToUse.Location = new System.Drawing.Point(0, 0);
        this.rtbHowToUse.Name = "rtbHowToUse";
        this.rtbHowToUse.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
        this.rtbHowToUse.Size = new System.Drawing.Size(474, 150);
        this.rtbHowToUse.TabIndex = 0;
        this.rtbHowToUse.Text = "";
        // 
        // ScraperForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1008, 789);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.grpPrompt);
        this.Controls.Add(this.rtbLog);
        this.Controls.Add(this.grpHiresFix);
        this.Controls.Add(this.grpGenerate);
        this.Controls.Add(this.grpCfgScale);
        this.Controls.Add(this.grpSteps);
        this.Controls.Add(this.grpSampler);
        this.Controls.Add(this.grpModels);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "ScraperForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Stable Diffusion Batch Runner";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
        this.Load += new System.EventHandler(this.Form1_Load);
        this.grpModels.ResumeLayout(false);
        this.grpModels.PerformLayout();
        this.grpSampler.ResumeLayout(false);
        this.grpSampler.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepStart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepEnd)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudStepInterval)).EndInit();
        this.grpSteps.ResumeLayout(false);
        this.grpSteps.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleStart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleStep)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCfgScaleEnd)).EndInit();
        this.grpCfgScale.ResumeLayout(false);
        this.grpCfgScale.PerformLayout();
        this.grpGenerate.ResumeLayout(false);
        this.grpGenerate.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudWait)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSeed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBatchCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBatchSize)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHiresSteps)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDenoisingStrength)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudHiresUpscale)).EndInit();
        this.grpHiresFix.ResumeLayout(false);
        this.grpHiresFix.PerformLayout();
        this.grpPrompt.ResumeLayout(false);
        this.grpPrompt.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        this.tabWebUi.ResumeLayout(false);
        this.tabWebUi.PerformLayout();
        this.tabLibLib.ResumeLayout(false);
        this.tabLibLib.PerformLayout();
        this.tabHowToUse.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
