/*
 * Shows the game's settings in a Windows Forms dialog, lets the user edit them, and writes them
 * back to the config file in the working directory. The constructor loads the saved parameters
 * first, because the stored language decides the UI culture before the localized controls are
 * built. On Load, the form lists connected game pads and copies the parameters into the controls
 * through config2Display. A 16 ms timer then records pad input into whichever assignment button is
 * highlighted. The write, write-and-run and language-change handlers each validate the player
 * name, copy the controls back through display2Config and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Properties = Config.Properties;

namespace RefRainConfig {
	/// <summary>
	/// 設定ウィンドウのクラスです
	/// </summary>
	public class FrmMain : Form {
		/// <summary>INI ファイル</summary>
		private const string INI_FILE = "config.txt";
		/// <summary>メイン EXE ファイル</summary>
		private const string EXE_FILE = "RefRain.exe";
		/// <summary>Twitter クライアント設定 EXE ファイル</summary>
		private const string TWITTER_EXE_FILE = "sstwitter.exe";
		/// <summary>アプリケーション名</summary>
		private const string APP_NAME = "RefRain";

		/// <summary>各種設定</summary>
		private ConfigParameters configParameters = new ConfigParameters(Path.GetFullPath(INI_FILE), APP_NAME);

		/// <summary>ゲームパッド一覧</summary>
		private List<GamePad> gamePadList = new List<GamePad>();

		/// <summary>割り当て設定用ボタン一覧</summary>
		private List<Button> joyStickButtons = new List<Button>();

		/// <summary>現在選択中の割り当て設定用ボタン番号</summary>
		private int hiLightButtonNo = -1;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			// The timer and the error provider are created with components, so disposing it here
			// also stops the pad polling.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Config.SingleAssemblyComponentResourceManager resources = new Config.SingleAssemblyComponentResourceManager(typeof(FrmMain));
			this.BtnWriteRun = new System.Windows.Forms.Button();
			this.ChkWindow = new System.Windows.Forms.CheckBox();
			this.BasicGroup = new System.Windows.Forms.GroupBox();
			this.CmbLanguage = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ChkAspectBorder = new System.Windows.Forms.CheckBox();
			this.CmbReplaySave = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ChkAutoShift = new System.Windows.Forms.CheckBox();
			this.TxtScoreName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ChkWindowBorder = new System.Windows.Forms.CheckBox();
			this.CmbFPS = new System.Windows.Forms.ComboBox();
			this.CmbDisplaySize = new System.Windows.Forms.ComboBox();
			this.ChkShowHitRect = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SoundGroup = new System.Windows.Forms.GroupBox();
			this.ChkShowAllMusic = new System.Windows.Forms.CheckBox();
			this.TrkSoundVolume = new System.Windows.Forms.TrackBar();
			this.LblSoundVolume = new System.Windows.Forms.Label();
			this.ChkSound = new System.Windows.Forms.CheckBox();
			this.LblMusicVolume = new System.Windows.Forms.Label();
			this.ChkMusic = new System.Windows.Forms.CheckBox();
			this.TrkMusicVolume = new System.Windows.Forms.TrackBar();
			this.AdvanceGroup = new System.Windows.Forms.GroupBox();
			this.ExecuteUpdater = new System.Windows.Forms.Button();
			this.ChkUpdateConfirm = new System.Windows.Forms.CheckBox();
			this.ChkAutoUpdate = new System.Windows.Forms.CheckBox();
			this.ChkEnableFog = new System.Windows.Forms.CheckBox();
			this.BtnClose = new System.Windows.Forms.Button();
			this.BtnWrite = new System.Windows.Forms.Button();
			this.BtnDefault = new System.Windows.Forms.Button();
			this.JoyStickGroup = new System.Windows.Forms.GroupBox();
			this.LblJoyShotSub = new System.Windows.Forms.Label();
			this.BtnJoyRapid = new System.Windows.Forms.Button();
			this.LblJoyRapid = new System.Windows.Forms.Label();
			this.BtnJoyExit = new System.Windows.Forms.Button();
			this.BtnJoySlow = new System.Windows.Forms.Button();
			this.BtnJoyCR = new System.Windows.Forms.Button();
			this.BtnJoyMefa = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.LblJoyShot = new System.Windows.Forms.Label();
			this.BtnJoyShot = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.LstJoyStick = new System.Windows.Forms.ComboBox();
			this.InspectJoyStick = new System.Windows.Forms.Timer(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.TwitterGroup = new System.Windows.Forms.GroupBox();
			this.ChkTwitterHighscore = new System.Windows.Forms.CheckBox();
			this.BtnTwitter = new System.Windows.Forms.Button();
			this.ChkTwitter = new System.Windows.Forms.CheckBox();
			this.BasicGroup.SuspendLayout();
			this.SoundGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrkSoundVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrkMusicVolume)).BeginInit();
			this.AdvanceGroup.SuspendLayout();
			this.JoyStickGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.TwitterGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnWriteRun
			// 
			this.BtnWriteRun.AccessibleDescription = null;
			this.BtnWriteRun.AccessibleName = null;
			resources.ApplyResources(this.BtnWriteRun, "BtnWriteRun");
			this.BtnWriteRun.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnWriteRun, resources.GetString("BtnWriteRun.Error"));
			this.BtnWriteRun.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnWriteRun, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnWriteRun.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnWriteRun, ((int)(resources.GetObject("BtnWriteRun.IconPadding"))));
			this.BtnWriteRun.Name = "BtnWriteRun";
			this.BtnWriteRun.UseVisualStyleBackColor = true;
			this.BtnWriteRun.Click += new System.EventHandler(this.BtnWriteRun_Click);
			// 
			// ChkWindow
			// 
			this.ChkWindow.AccessibleDescription = null;
			this.ChkWindow.AccessibleName = null;
			resources.ApplyResources(this.ChkWindow, "ChkWindow");
			this.ChkWindow.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkWindow, resources.GetString("ChkWindow.Error"));
			this.ChkWindow.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkWindow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkWindow.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkWindow, ((int)(resources.GetObject("ChkWindow.IconPadding"))));
			this.ChkWindow.Name = "ChkWindow";
			this.ChkWindow.UseVisualStyleBackColor = true;
			this.ChkWindow.CheckedChanged += new System.EventHandler(this.ChkWindow_CheckedChanged);
			// 
			// BasicGroup
			// 
			this.BasicGroup.AccessibleDescription = null;
			this.BasicGroup.AccessibleName = null;
			resources.ApplyResources(this.BasicGroup, "BasicGroup");
			this.BasicGroup.BackgroundImage = null;
			this.BasicGroup.Controls.Add(this.CmbLanguage);
			this.BasicGroup.Controls.Add(this.label4);
			this.BasicGroup.Controls.Add(this.ChkAspectBorder);
			this.BasicGroup.Controls.Add(this.CmbReplaySave);
			this.BasicGroup.Controls.Add(this.label3);
			this.BasicGroup.Controls.Add(this.ChkAutoShift);
			this.BasicGroup.Controls.Add(this.TxtScoreName);
			this.BasicGroup.Controls.Add(this.label2);
			this.BasicGroup.Controls.Add(this.ChkWindowBorder);
			this.BasicGroup.Controls.Add(this.CmbFPS);
			this.BasicGroup.Controls.Add(this.CmbDisplaySize);
			this.BasicGroup.Controls.Add(this.ChkShowHitRect);
			this.BasicGroup.Controls.Add(this.label6);
			this.BasicGroup.Controls.Add(this.label1);
			this.BasicGroup.Controls.Add(this.ChkWindow);
			this.errorProvider1.SetError(this.BasicGroup, resources.GetString("BasicGroup.Error"));
			this.BasicGroup.Font = null;
			this.errorProvider1.SetIconAlignment(this.BasicGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BasicGroup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BasicGroup, ((int)(resources.GetObject("BasicGroup.IconPadding"))));
			this.BasicGroup.Name = "BasicGroup";
			this.BasicGroup.TabStop = false;
			// 
			// CmbLanguage
			// 
			this.CmbLanguage.AccessibleDescription = null;
			this.CmbLanguage.AccessibleName = null;
			resources.ApplyResources(this.CmbLanguage, "CmbLanguage");
			this.CmbLanguage.BackgroundImage = null;
			this.CmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.CmbLanguage, resources.GetString("CmbLanguage.Error"));
			this.CmbLanguage.Font = null;
			this.CmbLanguage.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.CmbLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CmbLanguage.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.CmbLanguage, ((int)(resources.GetObject("CmbLanguage.IconPadding"))));
			this.CmbLanguage.Items.AddRange(new object[] {
            resources.GetString("CmbLanguage.Items"),
            resources.GetString("CmbLanguage.Items1")});
			this.CmbLanguage.Name = "CmbLanguage";
			this.CmbLanguage.SelectedIndexChanged += new System.EventHandler(this.CmbLanguage_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			// 
			// ChkAspectBorder
			// 
			this.ChkAspectBorder.AccessibleDescription = null;
			this.ChkAspectBorder.AccessibleName = null;
			resources.ApplyResources(this.ChkAspectBorder, "ChkAspectBorder");
			this.ChkAspectBorder.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkAspectBorder, resources.GetString("ChkAspectBorder.Error"));
			this.ChkAspectBorder.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkAspectBorder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkAspectBorder.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkAspectBorder, ((int)(resources.GetObject("ChkAspectBorder.IconPadding"))));
			this.ChkAspectBorder.Name = "ChkAspectBorder";
			this.ChkAspectBorder.UseVisualStyleBackColor = true;
			// 
			// CmbReplaySave
			// 
			this.CmbReplaySave.AccessibleDescription = null;
			this.CmbReplaySave.AccessibleName = null;
			resources.ApplyResources(this.CmbReplaySave, "CmbReplaySave");
			this.CmbReplaySave.BackgroundImage = null;
			this.CmbReplaySave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.CmbReplaySave, resources.GetString("CmbReplaySave.Error"));
			this.CmbReplaySave.Font = null;
			this.CmbReplaySave.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.CmbReplaySave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CmbReplaySave.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.CmbReplaySave, ((int)(resources.GetObject("CmbReplaySave.IconPadding"))));
			this.CmbReplaySave.Items.AddRange(new object[] {
            resources.GetString("CmbReplaySave.Items"),
            resources.GetString("CmbReplaySave.Items1"),
            resources.GetString("CmbReplaySave.Items2")});
			this.CmbReplaySave.Name = "CmbReplaySave";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			// 
			// ChkAutoShift
			// 
			this.ChkAutoShift.AccessibleDescription = null;
			this.ChkAutoShift.AccessibleName = null;
			resources.ApplyResources(this.ChkAutoShift, "ChkAutoShift");
			this.ChkAutoShift.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkAutoShift, resources.GetString("ChkAutoShift.Error"));
			this.ChkAutoShift.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkAutoShift, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkAutoShift.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkAutoShift, ((int)(resources.GetObject("ChkAutoShift.IconPadding"))));
			this.ChkAutoShift.Name = "ChkAutoShift";
			this.ChkAutoShift.UseVisualStyleBackColor = true;
			this.ChkAutoShift.CheckedChanged += new System.EventHandler(this.ChkAutoShift_CheckedChanged);
			// 
			// TxtScoreName
			// 
			this.TxtScoreName.AccessibleDescription = null;
			this.TxtScoreName.AccessibleName = null;
			resources.ApplyResources(this.TxtScoreName, "TxtScoreName");
			this.TxtScoreName.BackgroundImage = null;
			this.errorProvider1.SetError(this.TxtScoreName, resources.GetString("TxtScoreName.Error"));
			this.TxtScoreName.Font = null;
			this.errorProvider1.SetIconAlignment(this.TxtScoreName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TxtScoreName.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.TxtScoreName, ((int)(resources.GetObject("TxtScoreName.IconPadding"))));
			this.TxtScoreName.Name = "TxtScoreName";
			this.TxtScoreName.Validating += new System.ComponentModel.CancelEventHandler(this.TxtScoreName_Validating);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			// 
			// ChkWindowBorder
			// 
			this.ChkWindowBorder.AccessibleDescription = null;
			this.ChkWindowBorder.AccessibleName = null;
			resources.ApplyResources(this.ChkWindowBorder, "ChkWindowBorder");
			this.ChkWindowBorder.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkWindowBorder, resources.GetString("ChkWindowBorder.Error"));
			this.ChkWindowBorder.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkWindowBorder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkWindowBorder.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkWindowBorder, ((int)(resources.GetObject("ChkWindowBorder.IconPadding"))));
			this.ChkWindowBorder.Name = "ChkWindowBorder";
			this.ChkWindowBorder.UseVisualStyleBackColor = true;
			// 
			// CmbFPS
			// 
			this.CmbFPS.AccessibleDescription = null;
			this.CmbFPS.AccessibleName = null;
			resources.ApplyResources(this.CmbFPS, "CmbFPS");
			this.CmbFPS.BackgroundImage = null;
			this.CmbFPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.CmbFPS, resources.GetString("CmbFPS.Error"));
			this.CmbFPS.Font = null;
			this.CmbFPS.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.CmbFPS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CmbFPS.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.CmbFPS, ((int)(resources.GetObject("CmbFPS.IconPadding"))));
			this.CmbFPS.Items.AddRange(new object[] {
            resources.GetString("CmbFPS.Items"),
            resources.GetString("CmbFPS.Items1"),
            resources.GetString("CmbFPS.Items2"),
            resources.GetString("CmbFPS.Items3")});
			this.CmbFPS.Name = "CmbFPS";
			// 
			// CmbDisplaySize
			// 
			this.CmbDisplaySize.AccessibleDescription = null;
			this.CmbDisplaySize.AccessibleName = null;
			resources.ApplyResources(this.CmbDisplaySize, "CmbDisplaySize");
			this.CmbDisplaySize.BackgroundImage = null;
			this.CmbDisplaySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.CmbDisplaySize, resources.GetString("CmbDisplaySize.Error"));
			this.CmbDisplaySize.Font = null;
			this.CmbDisplaySize.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.CmbDisplaySize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CmbDisplaySize.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.CmbDisplaySize, ((int)(resources.GetObject("CmbDisplaySize.IconPadding"))));
			this.CmbDisplaySize.Name = "CmbDisplaySize";
			// 
			// ChkShowHitRect
			// 
			this.ChkShowHitRect.AccessibleDescription = null;
			this.ChkShowHitRect.AccessibleName = null;
			resources.ApplyResources(this.ChkShowHitRect, "ChkShowHitRect");
			this.ChkShowHitRect.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkShowHitRect, resources.GetString("ChkShowHitRect.Error"));
			this.ChkShowHitRect.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkShowHitRect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkShowHitRect.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkShowHitRect, ((int)(resources.GetObject("ChkShowHitRect.IconPadding"))));
			this.ChkShowHitRect.Name = "ChkShowHitRect";
			this.ChkShowHitRect.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.errorProvider1.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.Font = null;
			this.errorProvider1.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			// 
			// SoundGroup
			// 
			this.SoundGroup.AccessibleDescription = null;
			this.SoundGroup.AccessibleName = null;
			resources.ApplyResources(this.SoundGroup, "SoundGroup");
			this.SoundGroup.BackgroundImage = null;
			this.SoundGroup.Controls.Add(this.ChkShowAllMusic);
			this.SoundGroup.Controls.Add(this.TrkSoundVolume);
			this.SoundGroup.Controls.Add(this.LblSoundVolume);
			this.SoundGroup.Controls.Add(this.ChkSound);
			this.SoundGroup.Controls.Add(this.LblMusicVolume);
			this.SoundGroup.Controls.Add(this.ChkMusic);
			this.SoundGroup.Controls.Add(this.TrkMusicVolume);
			this.errorProvider1.SetError(this.SoundGroup, resources.GetString("SoundGroup.Error"));
			this.SoundGroup.Font = null;
			this.errorProvider1.SetIconAlignment(this.SoundGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("SoundGroup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.SoundGroup, ((int)(resources.GetObject("SoundGroup.IconPadding"))));
			this.SoundGroup.Name = "SoundGroup";
			this.SoundGroup.TabStop = false;
			// 
			// ChkShowAllMusic
			// 
			this.ChkShowAllMusic.AccessibleDescription = null;
			this.ChkShowAllMusic.AccessibleName = null;
			resources.ApplyResources(this.ChkShowAllMusic, "ChkShowAllMusic");
			this.ChkShowAllMusic.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkShowAllMusic, resources.GetString("ChkShowAllMusic.Error"));
			this.ChkShowAllMusic.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkShowAllMusic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkShowAllMusic.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkShowAllMusic, ((int)(resources.GetObject("ChkShowAllMusic.IconPadding"))));
			this.ChkShowAllMusic.Name = "ChkShowAllMusic";
			this.ChkShowAllMusic.UseVisualStyleBackColor = true;
			// 
			// TrkSoundVolume
			// 
			this.TrkSoundVolume.AccessibleDescription = null;
			this.TrkSoundVolume.AccessibleName = null;
			resources.ApplyResources(this.TrkSoundVolume, "TrkSoundVolume");
			this.TrkSoundVolume.BackgroundImage = null;
			this.errorProvider1.SetError(this.TrkSoundVolume, resources.GetString("TrkSoundVolume.Error"));
			this.TrkSoundVolume.Font = null;
			this.errorProvider1.SetIconAlignment(this.TrkSoundVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrkSoundVolume.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.TrkSoundVolume, ((int)(resources.GetObject("TrkSoundVolume.IconPadding"))));
			this.TrkSoundVolume.Maximum = 100;
			this.TrkSoundVolume.Name = "TrkSoundVolume";
			this.TrkSoundVolume.TickFrequency = 10;
			this.TrkSoundVolume.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrkSoundVolume.ValueChanged += new System.EventHandler(this.TrkSoundVolume_ValueChanged);
			// 
			// LblSoundVolume
			// 
			this.LblSoundVolume.AccessibleDescription = null;
			this.LblSoundVolume.AccessibleName = null;
			resources.ApplyResources(this.LblSoundVolume, "LblSoundVolume");
			this.errorProvider1.SetError(this.LblSoundVolume, resources.GetString("LblSoundVolume.Error"));
			this.LblSoundVolume.Font = null;
			this.errorProvider1.SetIconAlignment(this.LblSoundVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LblSoundVolume.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LblSoundVolume, ((int)(resources.GetObject("LblSoundVolume.IconPadding"))));
			this.LblSoundVolume.Name = "LblSoundVolume";
			// 
			// ChkSound
			// 
			this.ChkSound.AccessibleDescription = null;
			this.ChkSound.AccessibleName = null;
			resources.ApplyResources(this.ChkSound, "ChkSound");
			this.ChkSound.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkSound, resources.GetString("ChkSound.Error"));
			this.ChkSound.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkSound, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkSound.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkSound, ((int)(resources.GetObject("ChkSound.IconPadding"))));
			this.ChkSound.Name = "ChkSound";
			this.ChkSound.UseVisualStyleBackColor = true;
			this.ChkSound.CheckedChanged += new System.EventHandler(this.ChkSound_CheckedChanged);
			// 
			// LblMusicVolume
			// 
			this.LblMusicVolume.AccessibleDescription = null;
			this.LblMusicVolume.AccessibleName = null;
			resources.ApplyResources(this.LblMusicVolume, "LblMusicVolume");
			this.errorProvider1.SetError(this.LblMusicVolume, resources.GetString("LblMusicVolume.Error"));
			this.LblMusicVolume.Font = null;
			this.errorProvider1.SetIconAlignment(this.LblMusicVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LblMusicVolume.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LblMusicVolume, ((int)(resources.GetObject("LblMusicVolume.IconPadding"))));
			this.LblMusicVolume.Name = "LblMusicVolume";
			// 
			// ChkMusic
			// 
			this.ChkMusic.AccessibleDescription = null;
			this.ChkMusic.AccessibleName = null;
			resources.ApplyResources(this.ChkMusic, "ChkMusic");
			this.ChkMusic.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkMusic, resources.GetString("ChkMusic.Error"));
			this.ChkMusic.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkMusic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkMusic.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkMusic, ((int)(resources.GetObject("ChkMusic.IconPadding"))));
			this.ChkMusic.Name = "ChkMusic";
			this.ChkMusic.UseVisualStyleBackColor = true;
			this.ChkMusic.CheckedChanged += new System.EventHandler(this.ChkMusic_CheckedChanged);
			// 
			// TrkMusicVolume
			// 
			this.TrkMusicVolume.AccessibleDescription = null;
			this.TrkMusicVolume.AccessibleName = null;
			resources.ApplyResources(this.TrkMusicVolume, "TrkMusicVolume");
			this.TrkMusicVolume.BackgroundImage = null;
			this.errorProvider1.SetError(this.TrkMusicVolume, resources.GetString("TrkMusicVolume.Error"));
			this.TrkMusicVolume.Font = null;
			this.errorProvider1.SetIconAlignment(this.TrkMusicVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TrkMusicVolume.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.TrkMusicVolume, ((int)(resources.GetObject("TrkMusicVolume.IconPadding"))));
			this.TrkMusicVolume.Maximum = 100;
			this.TrkMusicVolume.Name = "TrkMusicVolume";
			this.TrkMusicVolume.TickFrequency = 10;
			this.TrkMusicVolume.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrkMusicVolume.ValueChanged += new System.EventHandler(this.TrkMusicVolume_ValueChanged);
			// 
			// AdvanceGroup
			// 
			this.AdvanceGroup.AccessibleDescription = null;
			this.AdvanceGroup.AccessibleName = null;
			resources.ApplyResources(this.AdvanceGroup, "AdvanceGroup");
			this.AdvanceGroup.BackgroundImage = null;
			this.AdvanceGroup.Controls.Add(this.ExecuteUpdater);
			this.AdvanceGroup.Controls.Add(this.ChkUpdateConfirm);
			this.AdvanceGroup.Controls.Add(this.ChkAutoUpdate);
			this.AdvanceGroup.Controls.Add(this.ChkEnableFog);
			this.errorProvider1.SetError(this.AdvanceGroup, resources.GetString("AdvanceGroup.Error"));
			this.AdvanceGroup.Font = null;
			this.errorProvider1.SetIconAlignment(this.AdvanceGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("AdvanceGroup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.AdvanceGroup, ((int)(resources.GetObject("AdvanceGroup.IconPadding"))));
			this.AdvanceGroup.Name = "AdvanceGroup";
			this.AdvanceGroup.TabStop = false;
			// 
			// ExecuteUpdater
			// 
			this.ExecuteUpdater.AccessibleDescription = null;
			this.ExecuteUpdater.AccessibleName = null;
			resources.ApplyResources(this.ExecuteUpdater, "ExecuteUpdater");
			this.ExecuteUpdater.BackgroundImage = null;
			this.errorProvider1.SetError(this.ExecuteUpdater, resources.GetString("ExecuteUpdater.Error"));
			this.ExecuteUpdater.Font = null;
			this.errorProvider1.SetIconAlignment(this.ExecuteUpdater, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ExecuteUpdater.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ExecuteUpdater, ((int)(resources.GetObject("ExecuteUpdater.IconPadding"))));
			this.ExecuteUpdater.Name = "ExecuteUpdater";
			this.ExecuteUpdater.UseVisualStyleBackColor = true;
			this.ExecuteUpdater.Click += new System.EventHandler(this.ExecuteUpdater_Click);
			// 
			// ChkUpdateConfirm
			// 
			this.ChkUpdateConfirm.AccessibleDescription = null;
			this.ChkUpdateConfirm.AccessibleName = null;
			resources.ApplyResources(this.ChkUpdateConfirm, "ChkUpdateConfirm");
			this.ChkUpdateConfirm.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkUpdateConfirm, resources.GetString("ChkUpdateConfirm.Error"));
			this.ChkUpdateConfirm.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkUpdateConfirm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkUpdateConfirm.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkUpdateConfirm, ((int)(resources.GetObject("ChkUpdateConfirm.IconPadding"))));
			this.ChkUpdateConfirm.Name = "ChkUpdateConfirm";
			this.ChkUpdateConfirm.UseVisualStyleBackColor = true;
			// 
			// ChkAutoUpdate
			// 
			this.ChkAutoUpdate.AccessibleDescription = null;
			this.ChkAutoUpdate.AccessibleName = null;
			resources.ApplyResources(this.ChkAutoUpdate, "ChkAutoUpdate");
			this.ChkAutoUpdate.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkAutoUpdate, resources.GetString("ChkAutoUpdate.Error"));
			this.ChkAutoUpdate.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkAutoUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkAutoUpdate.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkAutoUpdate, ((int)(resources.GetObject("ChkAutoUpdate.IconPadding"))));
			this.ChkAutoUpdate.Name = "ChkAutoUpdate";
			this.ChkAutoUpdate.UseVisualStyleBackColor = true;
			this.ChkAutoUpdate.CheckedChanged += new System.EventHandler(this.ChkAutoUpdate_CheckedChanged);
			// 
			// ChkEnableFog
			// 
			this.ChkEnableFog.AccessibleDescription = null;
			this.ChkEnableFog.AccessibleName = null;
			resources.ApplyResources(this.ChkEnableFog, "ChkEnableFog");
			this.ChkEnableFog.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkEnableFog, resources.GetString("ChkEnableFog.Error"));
			this.ChkEnableFog.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkEnableFog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkEnableFog.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkEnableFog, ((int)(resources.GetObject("ChkEnableFog.IconPadding"))));
			this.ChkEnableFog.Name = "ChkEnableFog";
			this.ChkEnableFog.UseVisualStyleBackColor = true;
			// 
			// BtnClose
			// 
			this.BtnClose.AccessibleDescription = null;
			this.BtnClose.AccessibleName = null;
			resources.ApplyResources(this.BtnClose, "BtnClose");
			this.BtnClose.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnClose, resources.GetString("BtnClose.Error"));
			this.BtnClose.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnClose.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnClose, ((int)(resources.GetObject("BtnClose.IconPadding"))));
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.UseVisualStyleBackColor = true;
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// BtnWrite
			// 
			this.BtnWrite.AccessibleDescription = null;
			this.BtnWrite.AccessibleName = null;
			resources.ApplyResources(this.BtnWrite, "BtnWrite");
			this.BtnWrite.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnWrite, resources.GetString("BtnWrite.Error"));
			this.BtnWrite.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnWrite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnWrite.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnWrite, ((int)(resources.GetObject("BtnWrite.IconPadding"))));
			this.BtnWrite.Name = "BtnWrite";
			this.BtnWrite.UseVisualStyleBackColor = true;
			this.BtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
			// 
			// BtnDefault
			// 
			this.BtnDefault.AccessibleDescription = null;
			this.BtnDefault.AccessibleName = null;
			resources.ApplyResources(this.BtnDefault, "BtnDefault");
			this.BtnDefault.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnDefault, resources.GetString("BtnDefault.Error"));
			this.BtnDefault.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnDefault, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnDefault.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnDefault, ((int)(resources.GetObject("BtnDefault.IconPadding"))));
			this.BtnDefault.Name = "BtnDefault";
			this.BtnDefault.UseVisualStyleBackColor = true;
			this.BtnDefault.Click += new System.EventHandler(this.BtnDefault_Click);
			// 
			// JoyStickGroup
			// 
			this.JoyStickGroup.AccessibleDescription = null;
			this.JoyStickGroup.AccessibleName = null;
			resources.ApplyResources(this.JoyStickGroup, "JoyStickGroup");
			this.JoyStickGroup.BackgroundImage = null;
			this.JoyStickGroup.Controls.Add(this.LblJoyShotSub);
			this.JoyStickGroup.Controls.Add(this.BtnJoyRapid);
			this.JoyStickGroup.Controls.Add(this.LblJoyRapid);
			this.JoyStickGroup.Controls.Add(this.BtnJoyExit);
			this.JoyStickGroup.Controls.Add(this.BtnJoySlow);
			this.JoyStickGroup.Controls.Add(this.BtnJoyCR);
			this.JoyStickGroup.Controls.Add(this.BtnJoyMefa);
			this.JoyStickGroup.Controls.Add(this.label16);
			this.JoyStickGroup.Controls.Add(this.label15);
			this.JoyStickGroup.Controls.Add(this.label14);
			this.JoyStickGroup.Controls.Add(this.label13);
			this.JoyStickGroup.Controls.Add(this.LblJoyShot);
			this.JoyStickGroup.Controls.Add(this.BtnJoyShot);
			this.JoyStickGroup.Controls.Add(this.label11);
			this.JoyStickGroup.Controls.Add(this.LstJoyStick);
			this.errorProvider1.SetError(this.JoyStickGroup, resources.GetString("JoyStickGroup.Error"));
			this.JoyStickGroup.Font = null;
			this.errorProvider1.SetIconAlignment(this.JoyStickGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("JoyStickGroup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.JoyStickGroup, ((int)(resources.GetObject("JoyStickGroup.IconPadding"))));
			this.JoyStickGroup.Name = "JoyStickGroup";
			this.JoyStickGroup.TabStop = false;
			// 
			// LblJoyShotSub
			// 
			this.LblJoyShotSub.AccessibleDescription = null;
			this.LblJoyShotSub.AccessibleName = null;
			resources.ApplyResources(this.LblJoyShotSub, "LblJoyShotSub");
			this.errorProvider1.SetError(this.LblJoyShotSub, resources.GetString("LblJoyShotSub.Error"));
			this.LblJoyShotSub.Font = null;
			this.errorProvider1.SetIconAlignment(this.LblJoyShotSub, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LblJoyShotSub.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LblJoyShotSub, ((int)(resources.GetObject("LblJoyShotSub.IconPadding"))));
			this.LblJoyShotSub.Name = "LblJoyShotSub";
			// 
			// BtnJoyRapid
			// 
			this.BtnJoyRapid.AccessibleDescription = null;
			this.BtnJoyRapid.AccessibleName = null;
			resources.ApplyResources(this.BtnJoyRapid, "BtnJoyRapid");
			this.BtnJoyRapid.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoyRapid, resources.GetString("BtnJoyRapid.Error"));
			this.BtnJoyRapid.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoyRapid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoyRapid.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoyRapid, ((int)(resources.GetObject("BtnJoyRapid.IconPadding"))));
			this.BtnJoyRapid.Name = "BtnJoyRapid";
			this.BtnJoyRapid.UseVisualStyleBackColor = true;
			this.BtnJoyRapid.Click += new System.EventHandler(this.BtnJoyRapid_Click);
			// 
			// LblJoyRapid
			// 
			this.LblJoyRapid.AccessibleDescription = null;
			this.LblJoyRapid.AccessibleName = null;
			resources.ApplyResources(this.LblJoyRapid, "LblJoyRapid");
			this.errorProvider1.SetError(this.LblJoyRapid, resources.GetString("LblJoyRapid.Error"));
			this.LblJoyRapid.Font = null;
			this.errorProvider1.SetIconAlignment(this.LblJoyRapid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LblJoyRapid.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LblJoyRapid, ((int)(resources.GetObject("LblJoyRapid.IconPadding"))));
			this.LblJoyRapid.Name = "LblJoyRapid";
			// 
			// BtnJoyExit
			// 
			this.BtnJoyExit.AccessibleDescription = null;
			this.BtnJoyExit.AccessibleName = null;
			resources.ApplyResources(this.BtnJoyExit, "BtnJoyExit");
			this.BtnJoyExit.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoyExit, resources.GetString("BtnJoyExit.Error"));
			this.BtnJoyExit.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoyExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoyExit.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoyExit, ((int)(resources.GetObject("BtnJoyExit.IconPadding"))));
			this.BtnJoyExit.Name = "BtnJoyExit";
			this.BtnJoyExit.UseVisualStyleBackColor = true;
			this.BtnJoyExit.Click += new System.EventHandler(this.BtnJoyExit_Click);
			// 
			// BtnJoySlow
			// 
			this.BtnJoySlow.AccessibleDescription = null;
			this.BtnJoySlow.AccessibleName = null;
			resources.ApplyResources(this.BtnJoySlow, "BtnJoySlow");
			this.BtnJoySlow.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoySlow, resources.GetString("BtnJoySlow.Error"));
			this.BtnJoySlow.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoySlow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoySlow.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoySlow, ((int)(resources.GetObject("BtnJoySlow.IconPadding"))));
			this.BtnJoySlow.Name = "BtnJoySlow";
			this.BtnJoySlow.UseVisualStyleBackColor = true;
			this.BtnJoySlow.Click += new System.EventHandler(this.BtnJoySlow_Click);
			// 
			// BtnJoyCR
			// 
			this.BtnJoyCR.AccessibleDescription = null;
			this.BtnJoyCR.AccessibleName = null;
			resources.ApplyResources(this.BtnJoyCR, "BtnJoyCR");
			this.BtnJoyCR.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoyCR, resources.GetString("BtnJoyCR.Error"));
			this.BtnJoyCR.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoyCR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoyCR.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoyCR, ((int)(resources.GetObject("BtnJoyCR.IconPadding"))));
			this.BtnJoyCR.Name = "BtnJoyCR";
			this.BtnJoyCR.UseVisualStyleBackColor = true;
			this.BtnJoyCR.Click += new System.EventHandler(this.BtnJoyCR_Click);
			// 
			// BtnJoyMefa
			// 
			this.BtnJoyMefa.AccessibleDescription = null;
			this.BtnJoyMefa.AccessibleName = null;
			resources.ApplyResources(this.BtnJoyMefa, "BtnJoyMefa");
			this.BtnJoyMefa.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoyMefa, resources.GetString("BtnJoyMefa.Error"));
			this.BtnJoyMefa.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoyMefa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoyMefa.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoyMefa, ((int)(resources.GetObject("BtnJoyMefa.IconPadding"))));
			this.BtnJoyMefa.Name = "BtnJoyMefa";
			this.BtnJoyMefa.UseVisualStyleBackColor = true;
			this.BtnJoyMefa.Click += new System.EventHandler(this.BtnJoyMefa_Click);
			// 
			// label16
			// 
			this.label16.AccessibleDescription = null;
			this.label16.AccessibleName = null;
			resources.ApplyResources(this.label16, "label16");
			this.errorProvider1.SetError(this.label16, resources.GetString("label16.Error"));
			this.label16.Font = null;
			this.errorProvider1.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
			this.label16.Name = "label16";
			// 
			// label15
			// 
			this.label15.AccessibleDescription = null;
			this.label15.AccessibleName = null;
			resources.ApplyResources(this.label15, "label15");
			this.errorProvider1.SetError(this.label15, resources.GetString("label15.Error"));
			this.label15.Font = null;
			this.errorProvider1.SetIconAlignment(this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label15, ((int)(resources.GetObject("label15.IconPadding"))));
			this.label15.Name = "label15";
			// 
			// label14
			// 
			this.label14.AccessibleDescription = null;
			this.label14.AccessibleName = null;
			resources.ApplyResources(this.label14, "label14");
			this.errorProvider1.SetError(this.label14, resources.GetString("label14.Error"));
			this.label14.Font = null;
			this.errorProvider1.SetIconAlignment(this.label14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label14.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label14, ((int)(resources.GetObject("label14.IconPadding"))));
			this.label14.Name = "label14";
			// 
			// label13
			// 
			this.label13.AccessibleDescription = null;
			this.label13.AccessibleName = null;
			resources.ApplyResources(this.label13, "label13");
			this.errorProvider1.SetError(this.label13, resources.GetString("label13.Error"));
			this.label13.Font = null;
			this.errorProvider1.SetIconAlignment(this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label13, ((int)(resources.GetObject("label13.IconPadding"))));
			this.label13.Name = "label13";
			// 
			// LblJoyShot
			// 
			this.LblJoyShot.AccessibleDescription = null;
			this.LblJoyShot.AccessibleName = null;
			resources.ApplyResources(this.LblJoyShot, "LblJoyShot");
			this.errorProvider1.SetError(this.LblJoyShot, resources.GetString("LblJoyShot.Error"));
			this.LblJoyShot.Font = null;
			this.errorProvider1.SetIconAlignment(this.LblJoyShot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LblJoyShot.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LblJoyShot, ((int)(resources.GetObject("LblJoyShot.IconPadding"))));
			this.LblJoyShot.Name = "LblJoyShot";
			// 
			// BtnJoyShot
			// 
			this.BtnJoyShot.AccessibleDescription = null;
			this.BtnJoyShot.AccessibleName = null;
			resources.ApplyResources(this.BtnJoyShot, "BtnJoyShot");
			this.BtnJoyShot.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnJoyShot, resources.GetString("BtnJoyShot.Error"));
			this.BtnJoyShot.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnJoyShot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnJoyShot.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnJoyShot, ((int)(resources.GetObject("BtnJoyShot.IconPadding"))));
			this.BtnJoyShot.Name = "BtnJoyShot";
			this.BtnJoyShot.UseVisualStyleBackColor = true;
			this.BtnJoyShot.Click += new System.EventHandler(this.BtnJoyShot_Click);
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.errorProvider1.SetError(this.label11, resources.GetString("label11.Error"));
			this.label11.Font = null;
			this.errorProvider1.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
			this.label11.Name = "label11";
			// 
			// LstJoyStick
			// 
			this.LstJoyStick.AccessibleDescription = null;
			this.LstJoyStick.AccessibleName = null;
			resources.ApplyResources(this.LstJoyStick, "LstJoyStick");
			this.LstJoyStick.BackgroundImage = null;
			this.LstJoyStick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.LstJoyStick, resources.GetString("LstJoyStick.Error"));
			this.LstJoyStick.Font = null;
			this.LstJoyStick.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.LstJoyStick, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LstJoyStick.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LstJoyStick, ((int)(resources.GetObject("LstJoyStick.IconPadding"))));
			this.LstJoyStick.Name = "LstJoyStick";
			// 
			// InspectJoyStick
			// 
			this.InspectJoyStick.Enabled = true;
			this.InspectJoyStick.Interval = 16;
			this.InspectJoyStick.Tick += new System.EventHandler(this.InspectJoyStick_Tick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider1.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.Font = null;
			this.errorProvider1.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// TwitterGroup
			// 
			this.TwitterGroup.AccessibleDescription = null;
			this.TwitterGroup.AccessibleName = null;
			resources.ApplyResources(this.TwitterGroup, "TwitterGroup");
			this.TwitterGroup.BackgroundImage = null;
			this.TwitterGroup.Controls.Add(this.ChkTwitterHighscore);
			this.TwitterGroup.Controls.Add(this.BtnTwitter);
			this.TwitterGroup.Controls.Add(this.ChkTwitter);
			this.errorProvider1.SetError(this.TwitterGroup, resources.GetString("TwitterGroup.Error"));
			this.TwitterGroup.Font = null;
			this.errorProvider1.SetIconAlignment(this.TwitterGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TwitterGroup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.TwitterGroup, ((int)(resources.GetObject("TwitterGroup.IconPadding"))));
			this.TwitterGroup.Name = "TwitterGroup";
			this.TwitterGroup.TabStop = false;
			// 
			// ChkTwitterHighscore
			// 
			this.ChkTwitterHighscore.AccessibleDescription = null;
			this.ChkTwitterHighscore.AccessibleName = null;
			resources.ApplyResources(this.ChkTwitterHighscore, "ChkTwitterHighscore");
			this.ChkTwitterHighscore.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkTwitterHighscore, resources.GetString("ChkTwitterHighscore.Error"));
			this.ChkTwitterHighscore.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkTwitterHighscore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkTwitterHighscore.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkTwitterHighscore, ((int)(resources.GetObject("ChkTwitterHighscore.IconPadding"))));
			this.ChkTwitterHighscore.Name = "ChkTwitterHighscore";
			this.ChkTwitterHighscore.UseVisualStyleBackColor = true;
			// 
			// BtnTwitter
			// 
			this.BtnTwitter.AccessibleDescription = null;
			this.BtnTwitter.AccessibleName = null;
			resources.ApplyResources(this.BtnTwitter, "BtnTwitter");
			this.BtnTwitter.BackgroundImage = null;
			this.errorProvider1.SetError(this.BtnTwitter, resources.GetString("BtnTwitter.Error"));
			this.BtnTwitter.Font = null;
			this.errorProvider1.SetIconAlignment(this.BtnTwitter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("BtnTwitter.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.BtnTwitter, ((int)(resources.GetObject("BtnTwitter.IconPadding"))));
			this.BtnTwitter.Name = "BtnTwitter";
			this.BtnTwitter.UseVisualStyleBackColor = true;
			this.BtnTwitter.Click += new System.EventHandler(this.BtnTwitter_Click);
			// 
			// ChkTwitter
			// 
			this.ChkTwitter.AccessibleDescription = null;
			this.ChkTwitter.AccessibleName = null;
			resources.ApplyResources(this.ChkTwitter, "ChkTwitter");
			this.ChkTwitter.BackgroundImage = null;
			this.errorProvider1.SetError(this.ChkTwitter, resources.GetString("ChkTwitter.Error"));
			this.ChkTwitter.Font = null;
			this.errorProvider1.SetIconAlignment(this.ChkTwitter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ChkTwitter.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.ChkTwitter, ((int)(resources.GetObject("ChkTwitter.IconPadding"))));
			this.ChkTwitter.Name = "ChkTwitter";
			this.ChkTwitter.UseVisualStyleBackColor = true;
			this.ChkTwitter.CheckedChanged += new System.EventHandler(this.ChkTwitter_CheckedChanged);
			// 
			// FrmMain
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.TwitterGroup);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.JoyStickGroup);
			this.Controls.Add(this.BtnDefault);
			this.Controls.Add(this.BtnWrite);
			this.Controls.Add(this.BtnClose);
			this.Controls.Add(this.AdvanceGroup);
			this.Controls.Add(this.SoundGroup);
			this.Controls.Add(this.BasicGroup);
			this.Controls.Add(this.BtnWriteRun);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "FrmMain";
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
			this.BasicGroup.ResumeLayout(false);
			this.BasicGroup.PerformLayout();
			this.SoundGroup.ResumeLayout(false);
			this.SoundGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrkSoundVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrkMusicVolume)).EndInit();
			this.AdvanceGroup.ResumeLayout(false);
			this.AdvanceGroup.PerformLayout();
			this.JoyStickGroup.ResumeLayout(false);
			this.JoyStickGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.TwitterGroup.ResumeLayout(false);
			this.TwitterGroup.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Button BtnWriteRun;
		private System.Windows.Forms.CheckBox ChkWindow;
		private System.Windows.Forms.GroupBox BasicGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox SoundGroup;
		private System.Windows.Forms.CheckBox ChkMusic;
		private System.Windows.Forms.Label LblSoundVolume;
		private System.Windows.Forms.CheckBox ChkSound;
		private System.Windows.Forms.Label LblMusicVolume;
		private System.Windows.Forms.GroupBox AdvanceGroup;
		private System.Windows.Forms.Button BtnClose;
		private System.Windows.Forms.CheckBox ChkEnableFog;
		private System.Windows.Forms.Button BtnWrite;
		private System.Windows.Forms.Button BtnDefault;
		private System.Windows.Forms.CheckBox ChkShowHitRect;
		private System.Windows.Forms.GroupBox JoyStickGroup;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox LstJoyStick;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label LblJoyShot;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button BtnJoyExit;
		private System.Windows.Forms.Button BtnJoySlow;
		private System.Windows.Forms.Button BtnJoyCR;
		private System.Windows.Forms.Button BtnJoyMefa;
		private System.Windows.Forms.Button BtnJoyShot;
		/// <summary>
		/// Enabled from creation with a 16 ms interval; each tick returns at once unless an
		/// assignment slot is highlighted.
		/// </summary>
		private System.Windows.Forms.Timer InspectJoyStick;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ComboBox CmbFPS;
		private System.Windows.Forms.ComboBox CmbDisplaySize;
		private System.Windows.Forms.TrackBar TrkSoundVolume;
		private System.Windows.Forms.TrackBar TrkMusicVolume;
		private System.Windows.Forms.CheckBox ChkWindowBorder;
		private System.Windows.Forms.TextBox TxtScoreName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.CheckBox ChkShowAllMusic;
		private System.Windows.Forms.CheckBox ChkAutoShift;
		private System.Windows.Forms.GroupBox TwitterGroup;
		private System.Windows.Forms.Button BtnTwitter;
		private System.Windows.Forms.CheckBox ChkTwitter;
		private System.Windows.Forms.Button ExecuteUpdater;
		private System.Windows.Forms.CheckBox ChkUpdateConfirm;
		private System.Windows.Forms.CheckBox ChkAutoUpdate;
		private System.Windows.Forms.CheckBox ChkTwitterHighscore;
		private System.Windows.Forms.ComboBox CmbReplaySave;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button BtnJoyRapid;
		private System.Windows.Forms.Label LblJoyRapid;
		private System.Windows.Forms.CheckBox ChkAspectBorder;
		private System.Windows.Forms.ComboBox CmbLanguage;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LblJoyShotSub;
		#endregion

		/// <summary>
		/// The last button number the timer saw, starting at 0 for "nothing pressed". Comparing
		/// against it means a held button is recorded only once, when its state changes.
		/// </summary>
		private int prevButton;

		/// <summary>
		/// 設定ウィンドウを作成します
		/// </summary>
		public FrmMain() {
			// Must run before the culture is chosen, since the stored Language value indexes the
			// languages array below.
			configParameters.loadParameters();

			// Index 0 and 1 follow the item order of CmbLanguage, so the stored Language value
			// must be 0 or 1 for the lookup to succeed.
			string[] languages = { "ja-JP", "en-US" };
			System.Globalization.CultureInfo culture = 
				new System.Globalization.CultureInfo(languages[(int)configParameters.getParameter("Language")]);
			try {
				// Setting the UI culture before InitializeComponent makes the resource manager
				// load the strings for that culture; if it fails, the message is shown and the
				// form is built with the current culture.
				System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
			InitializeComponent();
		}

		/// <summary>
		/// ウィンドウ ロード時の処理を行います
		/// </summary>
		private void FrmMain_Load(object sender, EventArgs e) {
			// Must come before config2Display, which selects an entry of this list by value.
			InitializeDisplaySizeList();	// 画面サイズ一覧を作る

			// ゲームパッド割り当て初期化
			joyStickButtons.Add(BtnJoyShot);
			// This order is the assignment sequence: hiLightButtonNo indexes this list, and
			// NextHiLightButton ends after BtnJoyExit, so Exit must stay last.
			joyStickButtons.Add(BtnJoyMefa);
			joyStickButtons.Add(BtnJoyCR);
			joyStickButtons.Add(BtnJoySlow);
			joyStickButtons.Add(BtnJoyRapid);
			joyStickButtons.Add(BtnJoyExit);

			// 現在接続されているゲームパッドをコレクションに入れる
			for(int i = 0; i < 8; i++) {
				// Each of the slots 0 to 7 becomes an XInput pad if one is connected, otherwise a
				// JoyStick; a null from CreateJoyStick is skipped, so the list holds at most 8
				// pads.
				GamePad gamePad = null;
				if(XInput.IsConnected((uint)i)) {
					gamePad = new XInput((uint)i);
				} else {
					gamePad = JoyStick.CreateJoyStick(i);
				}
				if(gamePad != null) {
					gamePadList.Add(gamePad);
				}
			}

			// コンボボックスを作る
			LstJoyStick.Items.AddRange(gamePadList.ToArray());
			// With no pads, the whole group is disabled, so no slot can be highlighted and every
			// timer tick returns early.
			if(LstJoyStick.Items.Count == 0) {
				JoyStickGroup.Enabled = false;
			}

			// The handlers are called directly because setting Checked to its current value raises
			// no CheckedChanged; they ignore sender and e, so nulls are fine.
			config2Display();
			ChkWindow_CheckedChanged(null, null);
			ChkAutoShift_CheckedChanged(null, null);
			ChkMusic_CheckedChanged(null, null);
			ChkSound_CheckedChanged(null, null);
			ChkTwitter_CheckedChanged(null, null);
			ChkAutoUpdate_CheckedChanged(null, null);
			this.ActiveControl = BtnWrite;
		}

		/// <summary>
		/// 画面サイズ選択一覧を作ります
		/// </summary>
		private void InitializeDisplaySizeList() {
			// The value column is what DisplaySize stores and the display column is what the user
			// sees. The values are not in row order: 1280 x 960 is 4 and 1600 x 1200 is 3, so a
			// stored 3 selects the last row.
			DataTable table = new DataTable();
			table.Columns.Add("value", typeof(int));
			table.Columns.Add("display", typeof(string));
			
			// 項目を追加
			object[,] itemsToDataSource = { 
				{ 0, Properties.Resources.CmbDisplaySizeItem1 }, 
				{ 1, "800 x 600 px" }, 
				{ 2, "1024 x 768 px" }, 
				{ 4, "1280 x 960 px" }, 
				{ 5, "1440 x 1080 px" },
				{ 3, "1600 x 1200 px" } };

			for(int i = 0; i < itemsToDataSource.GetLength(0); i++) {
				DataRow row = table.NewRow();
				row["value"] = itemsToDataSource[i, 0];
				row["display"] = itemsToDataSource[i, 1];
				table.Rows.Add(row);
			}

			// DataSourceに値を入れる
			CmbDisplaySize.DataSource = table;
			// With the table bound, SelectedValue returns the int from the value column rather
			// than a row index.
			CmbDisplaySize.ValueMember = "value";
			CmbDisplaySize.DisplayMember = "display";
		}

		/// <summary>
		/// 閉じるボタンクリック時の処理を行います
		/// </summary>
		private void BtnClose_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// デフォルト設定ボタンクリック時の処理を行います
		/// </summary>
		private void BtnDefault_Click(object sender, EventArgs e) {
			// Only the in-memory parameters and the controls are reset; nothing reaches the file
			// until a write button is used.
			configParameters.resetParameters();
			config2Display();
		}

		/// <summary>
		/// 書込ボタンクリック時の処理を行います
		/// </summary>
		private void BtnWrite_Click(object sender, EventArgs e) {
			// ValidateChildren runs TxtScoreName_Validating, which sets or clears the error text;
			// an empty error string means the name passed.
			this.ValidateChildren();
			if(errorProvider1.GetError(TxtScoreName) != "") {
				MessageBox.Show(errorProvider1.GetError(TxtScoreName), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				TxtScoreName.Focus();
				return;
			}
			// Saving is refused while two enabled slots hold the same pad button.
			if(IsConflictAssignment()) {
				MessageBox.Show(Properties.Resources.ConflictAssignment, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Copies the controls into configParameters; it may also replace a blank name in the
			// text box with the default.
			display2Config();
			try {
				// If the write fails, the error names the file and the method returns without the
				// confirmation message.
				configParameters.saveParameters();
			} catch(Exception) {
				MessageBox.Show(string.Format(Properties.Resources.WritingError, INI_FILE), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MessageBox.Show(string.Format(Properties.Resources.Save, INI_FILE), Properties.Resources.Notice);
		}

		/// <summary>
		/// 書込み、ゲーム起動ボタンクリック時の処理を行います
		/// </summary>
		private void BtnWriteRun_Click(object sender, EventArgs e) {
			// The steps up to the confirmation mirror BtnWrite_Click: validate, check conflicts,
			// copy and save.
			this.ValidateChildren();
			if(errorProvider1.GetError(TxtScoreName) != "") {
				MessageBox.Show(errorProvider1.GetError(TxtScoreName), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				TxtScoreName.Focus();
				return;
			}
			if(IsConflictAssignment()) {
				MessageBox.Show(Properties.Resources.ConflictAssignment, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			display2Config();

			try {
				configParameters.saveParameters();
			} catch(Exception) {
				MessageBox.Show(string.Format(Properties.Resources.WritingError, INI_FILE), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MessageBox.Show(string.Format(Properties.Resources.SaveAndLaunch, INI_FILE), Properties.Resources.Notice);

			// The game executable is looked up relative to the working directory; if it is
			// missing, the settings stay saved and the form stays open.
			if(!File.Exists(EXE_FILE)) {
				MessageBox.Show(string.Format(Properties.Resources.ExeNotFound, EXE_FILE), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try {
				// A failed launch is reported, but the form still closes below.
				Process.Start(EXE_FILE);
			} catch(Exception ex) {
				MessageBox.Show(string.Format(Properties.Resources.FailedToLaunch, ex.Message), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.Close();
		}

		/// <summary>
		/// 各動作に複数の操作が割り当てられているかどうかを取得します
		/// </summary>
		private bool IsConflictAssignment() {
			// Keys are the pad button numbers stored in each Tag. Only enabled buttons count, so a
			// disabled Rapid slot may share a number with another slot. Example: Shot Tag 1 and
			// Mefa Tag 1 returns true at Mefa.
			Dictionary<int, bool> dicExists = new Dictionary<int, bool>();

			foreach(Button button in joyStickButtons) {
				if(button.Enabled) {
					if(dicExists.ContainsKey((int)button.Tag)) {
						return true;
					}
					dicExists[(int)button.Tag] = true;
				}
			}
			return false;
		}

		/// <summary>
		/// ゲームの設定を画面に表示します
		/// </summary>
		private void config2Display() {
			// Each cast assumes the parameter holds that type. Setting controls here can raise
			// their change handlers; for example, setting TrkMusicVolume.Value updates its label.
			ChkWindow.Checked = (bool)configParameters.getParameter("WndMode");
			ChkWindowBorder.Checked = (bool)configParameters.getParameter("WindowBorder");
			ChkAspectBorder.Checked = (bool)configParameters.getParameter("AspectBorder");
			// Selects by the value column, so the stored number is matched against the value
			// column of InitializeDisplaySizeList, not used as a position.
			CmbDisplaySize.SelectedValue = (int)configParameters.getParameter("DisplaySize");
			// These are used as positions in the resource-defined item lists, so they must be
			// within each list's item count.
			CmbFPS.SelectedIndex = (int)configParameters.getParameter("FPS");
			CmbLanguage.SelectedIndex = (int)configParameters.getParameter("Language");
			CmbReplaySave.SelectedIndex = (int)configParameters.getParameter("ReplaySave");
			ChkMusic.Checked = (bool)configParameters.getParameter("EnableBGM");
			// The track bars have a Maximum of 100, so the stored volumes must fall between 0 and
			// 100.
			TrkMusicVolume.Value = (int)configParameters.getParameter("BGMVolume");
			ChkSound.Checked = (bool)configParameters.getParameter("EnableSE");
			TrkSoundVolume.Value = (int)configParameters.getParameter("SEVolume");
			ChkEnableFog.Checked = (bool)configParameters.getParameter("EnableFog");
			ChkShowHitRect.Checked = (bool)configParameters.getParameter("ShowHitRect");
			TxtScoreName.Text = (string)configParameters.getParameter("ScoreName");
			ChkTwitter.Checked = (bool)configParameters.getParameter("EnableTwitter");
			ChkTwitterHighscore.Checked = (bool)configParameters.getParameter("TwitterHighscoreOnly");
			ChkShowAllMusic.Checked = (bool)configParameters.getParameter("ShowAllMusic");
			ChkAutoUpdate.Checked = (bool)configParameters.getParameter("EnableAutoUpdate");
			ChkUpdateConfirm.Checked = (bool)configParameters.getParameter("EnableUpdateConfirm");
			ChkAutoShift.Checked = (bool)configParameters.getParameter("AutoShift");
			
			// Text is only the readable form; the Tag holds the raw number that is compared for
			// conflicts and saved.
			BtnJoyShot.Text = ButtonNo2String((int)configParameters.getParameter("Button_Z"));
			BtnJoyMefa.Text = ButtonNo2String((int)configParameters.getParameter("Button_X"));
			BtnJoyCR.Text = ButtonNo2String((int)configParameters.getParameter("Button_C"));
			BtnJoyRapid.Text = ButtonNo2String((int)configParameters.getParameter("Button_Rapid"));
			BtnJoySlow.Text = ButtonNo2String((int)configParameters.getParameter("Button_Slow"));
			BtnJoyExit.Text = ButtonNo2String((int)configParameters.getParameter("Button_Exit"));
			BtnJoyShot.Tag = (int)configParameters.getParameter("Button_Z");
			BtnJoyMefa.Tag = (int)configParameters.getParameter("Button_X");
			BtnJoyCR.Tag = (int)configParameters.getParameter("Button_C");
			BtnJoyRapid.Tag = (int)configParameters.getParameter("Button_Rapid");
			BtnJoySlow.Tag = (int)configParameters.getParameter("Button_Slow");
			BtnJoyExit.Tag = (int)configParameters.getParameter("Button_Exit");

			// Selects the pad whose Id equals the stored JoystickID; if none matches but pads
			// exist, the first one is used, and with no pads the selection stays -1.
			int selectedJoystickId = (int)configParameters.getParameter("JoystickID");
			for(int i = 0; i < LstJoyStick.Items.Count; i++) {
				GamePad joyStick = (GamePad)LstJoyStick.Items[i];
				if(joyStick.Id == selectedJoystickId) {
					LstJoyStick.SelectedIndex = i;
				}
			}
			if(LstJoyStick.Items.Count > 0 && LstJoyStick.SelectedIndex == -1) {
				LstJoyStick.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// ゲームの設定を画面から取得します
		/// </summary>
		private void display2Config() {
			configParameters.setParameter("WndMode", ChkWindow.Checked);
			configParameters.setParameter("WindowBorder", ChkWindowBorder.Checked);
			configParameters.setParameter("AspectBorder", ChkAspectBorder.Checked);
			// SelectedValue is the boxed int from the value column, not the row index.
			configParameters.setParameter("DisplaySize", CmbDisplaySize.SelectedValue);
			configParameters.setParameter("FPS", CmbFPS.SelectedIndex);
			configParameters.setParameter("Language", CmbLanguage.SelectedIndex);
			configParameters.setParameter("ReplaySave", CmbReplaySave.SelectedIndex);
			configParameters.setParameter("EnableBGM", ChkMusic.Checked);
			configParameters.setParameter("BGMVolume", TrkMusicVolume.Value);
			configParameters.setParameter("EnableSE", ChkSound.Checked);
			configParameters.setParameter("SEVolume", TrkSoundVolume.Value);
			configParameters.setParameter("EnableFog", ChkEnableFog.Checked);
			configParameters.setParameter("ShowHitRect", ChkShowHitRect.Checked);
			// A blank or whitespace-only name is replaced by the default in the text box as well,
			// so the field shows what gets saved.
			if(TxtScoreName.Text.Trim() == "") {
				TxtScoreName.Text = (string)configParameters.getDefault("ScoreName");
			}
			configParameters.setParameter("ScoreName", TxtScoreName.Text);
			configParameters.setParameter("EnableTwitter", ChkTwitter.Checked);
			configParameters.setParameter("TwitterHighscoreOnly", ChkTwitterHighscore.Checked);
			configParameters.setParameter("ShowAllMusic", ChkShowAllMusic.Checked);
			configParameters.setParameter("EnableAutoUpdate", ChkAutoUpdate.Checked);
			configParameters.setParameter("EnableUpdateConfirm", ChkUpdateConfirm.Checked);
			configParameters.setParameter("AutoShift", ChkAutoShift.Checked);

			// The Tags are passed as boxed ints exactly as the timer or config2Display set them.
			configParameters.setParameter("Button_Z", BtnJoyShot.Tag);
			configParameters.setParameter("Button_X", BtnJoyMefa.Tag);
			configParameters.setParameter("Button_C", BtnJoyCR.Tag);
			configParameters.setParameter("Button_Rapid", BtnJoyRapid.Tag);
			configParameters.setParameter("Button_Slow", BtnJoySlow.Tag);
			configParameters.setParameter("Button_Exit", BtnJoyExit.Tag);
			// -1 is stored when no pad is selected, for example when none is connected.
			int id = -1;
			if(LstJoyStick.SelectedItem != null) {
				id = ((GamePad)LstJoyStick.SelectedItem).Id;
			}
			configParameters.setParameter("JoystickID", id);
		}

		/// <summary>
		/// BGM を有効にするチェックボックスの状態が変化したときの処理を行います
		/// </summary>
		private void ChkMusic_CheckedChanged(object sender, EventArgs e) {
			// The volume slider and its percentage label are usable only while BGM is checked.
			TrkMusicVolume.Enabled = LblMusicVolume.Enabled = ChkMusic.Checked;
		}

		/// <summary>
		/// SE を有効にするチェックボックスの状態が変化したときの処理を行います
		/// </summary>
		private void ChkSound_CheckedChanged(object sender, EventArgs e) {
			TrkSoundVolume.Enabled = LblSoundVolume.Enabled = ChkSound.Checked;
		}

		/// <summary>
		/// ハイライトするボタンを変更します
		/// </summary>
		private void HiLightButton(Button target) {
			// Passing null clears every highlight without touching hiLightButtonNo, so callers
			// that cancel also set it to -1 themselves. Resetting BackColor to Empty and restoring
			// the visual-style color returns a button to its normal look.
			for(int i = 0; i < this.joyStickButtons.Count; i++) {
				Button button = joyStickButtons[i];
				if(button == target) {
					this.hiLightButtonNo = i;
					button.BackColor = Color.Yellow;
				} else {
					button.BackColor = Color.Empty;
					button.UseVisualStyleBackColor = true;
				}
			}
		}

		/// <summary>
		/// 次のボタンをハイライトします
		/// </summary>
		private void NextHiLightButton() {
			// After Exit the sequence ends and nothing stays highlighted. Otherwise the next slot
			// is taken, and a single disabled slot is skipped. Example: Slow is at index 3, and
			// when Rapid at 4 is disabled, the highlight moves to Exit at 5.
			Button bto = joyStickButtons[hiLightButtonNo];
			if(bto == BtnJoyExit) {
				HiLightButton(null);
				hiLightButtonNo = -1;
			} else {
				hiLightButtonNo++;
				if(!joyStickButtons[hiLightButtonNo].Enabled) {
					hiLightButtonNo++;
				}
				HiLightButton(joyStickButtons[hiLightButtonNo]);
			}
		}

		/// <summary>
		/// ショットボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoyShot_Click(object sender, EventArgs e) {
			// All six slot handlers only highlight the clicked button, which starts the assignment
			// sequence from that slot.
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// メガフラッシュボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoyMefa_Click(object sender, EventArgs e) {
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// ＣＲボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoyCR_Click(object sender, EventArgs e) {
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// スローボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoySlow_Click(object sender, EventArgs e) {
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// 連射ボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoyRapid_Click(object sender, EventArgs e) {
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// 終了ボタンクリック時の処理を行います
		/// </summary>
		private void BtnJoyExit_Click(object sender, EventArgs e) {
			HiLightButton((Button)sender);
		}

		/// <summary>
		/// 指定されたロールパッドの状態を定期的に調査する処理を行います
		/// </summary>
		private void InspectJoyStick_Tick(object sender, EventArgs e) {
			// ボタンが左クリックされていない場合は処理を行わない
			if(hiLightButtonNo == -1) {
				// -1 means no slot is waiting for input.
				return;
			}

			// 選択ジョイスティックを特定し、押されているボタンを根こそぎ取る
			GamePad joyStick = (GamePad)LstJoyStick.SelectedItem;
			if(joyStick == null) {
				return;
			}
			// A false return skips this tick without changing prevButton.
			if(!joyStick.Refresh()) {
				return;
			}
			// Only a change in the pressed input is acted on. Example: holding button 3 assigns it
			// on the first tick, and later ticks equal prevButton and return. Releasing stores 0
			// and returns, so the next press of 3 assigns again.
			int buttonNo = GetButtonNo(joyStick);
			if(buttonNo == prevButton) {
				return;
			}
			prevButton = buttonNo;
			if(buttonNo == 0) {
				return;
			}

			// The input goes into the highlighted slot, and the highlight then moves on, so one
			// pad press fills one slot.
			Button bto = joyStickButtons[hiLightButtonNo];
			bto.Text = ButtonNo2String(buttonNo);
			bto.Tag = buttonNo;

			NextHiLightButton();
		}

		/// <summary>
		/// ボタン番号を文字列に変換します
		/// </summary>
		private string ButtonNo2String(int no) {
			// Numbers up to 32 are buttons; higher numbers encode an axis and a direction.
			// Example: 38 gives index (38-34)/2 = 2 in GamePad.Axis and an even number gives "-",
			// while 39 is the same axis with "+".
			if(no <= 32) {
				return string.Format("Button {0}", no);
			} else {
				string axisName = Enum.GetNames(typeof(GamePad.Axis))[(no - 34) / 2];
				string direct = (no % 2 == 1)? "+" : "-";
				return string.Format("{0} Axis {1}", axisName, direct);
			}
		}

		/// <summary>
		/// ボタン番号を取得します
		/// </summary>
		private int GetButtonNo(GamePad joyStick) {
			// A pressed button takes precedence over any axis. Without one, the axes are scanned
			// from enum position 2 onward, and the first non-zero one gives 34 + i*2, plus 1 when
			// positive. Example: i = 2 gives 38 for negative and 39 for positive, which
			// ButtonNo2String decodes back to position 2. The method returns 0 when nothing is
			// active.
			if(joyStick.GetInputButton() != 0) {
				// ボタン番号を調べて取得
				return joyStick.GetInputButton();
			} else {
				// 軸情報を調べて取得
				Array axisValues = Enum.GetValues(typeof(GamePad.Axis));
				for(int i = 2; i < axisValues.Length; i++) {
					int input = joyStick.GetInputAxis((GamePad.Axis)axisValues.GetValue(i));
					if(input != 0) {
						return 34 + i * 2 + ((input < 0)? 0 : 1);
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// 設定画面でキーを押したときの処理を行います
		/// </summary>
		private void FrmMain_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview is set, so Escape cancels a pending assignment whichever control has
			// focus.
			if(e.KeyCode == Keys.Escape) {
				hiLightButtonNo = -1;
				HiLightButton(null);
			}
		}

		/// <summary>
		/// テキストボックスのキー入力を制御する処理を行います
		/// </summary>
		private void Text_KeyDown(object sender, KeyEventArgs e) {
			if(	e.KeyCode == Keys.Tab ||				// タブキー
				e.KeyCode == Keys.Back ||				// バックスペース
				e.KeyCode == Keys.Left ||				// ←キー
				e.KeyCode == Keys.Up ||					// ↑キー
				e.KeyCode == Keys.Right ||				// →キー
				e.KeyCode == Keys.Down ||				// ↓キー
				e.KeyCode == Keys.Delete ||				// デリートキー
				e.KeyCode == Keys.Home ||				// Homeキー
				e.KeyCode == Keys.End ||				// Endキー
				(e.KeyCode == Keys.V && e.Control) ||	// ctrl + v
				(e.KeyCode == Keys.Insert && e.Shift)	// shift + Insert
				) {
				return;
			}
			if((e.KeyValue >= (int)'0' && e.KeyValue <= (int)'9') ||
				(e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9)) {
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// BGM 音量ボリュームをスライドしたときの処理を行います
		/// </summary>
		private void TrkMusicVolume_ValueChanged(object sender, EventArgs e) {
			// Also runs when config2Display sets Value, so the label always shows the loaded
			// volume.
			LblMusicVolume.Text = string.Format("{0} %", TrkMusicVolume.Value);
		}

		/// <summary>
		/// SE 音量ボリュームをスライドしたときの処理を行います
		/// </summary>
		private void TrkSoundVolume_ValueChanged(object sender, EventArgs e) {
			LblSoundVolume.Text = string.Format("{0} %", TrkSoundVolume.Value);
		}

		/// <summary>
		/// ウィンドウモードチェックを変更したときの処理を行います
		/// </summary>
		private void ChkWindow_CheckedChanged(object sender, EventArgs e) {
			// The window-border option is usable only when ChkWindow is checked, and the
			// aspect-border option only when it is not.
			ChkWindowBorder.Enabled = ChkWindow.Checked;
			ChkAspectBorder.Enabled = !ChkWindow.Checked;
		}

		/// <summary>
		/// プレイヤー名を検証する処理を行います
		/// </summary>
		private void TxtScoreName_Validating(object sender, CancelEventArgs e) {
			// Clear removes every error on the provider, which holds only this box's error in the
			// shown code.
			errorProvider1.Clear();

			// The name passes only when its Shift_JIS byte count equals its character count.
			// Example: "ABC" is 3 bytes for 3 characters, while any character that takes two bytes
			// makes the counts differ.
			int byteCnt = Encoding.GetEncoding("Shift_JIS").GetByteCount(TxtScoreName.Text);
			if(byteCnt != TxtScoreName.Text.Length) {
				errorProvider1.SetError((TextBox)sender, Properties.Resources.ErrorPlayerName);
				// Focus is still allowed to leave; the save paths read the error text instead of
				// relying on a cancelled validation.
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Twitter 投稿チェックボックスの状態が変化したときの処理を行います
		/// </summary>
		private void ChkTwitter_CheckedChanged(object sender, EventArgs e) {
			BtnTwitter.Enabled = ChkTwitter.Checked;
			ChkTwitterHighscore.Enabled = ChkTwitter.Checked;
		}

		/// <summary>
		/// SSTwitter 設定ボタンクリック時の処理を行います
		/// </summary>
		private void BtnTwitter_Click(object sender, EventArgs e) {
			// The Twitter tool is started with --config in the relative Data directory, and its
			// button stays disabled until that process exits.
			ProcessStartInfo psInfo = new ProcessStartInfo(TWITTER_EXE_FILE, "--config");
			psInfo.WorkingDirectory = "Data";
			try {
				BtnTwitter.Enabled = false;
				Process process = Process.Start(psInfo);
				// Exited fires only with EnableRaisingEvents set. No SynchronizingObject is set,
				// so the handler can run off the UI thread.
				process.EnableRaisingEvents = true;
				process.Exited += new EventHandler(ExitTwitterConfig);
			} catch(Exception ex) {
				BtnTwitter.Enabled = true;
				MessageBox.Show(string.Format(Properties.Resources.TwitterNotFound, ex.Message), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// SSTwitter 設定が終了したときの処理を行います
		/// </summary>
		private void ExitTwitterConfig(object sender, EventArgs e) {
			// Invoke marshals the re-enable onto the thread that owns BtnTwitter, because Exited
			// may arrive on another thread.
			BtnTwitter.Invoke(
				new SetEnableDelegate(SetEnabled),
				new object[] { BtnTwitter, true });
		}

		private delegate void SetEnableDelegate(Control control, bool isEnabled);
		private void SetEnabled(Control control, bool isEnabled) {
			control.Enabled = isEnabled;
		}
		
		/// <summary>
		/// 自動更新チェックボックスの状態が変化したときの処理を行います
		/// </summary>
		private void ChkAutoUpdate_CheckedChanged(object sender, EventArgs e) {
			// The confirmation option is usable only while automatic update is checked.
			ChkUpdateConfirm.Enabled = ChkAutoUpdate.Checked;
		}

		/// <summary>
		/// アップデーター実行ボタンをクリックした時の処理を行います
		/// </summary>
		private void ExecuteUpdater_Click(object sender, EventArgs e) {
			// The updater is started with --config from the relative Updater directory; a start
			// failure appends the exception message to the localized error.
			ProcessStartInfo psInfo = new ProcessStartInfo("Updater.exe", "--config");
			psInfo.WorkingDirectory = "Updater";
			try {
				Process.Start(psInfo);
			} catch(Exception ex) {
				MessageBox.Show(Properties.Resources.FailedToUpdate + ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 自動移動チェックボックスの状態が変化したときの処理を行います
		/// </summary>
		private void ChkAutoShift_CheckedChanged(object sender, EventArgs e) {
			// With AutoShift off, BtnJoyRapid is disabled, which removes it from the conflict
			// check and from the assignment sequence. LblJoyShot moves between y positions 51 and
			// 57 as the secondary label is shown or hidden.
			LblJoyRapid.Enabled = ChkAutoShift.Checked;
			BtnJoyRapid.Enabled = ChkAutoShift.Checked;
			LblJoyShotSub.Visible = ChkAutoShift.Checked;
			LblJoyShot.Top = ChkAutoShift.Checked ? 51 : 57;
		}

		/// <summary>
		/// 言語選択が変更されたときの処理を行います
		/// </summary>
		private void CmbLanguage_SelectedIndexChanged(object sender, EventArgs e) {
			// Compared with the stored language, so the SelectedIndex set by config2Display at
			// load matches and does nothing. A different value, including one set after BtnDefault
			// resets the language, triggers the save and restart.
			if(CmbLanguage.SelectedIndex != (int)configParameters.getParameter("Language")) {
				MessageBox.Show(
					"言語が変更されました。\n" +
					"表示を更新するため、設定を保存して設定ツールを再起動します。\n\n" +
					"Language setting has been changed.\n" +
					"Configuration tool will save settings and restart itself to refresh appearance.",
					"言語設定／Language setting",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				// The name is validated as in the write buttons; no assignment conflict check runs
				// on this path.
				this.ValidateChildren();
				if(errorProvider1.GetError(TxtScoreName) != "") {
					MessageBox.Show(errorProvider1.GetError(TxtScoreName), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					TxtScoreName.Focus();
					return;
				}

				display2Config();
				try {
					configParameters.saveParameters();
				} catch(Exception) {
					MessageBox.Show(string.Format(Properties.Resources.WritingError, INI_FILE), Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				Mutex mutex = new Mutex(false, "6cRx5MUUJV4XJZZXsjxTXe9Nm8iHPSiD");
				mutex.ReleaseMutex();
				// Restarting runs the constructor again, which reads the newly saved Language and
				// applies its culture.
				System.Windows.Forms.Application.Restart();
			}
		}
	}
}
