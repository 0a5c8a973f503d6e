/*
 * Shows one image file inside a movable, resizable frame on a parent form, and lets the user pan,
 * scale, refit, replace or delete it. The mouse press picks the gesture: Ctrl pans the image, a
 * press within 15 pixels of an edge resizes the frame, and a press anywhere else moves it. The
 * press handler stores this choice in mode fields, which the move and release handlers read. Each
 * load, pan, zoom and fit goes through draw_image, which rereads the file at fname and renders it
 * at the stored offset and zoom. Keys and context-menu items reach the same private actions, and
 * AppSettings supplies the border mode, save folder, file format and editor path, and receives the
 * selected frame in pParent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace EasyComicTool
{
	public class ImagePictureBox : System.Windows.Forms.PictureBox
	{
		private PictureBox pictureBox1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuZoomUp;
		private System.Windows.Forms.ToolStripMenuItem menuZoomDown;
		private System.Windows.Forms.ToolStripMenuItem menuDefaultSize;
		private System.Windows.Forms.ToolStripMenuItem menuClearImage;
		private System.Windows.Forms.ToolStripMenuItem menuZOrder;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteObject;
		private System.Windows.Forms.ToolStripMenuItem menuEraseBox;
		private System.Windows.Forms.ToolStripMenuItem menuDrawBox;
		private System.Windows.Forms.ToolStripMenuItem menuNewImage;
		private System.Windows.Forms.ToolStripMenuItem menuEditImage;
		private System.Windows.Forms.ToolStripMenuItem menuMoveHelp;
		private System.Windows.Forms.ToolStripMenuItem menuDefaultWidth;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem menuDropHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem menuDefaultOriginal;
		private System.Windows.Forms.ToolStripMenuItem menuSizeEnable;
		private System.Windows.Forms.ToolStripMenuItem menuDefaultOriginal0;
       
		/// <summary>
		/// True from a mouse press until its release; a press on an edge of a fixed frame leaves it
		/// false, so the move handler ignores that whole drag.
		/// </summary>
		private	bool	isDraggable;
		/// <summary>
		/// Cursor position at the press, in client coordinates; during a right or bottom edge
		/// resize it is advanced after each move, so each move adds only its own delta.
		/// </summary>
		private	Point   point;
		/// <summary>
		/// 1 when the press landed within 15 pixels of an edge, which makes the drag resize the
		/// frame instead of moving it.
		/// </summary>
		private	int     iSizeMode;

		/// <summary>
		/// 0 for no change, 1 to drag the right edge, 2 to drag the left edge; iHeightMode uses 1
		/// for the bottom edge and 2 for the top edge.
		/// </summary>
		private	int     iWidthMode;
		private	int     iHeightMode;
		/// <summary>
		/// 1 when Ctrl was held at the press, so the drag pans the image inside the frame; 0 moves
		/// or resizes the frame.
		/// </summary>
		private	int     iImageMode;
		/// <summary>
		/// Committed image offset in pixels, used by every redraw after a pan; the pan's running
		/// offset goes to iix0 and iiy0 and is copied here on release.
		/// </summary>
		private	int     iix;
		private	int     iiy;

		private	int     iix0;
		private	int     iiy0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Path of the shown file; an empty string means the frame is empty, and most actions then
		/// return at once.
		/// </summary>
		public	string  fname = "";
		/// <summary>
		/// Scale from source pixels to drawn pixels: 1.0 draws the file at its own size, and the
		/// fit actions set it to a frame-to-image ratio.
		/// </summary>
		private	double  dZoom = 1.0;
		private	double  dZoom0 = 1.0;
		/// <summary>
		/// Set by the focus handlers; the paint handler draws the dotted selection frame only while
		/// it is true.
		/// </summary>
		private	bool	bFocus;

		/// <summary>
		/// 1 after default_original: edge presses then do nothing, and a drop may replace a file
		/// that is already loaded. size_enable sets it back to 0.
		/// </summary>
		public	int		iFixMode;
		public	ImagePictureBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The focus events are hooked here rather than in InitializeComponent; both handlers
			// repaint at once so the dotted frame follows the focus.
			this.GotFocus  += new System.EventHandler(ImagePictureBox_GotFocus);
			this.LostFocus += new System.EventHandler(ImagePictureBox_LostFocus);
		}

		public void check()
		{
		}
		private void ImagePictureBox_GotFocus(object sender, System.EventArgs e)
		{
			bFocus = true;
			this.Invalidate();
			// Invalidate only queues a repaint, so this call draws the focus frame straight away
			// on a surface from CreateGraphics.
			using (Graphics g = this.CreateGraphics()) this.ImagePictureBox_Paint( this, new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));

		}
		private void ImagePictureBox_LostFocus(object sender, System.EventArgs e)
		{
			bFocus = false;
			this.Invalidate();
			// With bFocus now false this direct call draws nothing; it is the queued repaint from
			// Invalidate that removes the frame.
			using (Graphics g = this.CreateGraphics()) this.ImagePictureBox_Paint( this, new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			// PictureBox draws the image and then raises Paint, so the dotted frame from the Paint
			// handler lands on top of the image.
			base.OnPaint(pe);
		}
		private void ImagePictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (AppSettings.wakuMode == 1)
			{
				// Only a repaint whose clip starts at the control's origin draws the frame,
				// because the rectangle is sized from the clip and not from the control.
				if (e.ClipRectangle.X==0)
				{
					if (e.ClipRectangle.Y==0)
					{
						if (bFocus == true)
						{
					       
							// Inset by 2 pixels; for a 300 by 200 clip this gives a 295 by 195
							// rectangle from (2,2), whose right edge sits at x 297.
							Rectangle rect = new Rectangle( 2, 2, e.ClipRectangle.Width -5, e.ClipRectangle.Height -5);
							Graphics g = e.Graphics;

							Pen		p   = new Pen( Color.Black);
							p.Width     = 1.0F;
							p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							g.DrawRectangle( p,  rect);
							p.Dispose();
						}
					}
				}
			}
		}
		private void ImagePictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Focus();
			// Records this frame in the shared AppSettings.pParent so other code can act on the
			// frame last pressed.
			AppSettings.pParent = this;
			//0には自動で戻すべき
			iWidthMode = 0;
			iHeightMode = 0;

			iSizeMode = 0;
			this.isDraggable = true;

			if( (Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control ) { 
				iImageMode =1;
			} else {
				iImageMode =0;
			}

			if (iImageMode == 0)
			{
				point.X = e.X;
				point.Y = e.Y;

                //サイズ設定モードの判定
				if ((e.X > this.Size.Width - 15) || (e.Y > this.Size.Height - 15)){
					iSizeMode=1;
					if (e.X > this.Size.Width - 15){
						iWidthMode=1;
					}
					if (e.Y > this.Size.Height - 15){
						iHeightMode=1;
					}
				}

				//幅を変更可能にする指示
				if ((e.X <= this.ClientRectangle.Location.X + 15) || (e.Y <= this.ClientRectangle.Location.Y + 15))
				{
					iSizeMode=1;
					if (e.X <= this.ClientRectangle.Location.X + 15){
						iWidthMode=2;
					}
					if (e.Y <= this.ClientRectangle.Location.Y + 15){
						iHeightMode=2;
					}
				}
			} else if (iImageMode == 1)
			{
				point.X = e.X;
				point.Y = e.Y;

			}
			// In a fixed frame an edge press cancels the drag entirely, so the frame neither
			// resizes nor moves.
			if (iSizeMode == 1 && iFixMode == 1)
			{
				this.isDraggable = false;
			}
		}

		private void ImagePictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point p;

			if(!this.isDraggable)
				return;

			if (iImageMode == 0)
			{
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
					if (iWidthMode == 2)
					{
						// A left-edge drag moves the frame and widens it by the same amount; a
						// press at x 5 dragged to x -5 moves Left by -10 and adds 10 to Width, so
						// the right edge stays put.
						p = new Point(this.Location.X, this.Location.Y);
						p.X = p.X - (point.X - e.X);
						this.Location = p;

						this.Width += point.X - e.X;
					}
					if (iHeightMode == 2)
					{
						p = new Point(this.Location.X, this.Location.Y);
						p.Y = p.Y - (point.Y - e.Y);
						this.Location = p;
						this.Height += point.Y - e.Y;
					}
					// The press point follows a right or bottom edge only: a left or top edge moves
					// the control with the cursor, so there it stays, as in a plain move.
					if (iWidthMode != 2) point.X = e.X;
					if (iHeightMode != 2) point.Y = e.Y;

				} else if (this.isDraggable)
				{
					// The cursor stays at the same client position as the frame follows it, so the
					// press point is kept as is.
					this.Left += e.X - point.X;
					this.Top  += e.Y - point.Y;
				}
			} else if (iImageMode == 1)
			{
				//iImageModeが1
				draw_image(e.X - point.X + iix, e.Y - point.Y + iiy, this.dZoom);
				// The pan draws from the press delta plus the committed offset: with iix 20, a
				// press at x 100 and the cursor at x 130, the image draws at x 50, which is stored
				// here until release.
				iix0 =  e.X - point.X + iix;
				iiy0 =  e.Y - point.Y + iiy;
			}

			if (iSizeMode == 1){
				// Only right or bottom resizing repaints on each move; left and top resizes move
				// the frame, and those repaint through the layout change.
				if (iWidthMode == 1 || iHeightMode == 1)
				{
					this.Invalidate();
					using (Graphics g = this.CreateGraphics()) this.ImagePictureBox_Paint( this, new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));
				}
			}
				
		}

		private void ImagePictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isDraggable = false;

			if (iImageMode == 0)
			{

			} else if (iImageMode == 1)
			{
				
				// Commits the pan offset, so later zooms and fits redraw the image where the pan
				// left it.
				iix = iix0;
				iiy = iiy0;
			}


			if (iSizeMode == 1){
				this.Invalidate();
				using (Graphics g = this.CreateGraphics()) this.ImagePictureBox_Paint( this, new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));
			}
		}

		/// <summary>
		/// Public entry for loading a file: it fits the image to the frame height and draws it at
		/// offset (0,0). The file is opened only to read its height and is disposed at once.
		/// </summary>
		public void changeFile(string  fname0)
		{
			dZoom = 1.0;
			this.fname = fname0;

            System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);

			// For a frame 200 high and an image 800 high, this gives a zoom of 0.25.
			dZoom = (double) (this.Height) / (double)(image0.Height);
			dZoom0 = dZoom;
			image0.Dispose();

			draw_image(0, 0, this.dZoom);
		}

		private void ImagePictureBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Loads on DragEnter rather than DragDrop. A drop is accepted only while the frame is
			// empty or fixed, and only the first dropped path is used.
			if (fname.Equals("") || (this.iFixMode == 1))
			{
				string[] filename = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				// A path that contains the marker text is skipped.
				if (filename == null || filename.Length == 0 || filename[0].IndexOf("素材画像") != -1){
					return;
				}

				// A file that is not an image is ignored too, and the frame keeps what it shows.
				System.Drawing.Image image0;
				try
				{
					image0 = System.Drawing.Image.FromFile(filename[0]);
				}
				catch (OutOfMemoryException)
				{
					return;
				}

				dZoom = 1.0;
				this.fname = filename[0];

				dZoom = (double) (this.Height) / (double)(image0.Height);
				dZoom0 = dZoom;
				image0.Dispose();

				draw_image(0,0, this.dZoom);
			}
		}

		/// <summary>
		/// Reloads the file on each call and draws it into a new bitmap four times the source width
		/// and height. Anything placed beyond that area by the offset or zoom is clipped; for a 400
		/// by 300 source at zoom 0.5 and offset (10,10), a 200 by 150 image lands in a 1600 by 1200
		/// bitmap.
		/// </summary>
		private void draw_image(int  ix, int iy, double  Zoom)
		{
			if (fname.Equals(""))
				return;
			System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);
			Bitmap img   = new Bitmap(image0.Width * 4, image0.Height * 4);

			Graphics  g  = Graphics.FromImage(img);
			g.DrawImage(image0, ix, iy, (int)(image0.Width  * Zoom), 
				(int)(image0.Height * Zoom));
			// Disposing the source right after drawing releases the file that FromFile holds open,
			// so an external editor can save over it.
			image0.Dispose();
			g.Dispose();

			// The new bitmap is assigned before the old one is disposed, so the PictureBox never
			// holds a disposed image.
			System.Drawing.Image old = this.Image;
			this.Image = img;
			if (old != null) old.Dispose();

		}

		private	void zoom_up()
		{
			// Each step changes the scale by 0.1 of source size, so 0.25 becomes 0.35. The image
			// redraws at the committed pan offset.
			this.dZoom +=  0.1;
			draw_image(this.iix, this.iiy, this.dZoom);
		}
		private	void zoom_down()
		{
			this.dZoom -=  0.1;
			draw_image(this.iix, this.iiy, this.dZoom);
		}
		private	void size_enable()
		{
			this.iFixMode =0;
		}
		/// <summary>
		/// Resizes the frame to the source's pixel size and draws at zoom 1.0, leaving the fixed
		/// mode and the border as they are.
		/// </summary>
		private	void default_original0()
		{
			if (fname.Equals(""))
				return;
			System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);

			this.Width  = image0.Width;
			this.Height = image0.Height;
			this.dZoom  = 1.0;
			dZoom0 = dZoom;
			image0.Dispose();
			draw_image(this.iix, this.iiy, this.dZoom);
		}
		/// <summary>
		/// Like default_original0, but it also removes the border and sets fixed mode, so the frame
		/// keeps its new size until size_enable is called.
		/// </summary>
		public	void default_original()
		{
			if (fname.Equals(""))
			{
				MessageBox.Show( "画像ファイルをドラッグ＆ドロップしてください", "EasyComicTool" );
				return;
			}
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;

			System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);

			this.Width  = image0.Width;
			this.Height = image0.Height;
			this.dZoom  = 1.0;
			dZoom0 = dZoom;
			image0.Dispose();
			this.iFixMode =1;
			draw_image(this.iix, this.iiy, this.dZoom);
		}
		/// <summary>
		/// Refits the zoom to the frame height without resizing the frame; default_width below does
		/// the same with the widths.
		/// </summary>
		private	void default_size()
		{
			if (fname.Equals(""))
				return;
			System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);

			this.dZoom = (double)(this.Height) / (double)(image0.Height);
			dZoom0 = dZoom;
			image0.Dispose();
			draw_image(this.iix, this.iiy, this.dZoom);
			
		}
		private	void default_width()
		{
			if (fname.Equals(""))
				return;
			System.Drawing.Image image0 = System.Drawing.Image.FromFile(fname);

			this.dZoom = (double)(this.Width) / (double)(image0.Width);
			dZoom0 = dZoom;
			image0.Dispose();
			draw_image(this.iix, this.iiy, this.dZoom);
			
		}
		public	void clear_image()
		{
			// Only the file and zoom are reset; the pan offset in iix and iiy carries over to the
			// next image.
			this.fname = "";
			this.Image = null;
			this.dZoom = 1.0;
			dZoom0 = 1.0;
		}
		/// <summary>
		/// Removes the frame from its parent and clears the shared selection before disposing it.
		/// Nothing may touch this control after the call.
		/// </summary>
		private	void delete_object()
		{
			this.Parent.Controls.Remove(this);
			AppSettings.pParent = null;
			this.Dispose();
		}
		private	void erase_box()
		{
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}
		private	void draw_box()
		{
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}
		/// <summary>
		/// Only for an empty frame: it saves a white image the size of the client area and opens it
		/// in the external editor. The image is not drawn here; it appears at the next redraw, such
		/// as a zoom or fit.
		/// </summary>
		private	void new_image()
		{
			if (fname.Equals(""))
			{
				try
				{
					System.IO.Directory.CreateDirectory( AppSettings.namedir );
				}catch{}
				string fdate;
				System.DateTime mDate = System.DateTime.Now;
				int iHour  = mDate.Hour;
				int iMin   = mDate.Minute;
				int iSec   = mDate.Second;

				string sHour  = iHour.ToString("00");
				string sMin   = iMin.ToString("00");
				string sSec   = iSec.ToString("00");
				
				// The name is the time as HHmmss, so 14:05:09 gives 140509. Two calls within the
				// same second produce the same path.
				fdate = sHour + sMin + sSec;

				System.Drawing.Rectangle	r = this.ClientRectangle;


				Bitmap   imgBase = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				Graphics g   = Graphics.FromImage( imgBase);

				g.FillRectangle(System.Drawing.Brushes.White, g.VisibleClipBounds);
    			string fnamebase;
				switch(AppSettings.iImageMode)
				{
					case 0:
						fnamebase = Path.Combine(AppSettings.namedir, fdate + ".png");
						imgBase.Save(fnamebase,  System.Drawing.Imaging.ImageFormat.Png);
						break;
					case 1:
						fnamebase = Path.Combine(AppSettings.namedir, fdate + ".jpg");
						imgBase.Save(fnamebase,  System.Drawing.Imaging.ImageFormat.Jpeg);
						break;
					default:
						fnamebase = Path.Combine(AppSettings.namedir, fdate + ".png");
						imgBase.Save(fnamebase,  System.Drawing.Imaging.ImageFormat.Png);
						break;
				}

				g.Dispose();
				imgBase.Dispose();
				this.fname = fnamebase;

				System.Diagnostics.ProcessStartInfo pinfo = 
					new System.Diagnostics.ProcessStartInfo();

				// The path is wrapped in quotes so that a folder containing spaces reaches the
				// editor as one argument.
				pinfo.FileName = AppSettings.strPaint;

				string arg =  "\"" + this.fname + "\"";
				pinfo.Arguments = arg;
				System.Diagnostics.Process.Start( pinfo);
			}
		}
		/// <summary>
		/// Opens the current file in the external editor. Edits show only after a later redraw,
		/// because draw_image rereads the file.
		/// </summary>
		private	void edit_image()
		{
			if (!fname.Equals(""))
			{
				System.Diagnostics.ProcessStartInfo pinfo = 
					new System.Diagnostics.ProcessStartInfo();

				pinfo.FileName = AppSettings.strPaint;

				string arg =  "\"" + this.fname + "\"";
				pinfo.Arguments = arg;
				System.Diagnostics.Process.Start( pinfo);
			}
		}
		/// <summary>
		/// The X key refits the image to the frame height. The menu's z-order item and the Z key
		/// call BringToFront.
		/// </summary>
		private	void default_height()
		{
			this.default_size();
		}

		/// <summary>
		/// Each key runs one action and returns; the checks run top to bottom, so the first
		/// matching key wins.
		/// </summary>
		private void ImagePictureBox_PreviewKeyDown(object sender,  PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode.Equals( Keys.W)){
				this.zoom_up();
				return;
			}
			if (e.KeyCode.Equals( Keys.S)){
				this.zoom_down();
				return;
			}
			if (e.KeyCode.Equals( Keys.X)){
				this.default_height();
				return;
			}
			if (e.KeyCode.Equals( Keys.C)){
				this.clear_image();
				return;
			}
			if (e.KeyCode.Equals( Keys.Z)){
				this.BringToFront();
				return;
			}
			if (e.KeyCode.Equals( Keys.Delete)){
				this.delete_object();
				return;
			}
			if (e.KeyCode.Equals( Keys.Q)){
				this.erase_box();
				return;
			}
			if (e.KeyCode.Equals( Keys.A)){
				this.draw_box();
				return;
			}
			if (e.KeyCode.Equals( Keys.N)){
				this.new_image();
				return;
			}
			if (e.KeyCode.Equals( Keys.E)){
				this.edit_image();
				return;
			}
			if (e.KeyCode.Equals( Keys.V)){
				this.default_width();
				return;
			}
			if (e.KeyCode.Equals( Keys.R)){
				this.default_original();
				return;
			}
			if (e.KeyCode.Equals( Keys.F)){
				this.size_enable();
				return;
			}
			if (e.KeyCode.Equals( Keys.V)){
				this.default_original0();
				return;
			}
		}

		/// <summary>
		/// The menu handlers call the same actions as the keys in PreviewKeyDown.
		/// </summary>
		private void menuZoomUp_Click(object sender, System.EventArgs e)
		{
			this.zoom_up();
		}
		private void menuZoomDown_Click(object sender, System.EventArgs e)
		{
			this.zoom_down();
		}
		private void menuDefaultSize_Click(object sender, System.EventArgs e)
		{
			this.default_size();
		}
		private void menuClearImage_Click(object sender, System.EventArgs e)
		{
			this.clear_image();
		}
		private void menuZOrder_Click(object sender, System.EventArgs e)
		{
			this.BringToFront();
		}
		private void menuDeleteObject_Click(object sender, System.EventArgs e)
		{
			this.delete_object();
		}

		private void menuEraseBox_Click(object sender, System.EventArgs e)
		{
			this.erase_box();
		}

		private void menuDrawBox_Click(object sender, System.EventArgs e)
		{
			this.draw_box();
		}

		private void menuNewImage_Click(object sender, System.EventArgs e)
		{
			this.new_image(); 
		}
		private void menuEditImage_Click(object sender, System.EventArgs e)
		{
			this.edit_image(); 
		}
		private void menuDefaultWidth_Click(object sender, System.EventArgs e)
		{
			this.default_width(); 
		}
		private void menuDefaultOriginal_Click(object sender, System.EventArgs e)
		{
			this.default_original();
		}
		private void menuSizeEnable_Click(object sender, System.EventArgs e)
		{
			this.size_enable();
		}
		private void menuDefaultOriginal0_Click(object sender, System.EventArgs e)
		{
			this.default_original0();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu created in InitializeComponent, so disposing it
			// here also disposes the menu.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuDefaultSize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDefaultWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDefaultOriginal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSizeEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuZoomUp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZoomDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEraseBox = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDrawBox = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuZOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuNewImage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditImage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClearImage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuDropHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMoveHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDefaultOriginal0 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuDefaultSize,
            this.menuDefaultWidth,
            this.menuDefaultOriginal0,
            this.menuDefaultOriginal,
            this.menuSizeEnable,
            this.toolStripSeparator1,
            this.menuZoomUp,
            this.menuZoomDown,
            this.toolStripSeparator2,
            this.menuEraseBox,
            this.menuDrawBox,
            this.toolStripSeparator3,
            this.menuZOrder,
            this.toolStripSeparator5,
            this.menuNewImage,
            this.menuEditImage,
            this.menuClearImage,
            this.toolStripSeparator4,
            this.menuDeleteObject,
            this.toolStripSeparator6,
            this.menuDropHelp,
            this.menuMoveHelp});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(474, 392);
			// 
			// menuDefaultSize
			// 
			this.menuDefaultSize.Name = "menuDefaultSize";
			this.menuDefaultSize.Size = new System.Drawing.Size(473, 22);
			this.menuDefaultSize.Text = "画像サイズをデフォルトにする（コマの高さに合わせる）(X)";
			this.menuDefaultSize.Click += new System.EventHandler(this.menuDefaultSize_Click);
			// 
			// menuDefaultWidth
			// 
			this.menuDefaultWidth.Name = "menuDefaultWidth";
			this.menuDefaultWidth.Size = new System.Drawing.Size(473, 22);
			this.menuDefaultWidth.Text = "画像サイズをコマの幅に合わせる(V)";
			this.menuDefaultWidth.Click += new System.EventHandler(this.menuDefaultWidth_Click);
			// 
			// menuDefaultOriginal
			// 
			this.menuDefaultOriginal.Name = "menuDefaultOriginal";
			this.menuDefaultOriginal.Size = new System.Drawing.Size(473, 22);
			this.menuDefaultOriginal.Text = "（GIFアニメ用）元画像のサイズにウィンドウサイズを合わせ、サイズ変更不可にする(R)";
			this.menuDefaultOriginal.Click += new System.EventHandler(this.menuDefaultOriginal_Click);
			// 
			// menuSizeEnable
			// 
			this.menuSizeEnable.Name = "menuSizeEnable";
			this.menuSizeEnable.Size = new System.Drawing.Size(473, 22);
			this.menuSizeEnable.Text = "（GIFアニメ用）ウィンドウサイズ変更可能に戻す(F)";
			this.menuSizeEnable.Click += new System.EventHandler(this.menuSizeEnable_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(470, 6);
			// 
			// menuZoomUp
			// 
			this.menuZoomUp.Name = "menuZoomUp";
			this.menuZoomUp.Size = new System.Drawing.Size(473, 22);
			this.menuZoomUp.Text = "画像サイズを拡大する(W)";
			this.menuZoomUp.Click += new System.EventHandler(this.menuZoomUp_Click);
			// 
			// menuZoomDown
			// 
			this.menuZoomDown.Name = "menuZoomDown";
			this.menuZoomDown.Size = new System.Drawing.Size(473, 22);
			this.menuZoomDown.Text = "画像サイズを縮小する(S)";
			this.menuZoomDown.Click += new System.EventHandler(this.menuZoomDown_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(470, 6);
			// 
			// menuEraseBox
			// 
			this.menuEraseBox.Name = "menuEraseBox";
			this.menuEraseBox.Size = new System.Drawing.Size(473, 22);
			this.menuEraseBox.Text = "枠線を表示しない(Q)";
			this.menuEraseBox.Click += new System.EventHandler(this.menuEraseBox_Click);
			// 
			// menuDrawBox
			// 
			this.menuDrawBox.Name = "menuDrawBox";
			this.menuDrawBox.Size = new System.Drawing.Size(473, 22);
			this.menuDrawBox.Text = "枠線を表示する(A)";
			this.menuDrawBox.Click += new System.EventHandler(this.menuDrawBox_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(470, 6);
			// 
			// menuZOrder
			// 
			this.menuZOrder.Name = "menuZOrder";
			this.menuZOrder.Size = new System.Drawing.Size(473, 22);
			this.menuZOrder.Text = "選択した部品を画面の一番上にする(Z)";
			this.menuZOrder.Click += new System.EventHandler(this.menuZOrder_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(470, 6);
			// 
			// menuNewImage
			// 
			this.menuNewImage.Name = "menuNewImage";
			this.menuNewImage.Size = new System.Drawing.Size(473, 22);
			this.menuNewImage.Text = "新規画像の作成＆編集(N)";
			this.menuNewImage.Click += new System.EventHandler(this.menuNewImage_Click);
			// 
			// menuEditImage
			// 
			this.menuEditImage.Name = "menuEditImage";
			this.menuEditImage.Size = new System.Drawing.Size(473, 22);
			this.menuEditImage.Text = "画像の編集(E)";
			this.menuEditImage.Click += new System.EventHandler(this.menuEditImage_Click);
			// 
			// menuClearImage
			// 
			this.menuClearImage.Name = "menuClearImage";
			this.menuClearImage.Size = new System.Drawing.Size(473, 22);
			this.menuClearImage.Text = "画像をクリアする(C)";
			this.menuClearImage.Click += new System.EventHandler(this.menuClearImage_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(470, 6);
			// 
			// menuDeleteObject
			// 
			this.menuDeleteObject.Name = "menuDeleteObject";
			this.menuDeleteObject.Size = new System.Drawing.Size(473, 22);
			this.menuDeleteObject.Text = "選択したコマを削除する(Delete)";
			this.menuDeleteObject.Click += new System.EventHandler(this.menuDeleteObject_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(470, 6);
			// 
			// menuDropHelp
			// 
			this.menuDropHelp.Name = "menuDropHelp";
			this.menuDropHelp.Size = new System.Drawing.Size(473, 22);
			this.menuDropHelp.Text = "（※）画像をドラッグ＆ドロップして登録してください";
			// 
			// menuMoveHelp
			// 
			this.menuMoveHelp.Name = "menuMoveHelp";
			this.menuMoveHelp.Size = new System.Drawing.Size(473, 22);
			this.menuMoveHelp.Text = "（※）Ctrlキーを押しながらドラッグすると画像が移動します";
			// 
			// menuDefaultOriginal0
			// 
			this.menuDefaultOriginal0.Name = "menuDefaultOriginal0";
			this.menuDefaultOriginal0.Size = new System.Drawing.Size(473, 22);
			this.menuDefaultOriginal0.Text = "元画像のサイズにウィンドウサイズを合わせる(V)";
			this.menuDefaultOriginal0.Click += new System.EventHandler(this.menuDefaultOriginal0_Click);
			// 
			// ImagePictureBox
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Size = new System.Drawing.Size(300, 200);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ImagePictureBox_DragEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImagePictureBox_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImagePictureBox_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImagePictureBox_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImagePictureBox_MouseUp);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ImagePictureBox_PreviewKeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
