using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace  EasyComicTool {
    partial class FukidasiBox {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuClearImage;
        private System.Windows.Forms.ToolStripMenuItem menuZOrder;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteObject;
        private System.Windows.Forms.ToolStripMenuItem menuEraseBox;
        private System.Windows.Forms.ToolStripMenuItem menuDrawBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuDropHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuEraseBox = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawBox = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuZOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuClearImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDropHelp = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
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
            this.menuClearImage,
            this.toolStripSeparator4,
            this.menuDeleteObject,
            this.toolStripSeparator2,
            this.menuDropHelp});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(313, 160);
            // 
            // menuEraseBox
            // 
            this.menuEraseBox.Name = "menuEraseBox";
            this.menuEraseBox.Size = new System.Drawing.Size(312, 22);
            this.menuEraseBox.Text = "枠線を表示しない(Q)";
            this.menuEraseBox.Click += new System.EventHandler(this.menuEraseBox_Click);
            // 
            // menuDrawBox
            // 
            this.menuDrawBox.Name = "menuDrawBox";
            this.menuDrawBox.Size = new System.Drawing.Size(312, 22);
            this.menuDrawBox.Text = "枠線を表示する(A)";
            this.menuDrawBox.Click += new System.EventHandler(this.menuDrawBox_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(309, 6);
            // 
            // menuZOrder
            // 
            this.menuZOrder.Name = "menuZOrder";
            this.menuZOrder.Size = new System.Drawing.Size(312, 22);
            this.menuZOrder.Text = "選択した部品を画面の一番上にする(Z)";
            this.menuZOrder.Click += new System.EventHandler(this.menuZOrder_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(309, 6);
            // 
            // menuClearImage
            // 
            this.menuClearImage.Name = "menuClearImage";
            this.menuClearImage.Size = new System.Drawing.Size(312, 22);
            this.menuClearImage.Text = "画像をクリアする(C)";
            this.menuClearImage.Click += new System.EventHandler(this.menuClearImage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(309, 6);
            // 
            // menuDeleteObject
            // 
            this.menuDeleteObject.Name = "menuDeleteObject";
            this.menuDeleteObject.Size = new System.Drawing.Size(312, 22);
            this.menuDeleteObject.Text = "選択したフキダシを削除する(Delete)";
            this.menuDeleteObject.Click += new System.EventHandler(this.menuDeleteObject_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(309, 6);
            // 
            // menuDropHelp
            // 
            this.menuDropHelp.Name = "menuDropHelp";
            this.menuDropHelp.Size = new System.Drawing.Size(312, 22);
            this.menuDropHelp.Text = "（※）画像をドラッグ＆ドロップして登録してください";
            // 
            // FukidasiBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FukidasiBox_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FukidasiBox_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FukidasiBox_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FukidasiBox_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FukidasiBox_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FukidasiBox_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }        
}
