/*
 * A PictureBox that the user moves and resizes on its parent by dragging, fills with an image by
 * dragging a file onto it, and edits through shortcut keys or its context menu. Mouse down records
 * the grab point and picks either a move or a resize of one or two edges, and mouse move applies
 * that choice until mouse up. Focus changes set bFocus, which the paint handler reads to draw a
 * dotted frame when AppSettings.wakuMode is 1. Mouse down also stores the box in
 * AppSettings.pFukidasi, and deleting the box sets that field back to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace EasyComicTool {
    public partial class FukidasiBox : PictureBox {
        /// <summary>
        /// Set by mouse down and cleared by mouse up; mouse move does nothing while it is false.
        /// </summary>
        private Boolean isDraggable;
        /// <summary>
        /// Grab point in client coordinates, the anchor from which each mouse move measures its
        /// offset.
        /// </summary>
        private Point point;
        /// <summary>
        /// 1 when the press began a resize, 0 for a plain move.
        /// </summary>
        private int iSizeMode;
        /// <summary>
        /// Horizontal edge being dragged: 0 none, 1 right, 2 left; iHeightMode uses 1 for the
        /// bottom edge and 2 for the top.
        /// </summary>
        private int iWidthMode;
        private int iHeightMode;
        private bool bFocus;
        /// <summary>
        /// Path of the loaded image; while it is empty, a file dragged onto the box is accepted.
        /// </summary>
        private string fname = "";

        public FukidasiBox() {
            InitializeComponent();
            // Focus events are wired here, while the mouse, paint and key events are wired in
            // InitializeComponent.
            GotFocus += new EventHandler(FukidasiBox_GotFocus);
            LostFocus += new EventHandler(FukidasiBox_LostFocus);
        }

        public void check() {
        }

        private void FukidasiBox_GotFocus(System.Object sender, EventArgs e) {
            bFocus = true;
            this.Invalidate();
            // Invalidate queues a full repaint, and the direct call draws the frame at once,
            // passing the whole client rectangle so the paint handler's origin check passes.
            using (Graphics g = this.CreateGraphics()) FukidasiBox_Paint(this, new PaintEventArgs(g, this.ClientRectangle));
        }
        private void FukidasiBox_LostFocus(System.Object sender, EventArgs e) {
            bFocus = false;
            this.Invalidate();
            // With bFocus false the direct call draws nothing, so the frame is removed by the
            // queued repaint.
            using (Graphics g = this.CreateGraphics()) FukidasiBox_Paint(this, new PaintEventArgs(g, this.ClientRectangle));
        }
        private void FukidasiBox_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e) {
            if ((AppSettings.wakuMode == 1)) {
                // The frame is drawn only when the clip starts at the origin, so repainting a part
                // of the box away from its top-left corner adds no frame.
                if ((e.ClipRectangle.X == 0)) {
                    if (((e.ClipRectangle.Y == 0)
                                && (bFocus == true))) {
                        // Inset by 2 px; on a 100x50 box the frame spans x 2 to 97 and y 2 to 47,
                        // because DrawRectangle covers width plus one pixel.
                        Rectangle rect = new Rectangle(2, 2, (e.ClipRectangle.Width - 5), (e.ClipRectangle.Height - 5));
                        Graphics g = e.Graphics;
                        Pen pen = new Pen(Color.Black, 1);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        g.DrawRectangle(pen, rect);
                        pen.Dispose();
                    }
                }
            }
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) {
            base.OnPaint(pe);
        }
        private void FukidasiBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Focus lets PreviewKeyDown receive the shortcut keys and makes the frame appear.
            this.Focus();
            iWidthMode = 0;
            iHeightMode = 0;
            iSizeMode = 0;
            AppSettings.pFukidasi = this;
            isDraggable = true;
            point.X = e.X;
            point.Y = e.Y;
            // A press within 15 px of the right or bottom edge starts a resize; on a 100x50 box
            // that means x above 85 or y above 35, and a press in that corner sets both modes.
            if (((e.X > (this.Size.Width - 15))
                        || (e.Y > (this.Size.Height - 15)))) {
                iSizeMode = 1;
                if ((e.X > (this.Size.Width - 15))) {
                    iWidthMode = 1;
                }
                if ((e.Y > (this.Size.Height - 15))) {
                    iHeightMode = 1;
                }
            }
            // A press within 15 px of the left or top edge also starts a resize. This check runs
            // second, so on a box narrower than 30 px it overrides the right or bottom mode with 2.
            if (((e.X 
                        <= (this.ClientRectangle.Location.X + 15))
                        || (e.Y 
                        <= (this.ClientRectangle.Location.Y + 15)))) {
                iSizeMode = 1;
                if ((e.X 
                            <= (this.ClientRectangle.Location.X + 15))) {
                    iWidthMode = 2;
                }
                if ((e.Y 
                            <= (this.ClientRectangle.Location.Y + 15))) {
                    iHeightMode = 2;
                }
            }
        }
        
        private void FukidasiBox_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            if ((this.isDraggable == false)) {
                return;
            }
            if ((iSizeMode == 1)) {
                if ((iWidthMode == 1)) {
                    // Right edge: dragging from x 90 to x 95 adds 5, so a width of 100 becomes
                    // 105.
                    this.Width = (this.Width + (e.X - point.X));
                }
                if ((iHeightMode == 1)) {
                    this.Height = (this.Height 
                                + (e.Y - point.Y));
                }
                if ((iWidthMode == 2)) {
                    Point p = new Point(this.Location.X, this.Location.Y);
                    // Left edge: moving from x 5 to x -3 shifts the box 8 px left and widens it by
                    // 8, so the right edge stays where it was.
                    p.X = (p.X - (point.X - e.X));
                    this.Location = p;
                    this.Width = (this.Width 
                                + (point.X - e.X));
                }
                if ((iHeightMode == 2)) {
                    Point p = new Point(this.Location.X, this.Location.Y);
                    p.Y = (p.Y - (point.Y - e.Y));
                    this.Location = p;
                    this.Height = (this.Height 
                                + (point.Y - e.Y));
                }
                // For the right or bottom edge the grab point travels with the edge, so the anchor
                // moves and each move adds just the new offset. A left or top edge moves the box
                // with the cursor, as a plain move does, so that anchor stays.
                if (iWidthMode != 2) point.X = e.X;
                if (iHeightMode != 2) point.Y = e.Y;
            }
            else {
                if (this.isDraggable == true) {
                    // Plain move: the box shifts by the cursor offset, and the anchor is left
                    // unchanged because the box follows the cursor.
                    this.Left = (this.Left + (e.X - point.X));
                    this.Top = (this.Top + (e.Y - point.Y));
                }
            }
            if ((iSizeMode == 1)) {
                if (((iWidthMode == 1)
                            || (iHeightMode == 1))) {
                    this.Invalidate();
                    using (Graphics g = this.CreateGraphics()) FukidasiBox_Paint(this, new PaintEventArgs(g, this.ClientRectangle));
                }
            }
        }
        private void FukidasiBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.isDraggable = false;
            // After a resize, the frame is redrawn at the final size.
            if ((iSizeMode == 1)) {
                this.Invalidate();
                using (Graphics g = this.CreateGraphics()) FukidasiBox_Paint(this, new PaintEventArgs(g, this.ClientRectangle));
            }
        }
        private void FukidasiBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            // Only the first drag onto an empty box sets the image, and the file is loaded as soon
            // as the drag enters, before any drop; later drags are ignored until the image is
            // cleared.
            if(fname.Equals("")){
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // GetData gives null when the drag carries no file list.
                if (files == null || files.Length == 0) {
                    return;
                }
                // When several files are dragged, only the first is used.
                fname = files[0];
                this.ImageLocation = fname;
            }
        }

        private void clear_image() {
            // Emptying fname lets the next dragged file load.
            this.fname = "";
            this.Image = null;
        }
        private void z_order() {
            this.BringToFront();
        }
        private void delete_object() {
            // The box is removed from its parent and the shared selection is cleared before
            // disposal, so AppSettings.pFukidasi does not keep pointing at a disposed control.
            this.Parent.Controls.Remove(this);
            AppSettings.pFukidasi = null;
            this.Dispose();
        }
        private void erase_box() {
            this.BorderStyle = BorderStyle.None;
        }
        private void draw_box() {
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// The keys match the letters shown in the context menu items; they arrive only while the
        /// box has focus, which a mouse press gives it.
        /// </summary>
        private void FukidasiBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)  {
           
            if (e.KeyCode == Keys.C) {
                clear_image();
            } else if (e.KeyCode == Keys.Z) {
                z_order();
            } else if (e.KeyCode == Keys.Delete) {
                delete_object();
            } else if (e.KeyCode == Keys.Q) {
                erase_box();
            } else if (e.KeyCode == Keys.A) {
                draw_box();
            }
        }
        private void menuClearImage_Click(object sender, EventArgs e) {
            clear_image();
        }
        private void menuZOrder_Click(object sender, EventArgs e) {
            z_order();
        }
        private void menuDeleteObject_Click(object sender, EventArgs e) {
            delete_object();
        }
        private void menuEraseBox_Click(object sender, EventArgs e) {
            erase_box();
        }
        private void menuDrawBox_Click(object sender, EventArgs e) {
            draw_box();
        }
    }
}
