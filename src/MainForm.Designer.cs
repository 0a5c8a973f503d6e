namespace EasyComicTool
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuComicSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKomaSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuComicFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCaptureFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuNameFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSozaiFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFukidasiFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKoukasenFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKoukaonFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBakuhatuFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKirakiraFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSonotaFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
			this.menuConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.menuInit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCapture = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAnimeGIF = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGIFAnimeFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAnimeCapture = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKomaSize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuConvert = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMake = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTempFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBackupFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.menuResize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuApart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBox = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFukidasi = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSerifu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOther = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSerifuYokogaki = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.menuUwagaki = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUwagaki2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuYokogakiSiro = new System.Windows.Forms.ToolStripMenuItem();
			this.menuYokogakiToumei = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.menuWakuTategaki = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWakuYokogaki = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAddImage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.menuPrivacy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuFile,
			this.menuTool,
			this.menuAnimeGIF,
			this.menuBox,
			this.menuFukidasi,
			this.menuSerifu,
			this.menuOther,
			this.menuHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(795, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuComicSave,
			this.menuKomaSave,
			this.toolStripSeparator2,
			this.menuComicFolder,
			this.toolStripSeparator6,
			this.menuCaptureFolder,
			this.toolStripSeparator7,
			this.menuNameFolder,
			this.toolStripSeparator3,
			this.menuSozaiFolder,
			this.toolStripSeparator4,
			this.menuFukidasiFolder,
			this.menuKoukasenFolder,
			this.menuKoukaonFolder,
			this.menuBakuhatuFolder,
			this.menuKirakiraFolder,
			this.menuSonotaFolder,
			this.toolStripSeparator1,
			this.menuExit});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(66, 20);
			this.menuFile.Text = "ファイル(&F)";
			// 
			// menuComicSave
			// 
			this.menuComicSave.Name = "menuComicSave";
			this.menuComicSave.Size = new System.Drawing.Size(275, 22);
			this.menuComicSave.Text = "ウィンドウ全体をコミック画像として保存(&M)";
			this.menuComicSave.Click += new System.EventHandler(this.menuComicSave_Click);
			// 
			// menuKomaSave
			// 
			this.menuKomaSave.Name = "menuKomaSave";
			this.menuKomaSave.Size = new System.Drawing.Size(275, 22);
			this.menuKomaSave.Text = "選択した１コマをコミック画像として保存(&H)";
			this.menuKomaSave.Click += new System.EventHandler(this.menuKomaSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(272, 6);
			// 
			// menuComicFolder
			// 
			this.menuComicFolder.Name = "menuComicFolder";
			this.menuComicFolder.Size = new System.Drawing.Size(275, 22);
			this.menuComicFolder.Text = "コミック画像フォルダ(&D)";
			this.menuComicFolder.Click += new System.EventHandler(this.menuComicFolder_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(272, 6);
			// 
			// menuCaptureFolder
			// 
			this.menuCaptureFolder.Name = "menuCaptureFolder";
			this.menuCaptureFolder.Size = new System.Drawing.Size(275, 22);
			this.menuCaptureFolder.Text = "キャプチャー画像フォルダ(&C)";
			this.menuCaptureFolder.Click += new System.EventHandler(this.menuCaptureFolder_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(272, 6);
			// 
			// menuNameFolder
			// 
			this.menuNameFolder.Name = "menuNameFolder";
			this.menuNameFolder.Size = new System.Drawing.Size(275, 22);
			this.menuNameFolder.Text = "ネーム画像フォルダ(&N)";
			this.menuNameFolder.Click += new System.EventHandler(this.menuNameFolder_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(272, 6);
			// 
			// menuSozaiFolder
			// 
			this.menuSozaiFolder.Name = "menuSozaiFolder";
			this.menuSozaiFolder.Size = new System.Drawing.Size(275, 22);
			this.menuSozaiFolder.Text = "素材画像フォルダ(&Z)";
			this.menuSozaiFolder.Click += new System.EventHandler(this.menuSozaiFolder_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(272, 6);
			// 
			// menuFukidasiFolder
			// 
			this.menuFukidasiFolder.Name = "menuFukidasiFolder";
			this.menuFukidasiFolder.Size = new System.Drawing.Size(275, 22);
			this.menuFukidasiFolder.Text = "フキダシ画像フォルダ(&F)";
			this.menuFukidasiFolder.Click += new System.EventHandler(this.menuFukidasiFolder_Click);
			// 
			// menuKoukasenFolder
			// 
			this.menuKoukasenFolder.Name = "menuKoukasenFolder";
			this.menuKoukasenFolder.Size = new System.Drawing.Size(275, 22);
			this.menuKoukasenFolder.Text = "効果線画像フォルダ(&K)";
			this.menuKoukasenFolder.Click += new System.EventHandler(this.menuKoukasenFolder_Click);
			// 
			// menuKoukaonFolder
			// 
			this.menuKoukaonFolder.Name = "menuKoukaonFolder";
			this.menuKoukaonFolder.Size = new System.Drawing.Size(275, 22);
			this.menuKoukaonFolder.Text = "効果音画像フォルダ(&G)";
			this.menuKoukaonFolder.Click += new System.EventHandler(this.menuKoukaonFolder_Click);
			// 
			// menuBakuhatuFolder
			// 
			this.menuBakuhatuFolder.Name = "menuBakuhatuFolder";
			this.menuBakuhatuFolder.Size = new System.Drawing.Size(275, 22);
			this.menuBakuhatuFolder.Text = "爆発画像フォルダ(&B)";
			this.menuBakuhatuFolder.Click += new System.EventHandler(this.menuBakuhatuFolder_Click);
			// 
			// menuKirakiraFolder
			// 
			this.menuKirakiraFolder.Name = "menuKirakiraFolder";
			this.menuKirakiraFolder.Size = new System.Drawing.Size(275, 22);
			this.menuKirakiraFolder.Text = "キラキラ画像フォルダ(&K)";
			this.menuKirakiraFolder.Click += new System.EventHandler(this.menuKirakiraFolder_Click);
			// 
			// menuSonotaFolder
			// 
			this.menuSonotaFolder.Name = "menuSonotaFolder";
			this.menuSonotaFolder.Size = new System.Drawing.Size(275, 22);
			this.menuSonotaFolder.Text = "その他画像フォルダ(&S)";
			this.menuSonotaFolder.Click += new System.EventHandler(this.menuSonotaFolder_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(272, 6);
			// 
			// menuExit
			// 
			this.menuExit.Name = "menuExit";
			this.menuExit.Size = new System.Drawing.Size(275, 22);
			this.menuExit.Text = "終了(&E)";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuTool
			// 
			this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuConfig,
			this.menuInit,
			this.toolStripSeparator8,
			this.menuCapture});
			this.menuTool.Name = "menuTool";
			this.menuTool.Size = new System.Drawing.Size(60, 20);
			this.menuTool.Text = "ツール(&T)";
			// 
			// menuConfig
			// 
			this.menuConfig.Name = "menuConfig";
			this.menuConfig.Size = new System.Drawing.Size(527, 22);
			this.menuConfig.Text = "基本設定(&C)";
			this.menuConfig.Click += new System.EventHandler(this.menuConfig_Click);
			// 
			// menuInit
			// 
			this.menuInit.Name = "menuInit";
			this.menuInit.Size = new System.Drawing.Size(527, 22);
			this.menuInit.Text = "素材ファイルをマイドキュメントにコピーする（ストアアプリでのバージョンアップ時にお使いください）(&T)";
			this.menuInit.Click += new System.EventHandler(this.menuInit_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(524, 6);
			// 
			// menuCapture
			// 
			this.menuCapture.Name = "menuCapture";
			this.menuCapture.Size = new System.Drawing.Size(527, 22);
			this.menuCapture.Text = "コミック用 画面キャプチャ(&S)";
			this.menuCapture.Click += new System.EventHandler(this.menuCapture_Click);
			// 
			// menuAnimeGIF
			// 
			this.menuAnimeGIF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuGIFAnimeFolder,
			this.toolStripSeparator15,
			this.menuAnimeCapture,
			this.menuKomaSize,
			this.menuConvert,
			this.menuMake,
			this.toolStripSeparator17,
			this.menuTempFolder,
			this.menuBackupFolder,
			this.menuBackup,
			this.menuClear,
			this.toolStripSeparator13,
			this.menuResize,
			this.menuApart,
			this.menuCopy});
			this.menuAnimeGIF.Name = "menuAnimeGIF";
			this.menuAnimeGIF.Size = new System.Drawing.Size(78, 20);
			this.menuAnimeGIF.Text = "GIFアニメ(&A)";
			// 
			// menuGIFAnimeFolder
			// 
			this.menuGIFAnimeFolder.Name = "menuGIFAnimeFolder";
			this.menuGIFAnimeFolder.Size = new System.Drawing.Size(521, 22);
			this.menuGIFAnimeFolder.Text = "GIFアニメフォルダ(&L)";
			this.menuGIFAnimeFolder.Click += new System.EventHandler(this.menuGIFAnimeFolder_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(518, 6);
			// 
			// menuAnimeCapture
			// 
			this.menuAnimeCapture.Name = "menuAnimeCapture";
			this.menuAnimeCapture.Size = new System.Drawing.Size(521, 22);
			this.menuAnimeCapture.Text = "動画用 画面キャプチャ(&P)";
			this.menuAnimeCapture.Click += new System.EventHandler(this.menuAnimeCapture_Click);
			// 
			// menuKomaSize
			// 
			this.menuKomaSize.Name = "menuKomaSize";
			this.menuKomaSize.Size = new System.Drawing.Size(521, 22);
			this.menuKomaSize.Text = "元画像のサイズにコマのサイズを合わせ、サイズ変更不可にする(Z)";
			this.menuKomaSize.Click += new System.EventHandler(this.menuKomaSize_Click);
			// 
			// menuConvert
			// 
			this.menuConvert.Name = "menuConvert";
			this.menuConvert.Size = new System.Drawing.Size(521, 22);
			this.menuConvert.Text = "指定したフレーム範囲の画像を一括変換する（まとめてフキダシを付けるなど）(&I)";
			this.menuConvert.Click += new System.EventHandler(this.menuConvert_Click);
			// 
			// menuMake
			// 
			this.menuMake.Name = "menuMake";
			this.menuMake.Size = new System.Drawing.Size(521, 22);
			this.menuMake.Text = "GIFアニメを作成する(&M)";
			this.menuMake.Click += new System.EventHandler(this.menuMake_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(518, 6);
			// 
			// menuTempFolder
			// 
			this.menuTempFolder.Name = "menuTempFolder";
			this.menuTempFolder.Size = new System.Drawing.Size(521, 22);
			this.menuTempFolder.Text = "作業フォルダ(&T)";
			this.menuTempFolder.Click += new System.EventHandler(this.menuTempFolder_Click);
			// 
			// menuBackupFolder
			// 
			this.menuBackupFolder.Name = "menuBackupFolder";
			this.menuBackupFolder.Size = new System.Drawing.Size(521, 22);
			this.menuBackupFolder.Text = "作業フォルダバックアップ一覧(&B)";
			this.menuBackupFolder.Click += new System.EventHandler(this.menuBackupFolder_Click);
			// 
			// menuBackup
			// 
			this.menuBackup.Name = "menuBackup";
			this.menuBackup.Size = new System.Drawing.Size(521, 22);
			this.menuBackup.Text = "作業フォルダの全てのファイルをバックアップする(&K)";
			this.menuBackup.Click += new System.EventHandler(this.menuBackup_Click);
			// 
			// menuClear
			// 
			this.menuClear.Name = "menuClear";
			this.menuClear.Size = new System.Drawing.Size(521, 22);
			this.menuClear.Text = "作業フォルダの全ての画像ファイルをクリアする(&C)";
			this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(518, 6);
			// 
			// menuResize
			// 
			this.menuResize.Name = "menuResize";
			this.menuResize.Size = new System.Drawing.Size(521, 22);
			this.menuResize.Text = "作業フォルダの全ての画像ファイルをリサイズする(&R)";
			this.menuResize.Click += new System.EventHandler(this.menuResize_Click);
			// 
			// menuApart
			// 
			this.menuApart.Name = "menuApart";
			this.menuApart.Size = new System.Drawing.Size(521, 22);
			this.menuApart.Text = "既存のGIFアニメを作業フォルダに分解する（連続画像に分解する）(&A)";
			this.menuApart.Click += new System.EventHandler(this.menuApart_Click);
			// 
			// menuCopy
			// 
			this.menuCopy.Name = "menuCopy";
			this.menuCopy.Size = new System.Drawing.Size(521, 22);
			this.menuCopy.Text = "現在のコマの画像ファイルを大量にコピーする（最後のコマでGIFアニメを止める時に使います）(&S)";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuBox
			// 
			this.menuBox.Name = "menuBox";
			this.menuBox.Size = new System.Drawing.Size(51, 20);
			this.menuBox.Text = "コマ(&B)";
			this.menuBox.Click += new System.EventHandler(this.menuBox_Click);
			// 
			// menuFukidasi
			// 
			this.menuFukidasi.Name = "menuFukidasi";
			this.menuFukidasi.Size = new System.Drawing.Size(152, 20);
			this.menuFukidasi.Text = "フキダシ・効果線・効果音(&F)";
			this.menuFukidasi.Click += new System.EventHandler(this.menuFukidasi_Click);
			// 
			// menuSerifu
			// 
			this.menuSerifu.Name = "menuSerifu";
			this.menuSerifu.Size = new System.Drawing.Size(57, 20);
			this.menuSerifu.Text = "台詞(&S)";
			this.menuSerifu.Click += new System.EventHandler(this.menuSerifu_Click);
			// 
			// menuOther
			// 
			this.menuOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuSerifuYokogaki,
			this.toolStripSeparator11,
			this.menuUwagaki,
			this.menuUwagaki2,
			this.toolStripSeparator9,
			this.menuYokogakiSiro,
			this.menuYokogakiToumei,
			this.toolStripSeparator10,
			this.menuWakuTategaki,
			this.menuWakuYokogaki,
			this.toolStripSeparator12,
			this.menuAddImage});
			this.menuOther.Name = "menuOther";
			this.menuOther.Size = new System.Drawing.Size(67, 20);
			this.menuOther.Text = "その他(&O)";
			// 
			// menuSerifuYokogaki
			// 
			this.menuSerifuYokogaki.Name = "menuSerifuYokogaki";
			this.menuSerifuYokogaki.Size = new System.Drawing.Size(291, 22);
			this.menuSerifuYokogaki.Text = "台詞（横書き文字）(&J)";
			this.menuSerifuYokogaki.Click += new System.EventHandler(this.menuSerifuYokogaki_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(288, 6);
			// 
			// menuUwagaki
			// 
			this.menuUwagaki.Name = "menuUwagaki";
			this.menuUwagaki.Size = new System.Drawing.Size(291, 22);
			this.menuUwagaki.Text = "コマの上に縦書き文字（背景色・白）(&O)";
			this.menuUwagaki.Click += new System.EventHandler(this.menuUwagaki_Click);
			// 
			// menuUwagaki2
			// 
			this.menuUwagaki2.Name = "menuUwagaki2";
			this.menuUwagaki2.Size = new System.Drawing.Size(291, 22);
			this.menuUwagaki2.Text = "コマの上に縦書き文字（背景色・透明）(&T)";
			this.menuUwagaki2.Click += new System.EventHandler(this.menuUwagaki2_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(288, 6);
			// 
			// menuYokogakiSiro
			// 
			this.menuYokogakiSiro.Name = "menuYokogakiSiro";
			this.menuYokogakiSiro.Size = new System.Drawing.Size(291, 22);
			this.menuYokogakiSiro.Text = "コマの上に横書き文字（背景色・白）(&Y)";
			this.menuYokogakiSiro.Click += new System.EventHandler(this.menuYokogakiSiro_Click);
			// 
			// menuYokogakiToumei
			// 
			this.menuYokogakiToumei.Name = "menuYokogakiToumei";
			this.menuYokogakiToumei.Size = new System.Drawing.Size(291, 22);
			this.menuYokogakiToumei.Text = "コマの上に横書き文字（背景色・透明）(&M)";
			this.menuYokogakiToumei.Click += new System.EventHandler(this.menuYokogakiToumei_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(288, 6);
			// 
			// menuWakuTategaki
			// 
			this.menuWakuTategaki.Name = "menuWakuTategaki";
			this.menuWakuTategaki.Size = new System.Drawing.Size(291, 22);
			this.menuWakuTategaki.Text = "用紙の上に縦書き文字（背景色・透明）(&B)";
			this.menuWakuTategaki.Click += new System.EventHandler(this.menuWakuTategaki_Click);
			// 
			// menuWakuYokogaki
			// 
			this.menuWakuYokogaki.Name = "menuWakuYokogaki";
			this.menuWakuYokogaki.Size = new System.Drawing.Size(291, 22);
			this.menuWakuYokogaki.Text = "用紙の上に横書き文字（背景色・透明）(&C)";
			this.menuWakuYokogaki.Click += new System.EventHandler(this.menuWakuYokogaki_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(288, 6);
			// 
			// menuAddImage
			// 
			this.menuAddImage.Name = "menuAddImage";
			this.menuAddImage.Size = new System.Drawing.Size(291, 22);
			this.menuAddImage.Text = "コマの上に画像（透過色の無いフキダシ）(&I)";
			this.menuAddImage.Click += new System.EventHandler(this.menuAddImage_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuHelpFile,
			this.toolStripSeparator5,
			this.menuAbout,
			this.menuPrivacy});
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Size = new System.Drawing.Size(65, 20);
			this.menuHelp.Text = "ヘルプ(&H)";
			// 
			// menuHelpFile
			// 
			this.menuHelpFile.Name = "menuHelpFile";
			this.menuHelpFile.Size = new System.Drawing.Size(178, 22);
			this.menuHelpFile.Text = "使い方の説明（&H)";
			this.menuHelpFile.Click += new System.EventHandler(this.menuHelpFile_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
			// 
			// menuAbout
			// 
			this.menuAbout.Name = "menuAbout";
			this.menuAbout.Size = new System.Drawing.Size(178, 22);
			this.menuAbout.Text = "バージョン情報(&A)";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// timer
			// 
			this.timer.Interval = 500;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// menuPrivacy
			// 
			this.menuPrivacy.Name = "menuPrivacy";
			this.menuPrivacy.Size = new System.Drawing.Size(178, 22);
			this.menuPrivacy.Text = "プライバシーポリシー(&P)";
			this.menuPrivacy.Click += new System.EventHandler(this.menuPrivacy_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(795, 297);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "簡易コミック作成ツール EasyComicTool";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuComicSave;
		private System.Windows.Forms.ToolStripMenuItem menuBox;
		private System.Windows.Forms.ToolStripMenuItem menuFukidasi;
		private System.Windows.Forms.ToolStripMenuItem menuSerifu;
		private System.Windows.Forms.ToolStripMenuItem menuTool;
		private System.Windows.Forms.ToolStripMenuItem menuConfig;
		private System.Windows.Forms.ToolStripMenuItem menuCapture;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuCaptureFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuFukidasiFolder;
		private System.Windows.Forms.ToolStripMenuItem menuKoukasenFolder;
		private System.Windows.Forms.ToolStripMenuItem menuKoukaonFolder;
		private System.Windows.Forms.ToolStripMenuItem menuBakuhatuFolder;
		private System.Windows.Forms.ToolStripMenuItem menuKirakiraFolder;
		private System.Windows.Forms.ToolStripMenuItem menuSonotaFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuHelpFile;
		private System.Windows.Forms.ToolStripMenuItem menuAbout;
		private System.Windows.Forms.ToolStripMenuItem menuSozaiFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem menuComicFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem menuOther;
		private System.Windows.Forms.ToolStripMenuItem menuUwagaki;
		private System.Windows.Forms.ToolStripMenuItem menuUwagaki2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem menuNameFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem menuAddImage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem menuYokogakiSiro;
		private System.Windows.Forms.ToolStripMenuItem menuYokogakiToumei;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem menuSerifuYokogaki;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem menuWakuTategaki;
		private System.Windows.Forms.ToolStripMenuItem menuWakuYokogaki;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem menuKomaSave;
		private System.Windows.Forms.ToolStripMenuItem menuAnimeGIF;
		private System.Windows.Forms.ToolStripMenuItem menuTempFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem menuBackupFolder;
		private System.Windows.Forms.ToolStripMenuItem menuBackup;
		private System.Windows.Forms.ToolStripMenuItem menuClear;
		private System.Windows.Forms.ToolStripMenuItem menuResize;
		private System.Windows.Forms.ToolStripMenuItem menuApart;
		private System.Windows.Forms.ToolStripMenuItem menuMake;
		private System.Windows.Forms.ToolStripMenuItem menuGIFAnimeFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem menuConvert;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem menuAnimeCapture;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem menuCopy;
		private System.Windows.Forms.ToolStripMenuItem menuKomaSize;
		private System.Windows.Forms.ToolStripMenuItem menuInit;
		private System.Windows.Forms.ToolStripMenuItem menuPrivacy;
	}
}
