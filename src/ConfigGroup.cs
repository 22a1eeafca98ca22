/*
 * Empty configuration form of fixed client size. Its Load handler does nothing, and
 * InitializeComponent only sets the size and name and wires that handler.
 */
using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    public class ConfigGroup : Form
    {
        public ConfigGroup()
        {
            InitializeComponent();
        }
        private void ConfigGroup_Load(object sender, EventArgs e)
        {

        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigGroup
            // 
            this.ClientSize = new System.Drawing.Size(586, 481);
            this.Name = "ConfigGroup";
            this.Load += new System.EventHandler(this.ConfigGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();



        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
    }

}
