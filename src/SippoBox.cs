/*
 * Lets a picture box be dragged across its parent or resized from its right or bottom edge with
 * the mouse. A press records the pointer and picks the mode from where it lands, each move applies
 * the pointer's change to position or size, and the release ends the drag. The three handlers
 * share the drag flag, the stored point and the mode fields, and they fire only because
 * InitializeComponent, called by the constructor, hooks them up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// しっぽボックスクラス
    /// </summary>
    public class SippoBox : PictureBox
    {
        /// <summary>
        /// ドラッグ可能かどうか
        /// </summary>
        private bool isDraggable;

        /// <summary>現在のポイント</summary>
        private Point point;

        /// <summary>
        /// サイズ変更モード
        /// 0:通常
        /// 1:リサイズ
        /// </summary>
        private int iSizeMode;

        /// <summary>
        ///	幅変更モード
        /// 0:変更なし
        /// 1:右側リサイズ
        /// </summary>
        private int iWidthMode;

        /// <summary>
        ///	高さ変更モード
        /// 0:変更なし
        /// 1:下側リサイズ
        /// </summary>
        private int iHeightMode;

        /// <summary>
        /// Released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>コンストラクタ</summary>
        public SippoBox()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// コントロールの再描画
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// マウスが押された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SippoBox_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggable = true;
            point.X = e.X;
            point.Y = e.Y;

            // リサイズ
            if (e.X > this.Size.Width - 20 || e.Y > this.Size.Height - 20)
            {
                // A press within 20 pixels of the right or bottom edge resizes: on a 100x50 box,
                // (90,10) gives 90 > 80, so width mode 1, and 10 > 30 fails, so height mode 0; a
                // press at (50,20) moves instead.
                iSizeMode = 1;

                if (e.X > this.Size.Width - 20)
                    iWidthMode = 1;
                else
                    iWidthMode = 0;

                if (e.Y > this.Size.Height - 20)
                {
                    iHeightMode = 1;
                }
                else
                {
                    iHeightMode = 0;
                }
            }
            else
            {
                // 移動
                iSizeMode = 0;
            }
        }

        /// <summary>
        /// マウスが移動した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SippoBox_MouseMove(object sender, MouseEventArgs e)
        {
            //コントロールをドラッグ中かどうかをテストする
            if (!isDraggable)
                return;

            if (iSizeMode == 1)
            {
                if (iWidthMode == 1)
                {
                    this.Width += e.X - point.X;
                }
                if (iHeightMode == 1)
                {
                    this.Height += e.Y - point.Y;
                }

                // Resizing leaves the control's origin in place, so the point is reset to measure
                // the next change from this event; without it each move would add the whole
                // distance since the press again.
                point.X = e.X;
                point.Y = e.Y;
            }
            else
            {
                //コントロールをドラッグ中の場合
                //フォーム上でコントロールを移動させる
                if (isDraggable)
                {
                    // The point is not reset here: moving the control by the pointer's offset puts
                    // the pointer back on the grab point in control coordinates, e.g. grabbed at
                    // (10,10), pointer at (15,10), Left grows by 5 and the pointer is again at
                    // (10,10).
                    this.Left += e.X - point.X;
                    this.Top += e.Y - point.Y;
                }
            }
        }

        /// <summary>
        /// マウスが離された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SippoBox_MouseUp(object sender, MouseEventArgs e)
        {
            // The mode fields keep their values, but the next press sets them again before any
            // move reads them.
            isDraggable = false;
        }

        /// <summary>
        /// 使用しているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SippoBox
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SippoBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SippoBox_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SippoBox_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
