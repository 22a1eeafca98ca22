namespace EasyControllApp
{
    partial class ExecModules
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
            this.Modules = new System.Windows.Forms.ListBox();
            this.ConfigModule = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Modules
            // 
            this.Modules.FormattingEnabled = true;
            this.Modules.Location = new System.Drawing.Point(12, 12);
            this.Modules.Name = "Modules";
            this.Modules.Size = new System.Drawing.Size(260, 238);
            this.Modules.TabIndex = 0;
            this.Modules.DoubleClick += new System.EventHandler(this.ConfigModule_Click);
            // 
            // ConfigModule
            // 
            this.ConfigModule.Location = new System.Drawing.Point(12, 258);
            this.ConfigModule.Name = "ConfigModule";
            this.ConfigModule.Size = new System.Drawing.Size(260, 23);
            this.ConfigModule.TabIndex = 1;
            this.ConfigModule.Text = "Настройки модуля";
            this.ConfigModule.UseVisualStyleBackColor = true;
            this.ConfigModule.Click += new System.EventHandler(this.ConfigModule_Click);
            // 
            // ExecModules
            // 
            this.ClientSize = new System.Drawing.Size(284, 293);
            this.Controls.Add(this.Modules);
            this.Controls.Add(this.ConfigModule);
            this.Name = "ExecModules";
            this.Text = "Исполнительные модули";
            this.Load += new System.EventHandler(this.ExecModules_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox Modules;
        private System.Windows.Forms.Button ConfigModule;
    }
}
