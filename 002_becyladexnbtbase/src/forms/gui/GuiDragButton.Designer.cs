namespace be.cyladex.nbtbase.forms.gui {
    partial class GuiDragButton {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuiDragButton));
            this.SuspendLayout();
            // 
            // GuiDragButton
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Name = "GuiDragButton";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormDrag_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormDrag_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.FormDrag_DragOver);
            this.DragLeave += new System.EventHandler(this.FormDrag_DragLeave);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
