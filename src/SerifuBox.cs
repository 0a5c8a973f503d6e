/*
 * A movable, resizable text box built on PictureBox. The text is not painted on each paint: it is
 * rendered once into a bitmap that becomes the control's Image. A mouse press chooses between
 * moving and resizing from where it lands, using a 15-pixel band along each edge. Mouse move
 * applies the change against the stored press point, and mouse up re-renders the text if a resize
 * took place. Focus changes set a flag that the Paint handler reads to draw a dotted frame. The Z,
 * Delete, Q, A and E keys and the context menu reach the same five actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 台詞ボックスクラス
    /// </summary>
    public class SerifuBox : PictureBox
    {
        /// <summary>セリフ内容</summary>
        private string strSerifu = "";

        /// <summary>左右マージン</summary>
        int spX = 10;

        /// <summary>上下マージン</summary>
        int spY = 10;

        /// <summary>フォント名</summary>
        string fontname = "ＭＳ ゴシック";

        /// <summary>フォントサイズ</summary>
        float fontsize = 12;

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
        /// 2:左側リサイズ 
        /// </summary>
        private int iWidthMode;

        /// <summary>
        ///	高さ変更モード
        /// 0:変更なし
        /// 1:下側リサイズ
        /// 2:上側リサイズ 
        /// </summary>
        private int iHeightMode;

        /// <summary>フォントスタイル</summary>
        private FontStyle fontstyle;

        /// <summary>フォント</summary>
        private Font font;

        /// <summary>
        /// 縁取りモード
        /// 0:なし
        /// 1:白
        /// 2:黒
        /// </summary>
        private int iFuchiMode;

        /// <summary>
        /// フォーカス
        /// true : ある
        /// false: ない
        /// </summary>
        private bool bFocus;

        /// <summary>
        /// フォントブラシ 
        /// </summary>
        private System.Drawing.Brush fontbrush = System.Drawing.Brushes.Black;

        /// <summary>
        /// Container that owns the context menu, so Dispose releases the menu through it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Text colour. It is used for the plain brush and for the fill when the outline is white.
        /// In outline mode 2 it is the pen colour instead.
        /// </summary>
        private System.Drawing.Color color = System.Drawing.Color.Black;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Public and starting at 1, which selects vertical right-to-left text in drawString; any
        /// other value draws horizontal text. It is read only when drawString runs, so a change
        /// shows after the next resize or edit.
        /// </summary>
        public int TategakiMode = 1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuZOrder;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteObject;
        private System.Windows.Forms.ToolStripMenuItem menuEraseBox;
        private System.Windows.Forms.ToolStripMenuItem menuDrawBox;
        private System.Windows.Forms.ToolStripMenuItem menuEditString;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>コンストラクタ</summary>
        public SerifuBox()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Font and margins come from AppSettings at creation, so each new box takes the
            // settings current at that moment.
            fontname = AppSettings.fontname;
            fontsize = AppSettings.fontsize;
            spX = AppSettings.MarginX;
            spY = AppSettings.MarginY;
            // fontstyle has not been assigned yet, so it holds its default, FontStyle.Regular.
            font = new Font(fontname, fontsize, fontstyle);

            // These handlers toggle bFocus, which decides whether SerifuBox_Paint draws the dotted
            // frame.
            this.GotFocus += new EventHandler(SerifuBox_GotFocus);
            this.LostFocus += new EventHandler(SerifuBox_LostFocus);
        }

        /// <summary>
        /// フォーカスが来た時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_GotFocus(object sender, EventArgs e)
        {
            bFocus = true;
            // Invalidate only queues a repaint. The direct call below draws the frame at once on a
            // fresh Graphics covering the whole client area, whose origin is 0,0, so the corner
            // checks in SerifuBox_Paint pass.
            this.Invalidate();
            using (Graphics g = this.CreateGraphics()) SerifuBox_Paint(this, new PaintEventArgs(g, ClientRectangle));
        }

        /// <summary>
        /// フォーカスが無くなったときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_LostFocus(object sender, EventArgs e)
        {
            // With the flag cleared, the queued repaint shows the Image without a frame, and the
            // direct call draws nothing.
            bFocus = false;
            this.Invalidate();
            using (Graphics g = this.CreateGraphics()) SerifuBox_Paint(this, new PaintEventArgs(g, ClientRectangle));
        }

        /// <summary>
        /// 塗りつぶし処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_Paint(object sender, PaintEventArgs e)
        {
            // The frame is drawn only when AppSettings.wakuMode is 1, the clip rectangle starts at
            // the top-left corner, and the box has focus. A partial repaint whose clip begins
            // elsewhere draws no frame.
            if (AppSettings.wakuMode == 1)
            {
                if (e.ClipRectangle.X == 0)
                {
                    if (e.ClipRectangle.Y == 0)
                    {
                        if (bFocus == true)
                        {
                            // Example: on a 100×50 client area the dotted rectangle spans (2,2) to
                            // (97,47), inset so the one-pixel pen stays inside the border.
                            Rectangle r = new Rectangle(2, 2, e.ClipRectangle.Width - 5, e.ClipRectangle.Height - 5);
                            System.Drawing.Graphics g = e.Graphics;
                            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            g.DrawRectangle(p, r);
                            p.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの描画処理
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base PictureBox paint shows Image and raises Paint, which is how SerifuBox_Paint
            // runs on normal repaints.
            base.OnPaint(pe);
        }

        /// <summary>
        /// マウスが押された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Taking focus sets bFocus through the GotFocus handler and lets PreviewKeyDown
            // receive the shortcut keys.
            this.Focus();

            // Modes are reset on each press, so a press outside the edge bands is a move.
            iWidthMode = 0;
            iHeightMode = 0;
            iSizeMode = 0;

            isDraggable = true;
            // The press point is in client coordinates and stays the reference that MouseMove
            // measures deltas against.
            point.X = e.X;
            point.Y = e.Y;

            // リサイズ
            if (e.X > this.Size.Width - 15 || e.Y > this.Size.Height - 15)
            {
                // A press within 15 pixels of the right or bottom edge starts a resize. Example:
                // on a 100×50 box, X=90 sets width mode 1 and Y=40 sets height mode 1.
                iSizeMode = 1;

                if (e.X > this.Size.Width - 15)
                {
                    iWidthMode = 1;
                }
                if (e.Y > this.Size.Height - 15)
                {
                    iHeightMode = 1;
                }
            }

            // リサイズ
            if ((e.X <= (this.ClientRectangle.Location.X + 15))
                || (e.Y <= (this.ClientRectangle.Location.Y + 15)))
            {
                // The left and top bands are checked second. On a box narrower than 30 pixels, a
                // press lying in both bands therefore ends in mode 2. Example: X=10 on any box
                // sets width mode 2.
                iSizeMode = 1;
                if (e.X <= (this.ClientRectangle.Location.X + 15))
                {
                    iWidthMode = 2;
                }
                if (e.Y <= (this.ClientRectangle.Location.Y + 15))
                {
                    iHeightMode = 2;
                }
            }
        }

        /// <summary>
        /// マウスが移動した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_MouseMove(object sender, MouseEventArgs e)
        {
            //コントロールをドラッグ中かどうかをテストする
            if (!isDraggable)
                return;

            // e is in client coordinates, which shift whenever Location changes. For that reason
            // the left and top cases below handle point differently from the right and bottom
            // ones.
            if (iSizeMode == 1)
            {
                if (iWidthMode == 1)
                {
                    // Example: pressed at X=90 and now at X=95, the width grows by 5. point.X then
                    // becomes 95 below, so the next event adds only the new step.
                    this.Width += e.X - point.X;
                }
                if (iHeightMode == 1)
                {
                    this.Height += e.Y - point.Y;
                }

                if (iWidthMode == 2)
                {
                    // Moving Location by the cursor delta while growing Width by the opposite
                    // amount keeps the right edge fixed. Example: point.X=5 and e.X=2 shift the
                    // box 3 left and widen it by 3, which puts the cursor back at client X=5.
                    System.Drawing.Point p =
                        new Point(this.Location.X, this.Location.Y);
                    p.X -= (point.X - e.X);
                    this.Location = p;
                    this.Width += point.X - e.X;
                }
                if (iHeightMode == 2)
                {
                    // Same as the left edge, vertically: the bottom edge stays fixed while the top
                    // follows the cursor.
                    System.Drawing.Point p =
                        new Point(this.Location.X, this.Location.Y);
                    p.Y -= (point.Y - e.Y);
                    this.Location = p;
                    this.Height += point.Y - e.Y;
                }

                // Right and bottom resizes move the edge with the cursor, so the stored point must
                // follow the mouse. Otherwise each move would add the whole distance dragged so
                // far. Left and top resizes move the box with the cursor, so that point stays.
                if (iWidthMode != 2) point.X = e.X;
                if (iHeightMode != 2) point.Y = e.Y;
            }
            else
            {
                //コントロールをドラッグ中の場合
                //フォーム上でコントロールを移動させる
                if (isDraggable)
                {
                    // The box moves by the cursor offset, so the press point stays under the
                    // cursor and point needs no update.
                    this.Left += e.X - point.X;
                    this.Top += e.Y - point.Y;
                }
            }

            if (iSizeMode == 1)
            {
                // Only right or bottom resizes force an immediate repaint with the focus frame
                // here.
                if (iWidthMode == 1 || iHeightMode == 1)
                {
                    this.Invalidate();
                    using (Graphics g = this.CreateGraphics()) SerifuBox_Paint(this, new PaintEventArgs(g, ClientRectangle));
                }
            }
        }

        /// <summary>
        /// マウスが離された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_MouseUp(object sender, MouseEventArgs e)
        {
            //ドラッグ終了
            isDraggable = false;

            // A finished resize re-renders the text into a bitmap of the new size. A plain move
            // keeps the existing Image. iSizeMode keeps its value until the next press.
            if (iSizeMode == 1)
                drawString();

            if (iSizeMode == 1)
            {
                // Redraws the focus frame on top of the new Image straight away.
                this.Invalidate();
                using (Graphics g = this.CreateGraphics()) SerifuBox_Paint(this, new PaintEventArgs(g, ClientRectangle));
            }
        }

        /// <summary>
        /// セリフの描画処理
        /// </summary>
        private void drawString()
        {
            // The bitmap matches the current control size, so the text is laid out for this size
            // only.
            Bitmap img = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(img);

            // Example: a 200×100 box with 10-pixel margins gives a 180×80 text area at (10,10).
            RectangleF rectRange = new
                RectangleF(spX, spY, this.Width - (spX * 2), this.Height - (spY * 2));

            StringFormat sf = new StringFormat();
            // Vertical layout with right-to-left lines: columns start at the right and run
            // leftward.
            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;

            // A new brush is made from color on each call and disposed at the end of this method.
            fontbrush = new System.Drawing.SolidBrush
                (Color.FromArgb(color.A, color.R, color.G, color.B));

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            if (TategakiMode == 1)
            {
                if (iFuchiMode == 0)
                {
                    // Plain vertical text wraps into columns within the margin area.
                    g.DrawString(strSerifu, font, fontbrush, rectRange, sf);
                }
                else
                {
                    // Outlined text: the glyphs become a path, a 3-pixel pen strokes it, and a
                    // fill then covers the inner half of the stroke, so an outline shows around
                    // each glyph.
                    System.Drawing.Drawing2D.SmoothingMode oldMode = g.SmoothingMode;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    System.Drawing.Drawing2D.CompositingQuality oldCompositingQuality = g.CompositingQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    // The path origin is the top-right corner of the text area. Example: area
                    // (10,10,180,80) gives (190,10). Because the text is laid out from a point,
                    // not a rectangle, outlined text does not wrap to the area.
                    System.Drawing.Point pp = new Point((int)(rectRange.X + rectRange.Width), (int)(rectRange.Y));
                    // Style 0 is FontStyle.Regular, whatever the font's own style is.
                    path.AddString(strSerifu, font.FontFamily, 0, font.Size, pp, sf);

                    System.Drawing.Pen p;

                    // Mode 1 draws a white outline around text in color; mode 2 swaps them, with
                    // an outline in color around white text.
                    if (iFuchiMode == 1)
                    {
                        p = new Pen(System.Drawing.Color.White, 3);
                    }
                    else
                    {
                        p = new Pen(color, 3);
                    }

                    // The stroke goes first and the fill second, so the fill sits over the inner
                    // side of the outline.
                    g.DrawPath(p, path);

                    System.Drawing.Brush fb;
                    if (iFuchiMode == 1)
                    {
                        fb = new
                            System.Drawing.SolidBrush(color);
                    }
                    else
                    {
                        fb = new
                            System.Drawing.SolidBrush(Color.White);
                    }

                    g.FillPath(fb, path);

                    // The pen, path and fill brush are made per call and released here.
                    p.Dispose();
                    path.Dispose();
                    fb.Dispose();
                    g.SmoothingMode = oldMode;
                    g.CompositingQuality = oldCompositingQuality;
                }
            }
            else
            {
                if (iFuchiMode == 0)
                {
                    // Plain horizontal text wraps within the margin rectangle.
                    g.DrawString(strSerifu, font, fontbrush, rectRange);
                }
                else
                {
                    System.Drawing.Drawing2D.SmoothingMode oldMode = g.SmoothingMode;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    System.Drawing.Drawing2D.CompositingQuality oldCompositingQuality = g.CompositingQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    // Outlined horizontal text starts at the top-left of the text area and, being
                    // laid out from a point, does not wrap.
                    System.Drawing.Point pp = new Point((int)rectRange.X, (int)rectRange.Y);
                    path.AddString(strSerifu, font.FontFamily, 0, font.Size, pp, StringFormat.GenericDefault);

                    System.Drawing.Pen p;

                    // Same colour choice as the vertical branch: mode 1 gives a white outline and
                    // a fill in color; mode 2 is the reverse.
                    if (iFuchiMode == 1)
                    {
                        p = new Pen(System.Drawing.Color.White, 3);
                    }
                    else
                    {
                        p = new Pen(color, 3);
                    }

                    g.DrawPath(p, path);

                    System.Drawing.Brush fb;

                    if (iFuchiMode == 1)
                    {
                        fb = new
                            System.Drawing.SolidBrush(color);
                    }
                    else
                    {
                        fb = new
                            System.Drawing.SolidBrush(Color.White);
                    }

                    g.FillPath(fb, path);

                    p.Dispose();
                    path.Dispose();
                    fb.Dispose();
                    g.SmoothingMode = oldMode;
                    g.CompositingQuality = oldCompositingQuality;
                }
            }

            // Only the brush, format and Graphics made in this call are released. font stays with
            // the box, and edit_string shares it with AppSettings.
            fontbrush.Dispose();
            sf.Dispose();
            g.Dispose();

            // Assigning Image replaces the shown rendering, and the earlier one is released. The
            // text is never painted in OnPaint.
            Image old = this.Image;
            this.Image = img;
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// zオーダーの処理
        /// </summary>
        private void z_order()
        {
            // Puts the box on top of its siblings in the parent, above overlapping boxes.
            this.BringToFront();
        }

        /// <summary>
        /// 台詞の削除
        /// </summary>
        private void delete_object()
        {
            // This requires the box to have a Parent. Removing it from Controls does not dispose
            // it, so that follows.
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// 枠線を表示しない
        /// </summary>
        private void erase_box()
        {
            // Changes only the control's own border. The dotted focus frame from SerifuBox_Paint
            // is separate and depends on focus.
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// 枠線を表示する
        /// </summary>
        private void draw_box()
        {
            // This is the border style the box starts with, set in InitializeComponent.
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// セリフの編集
        /// </summary>
        private void edit_string()
        {
            // Values pass to the dialog through shared AppSettings fields. iCancelSerifu starts at
            // 0, and any other value after the dialog means the edit was cancelled.
            AppSettings.strSerifu = strSerifu;
            AppSettings.font = font;
            AppSettings.color = color;
            AppSettings.SerifuMarginX = spX;
            AppSettings.SerifuMarginY = spY;
            AppSettings.iFuchiMode = iFuchiMode;
            AppSettings.iCancelSerifu = 0;

            SerifuEditForm frm = new SerifuEditForm();
            // ShowDialog blocks until the dialog closes, so the fields read below hold what it
            // left.
            frm.ShowDialog();
            frm.Dispose();

            // On 0, every edited value is copied back and the text is re-rendered at the current
            // size. Otherwise the box is unchanged. TategakiMode is not part of the exchange.
            if (AppSettings.iCancelSerifu == 0)
            {
                this.spX = AppSettings.SerifuMarginX;
                this.spY = AppSettings.SerifuMarginY;
                this.strSerifu = AppSettings.strSerifu;
                this.font = AppSettings.font;
                this.color = AppSettings.color;
                iFuchiMode = AppSettings.iFuchiMode;
                drawString();
            }
        }

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerifuBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // These keys arrive while the box has focus, which MouseDown gives it.
            if (e.KeyCode == System.Windows.Forms.Keys.Z)
            {
                z_order();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Removes and disposes the box; nothing after this call touches the control.
                delete_object();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Q)
            {
                erase_box();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.A)
            {
                draw_box();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.E)
            {
                // Opens the edit dialog modally and re-renders the text if the edit is accepted.
                edit_string();
            }
        }

        /// <summary>Ｚオーダー</summary>
        private void menuZOrder_Click(object sender, EventArgs e)
        {
            // Each menu handler calls the same action as its key, through the context menu
            // assigned in InitializeComponent.
            z_order();
        }

        /// <summary>削除</summary>
        private void menuDeleteObject_Click(object sender, EventArgs e)
        {
            delete_object();
        }

        /// <summary>枠線を表示しない</summary>
        private void menuEraseBox_Click(object sender, EventArgs e)
        {
            erase_box();
        }

        /// <summary>枠線を表示する</summary>
        private void menuDrawBox_Click(object sender, EventArgs e)
        {
            draw_box();
        }

        /// <summary>セリフの編集</summary>
        private void menuEditString_Click(object sender, EventArgs e)
        {
            edit_string();
        }

        /// <summary>
        /// 使用しているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts, including the context menu held by components, are released only on
            // an explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class then releases the control itself and its window handle.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuEraseBox = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawBox = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuZOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditString = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEraseBox,
            this.menuDrawBox,
            this.toolStripSeparator1,
            this.menuZOrder,
            this.toolStripSeparator3,
            this.menuDeleteObject,
            this.toolStripSeparator2,
            this.menuEditString});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(270, 132);
            // 
            // menuEraseBox
            // 
            this.menuEraseBox.Name = "menuEraseBox";
            this.menuEraseBox.Size = new System.Drawing.Size(269, 22);
            this.menuEraseBox.Text = "枠線を表示しない(Q)";
            this.menuEraseBox.Click += new System.EventHandler(this.menuEraseBox_Click);
            // 
            // menuDrawBox
            // 
            this.menuDrawBox.Name = "menuDrawBox";
            this.menuDrawBox.Size = new System.Drawing.Size(269, 22);
            this.menuDrawBox.Text = "枠線を表示する(A)";
            this.menuDrawBox.Click += new System.EventHandler(this.menuDrawBox_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(266, 6);
            // 
            // menuZOrder
            // 
            this.menuZOrder.Name = "menuZOrder";
            this.menuZOrder.Size = new System.Drawing.Size(269, 22);
            this.menuZOrder.Text = "選択した部品を画面の一番上にする（Z)";
            this.menuZOrder.Click += new System.EventHandler(this.menuZOrder_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(266, 6);
            // 
            // menuDeleteObject
            // 
            this.menuDeleteObject.Name = "menuDeleteObject";
            this.menuDeleteObject.Size = new System.Drawing.Size(269, 22);
            this.menuDeleteObject.Text = "選択した台詞を削除する";
            this.menuDeleteObject.Click += new System.EventHandler(this.menuDeleteObject_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(266, 6);
            // 
            // menuEditString
            // 
            this.menuEditString.Name = "menuEditString";
            this.menuEditString.Size = new System.Drawing.Size(269, 22);
            this.menuEditString.Text = "台詞の編集(E)";
            this.menuEditString.Click += new System.EventHandler(this.menuEditString_Click);
            // 
            // SerifuBox
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SerifuBox_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SerifuBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SerifuBox_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SerifuBox_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SerifuBox_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
