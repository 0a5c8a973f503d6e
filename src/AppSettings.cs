using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
	/// <summary>
	/// Every member is static, so all forms share one copy of this state for the whole run and a
	/// write from any form is seen by all others.
	/// </summary>
	class AppSettings
	{
		/// <summary>
		/// セリフ変数
		/// </summary>
		public static string strSerifu = "";
		
		/// <summary>
		/// The two strings and the two ints are separate fields, and nothing keeps a string
		/// in step with its int, so each must be set on its own.
		/// </summary>
		public static string astart;
		public static string aend;
		public static int iastart;
		public static int iaend;

		public static int atimer;
		public static string curdir;
		
		/// <summary>
		/// Starts as null, unlike strSerifu, so a reader must check for null before use.
		/// </summary>
		public static string curdir0;
		/// <summary>
		/// 貼り付けの父
		/// </summary>
		public static EasyComicTool.ImagePictureBox pParent;
		/// <summary>
		/// 貼り付けの父
		/// </summary>
		public static FukidasiBox pFukidasi;
		/// <summary>
		/// 取り消し時間
		/// </summary>
		public static int iCancelSerifu = 0;
		/// <summary>
		/// X
		/// </summary>
		public static int PointerX;
		/// <summary>
		/// Y
		/// </summary>
		public static int PointerY;
		/// <summary>
		/// 背景枠位置X
		/// </summary>
		public static int BoxX = 20;
		/// <summary>
		/// 背景枠位置Y
		/// </summary>
		public static int BoxY = 20;
		/// <summary>
		/// 背景枠幅
		/// </summary>
		public static int BoxWidth = 400;
		/// <summary>
		/// 背景枠縦幅
		/// </summary>
		public static int BoxHeight = 200;
		/// <summary>
		/// タイマ設定
		/// </summary>
		public static int ctime = 500;
		/// <summary>
		/// タイマ設定
		/// </summary>
		public static int ctime2 = 100;
		/// <summary>
		/// 保存
		/// </summary>
		public static string strSaveName;
		/// <summary>
		/// 保存フォルダー名
		/// </summary>
		public static string namedir;
		/// <summary>
		/// コマの幅
		/// </summary>
		public static int KomaWidth;
		/// <summary>
		/// コマの高さ
		/// </summary>
		public static int KomaHeight;
		/// <summary>
		/// フキダシの幅
		/// </summary>
		public static int fwidth;
		/// <summary>
		/// フキダシの高さ
		/// </summary>
		public static int fheight;
		/// <summary>
		/// 台詞の幅
		/// </summary>
		public static int swidth;
		/// <summary>
		/// 台詞の高さ
		/// </summary>
		public static int sheight;
		/// <summary>
		/// 画像編集モード
		/// </summary>
		public static int iImageMode=0;
		/// <summary>
		/// 画像エディタ
		/// </summary>
		public static string strPaint = "mspaint.exe";
		/// <summary>
		/// 左右マージン
		/// </summary>
		public static int MarginX = 10;
		/// <summary>
		/// 上下マージン
		/// </summary>
		public static int MarginY = 10;
		/// <summary>
		/// 台詞の左右マージン　仲介者
		/// </summary>
		public static int SerifuMarginX = 10;
		/// <summary>
		/// 台詞の上下マージン　仲介者
		/// </summary>
		public static int SerifuMarginY = 10;
		/// <summary>
		/// 台詞のフォント　仲介者
		/// </summary>
		public static System.Drawing.Font font;
		/// <summary>
		/// 台詞の色　仲介者
		/// </summary>
		public static System.Drawing.Color color;
		
		public static string fontname;
		
		/// <summary>
		/// Holds only the size; nothing builds the font field from fontname and
		/// fontsize, so setting these two alone leaves font as it was.
		/// </summary>
		public static float fontsize;
		
		/// <summary>
		/// 台詞の縁取りモード　仲介者
		/// </summary>
		public static int iFuchiMode=0;
		/// <summary>
		/// メインフォーム仲介者
		/// </summary>
		public static MainForm mainForm;
		/// <summary>
		/// フキダシ状態　仲介者
		/// </summary>
		public static int wakuMode = 1;
		
		
		/// <summary>
		/// 画面キャプチャ設定
		///   0:全体
		///   1:アクティブウインドウ
		/// </summary>
		public static int iCaptureMode = 0;
		
		
		/// <summary>
		/// The body is empty, so calling this resets nothing; fields keep their initial values or
		/// whatever was last assigned.
		/// </summary>
		public static void init()
		{
		}
		
	}
}
