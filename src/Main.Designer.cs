namespace EasyControllApp
{
    partial class Main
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
            this.Label_PortName = new System.Windows.Forms.Label();
            this.PortName = new System.Windows.Forms.ComboBox();
            this.Label_BaudRate = new System.Windows.Forms.Label();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.Connect = new System.Windows.Forms.Button();
            this.Disconnect = new System.Windows.Forms.Button();
            this.Status = new System.Windows.Forms.Label();
            this.Controller = new System.Windows.Forms.Label();
            this.OpenExecModules = new System.Windows.Forms.Button();
            this.OpenConfigGroup = new System.Windows.Forms.Button();
            this.OpenTerminal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_PortName
            // 
            this.Label_PortName.AutoSize = true;
            this.Label_PortName.Location = new System.Drawing.Point(12, 15);
            this.Label_PortName.Name = "Label_PortName";
            this.Label_PortName.Text = "Порт";
            // 
            // PortName
            // 
            this.PortName.FormattingEnabled = true;
            this.PortName.Location = new System.Drawing.Point(80, 12);
            this.PortName.Name = "PortName";
            this.PortName.Size = new System.Drawing.Size(150, 21);
            this.PortName.TabIndex = 0;
            // 
            // Label_BaudRate
            // 
            this.Label_BaudRate.AutoSize = true;
            this.Label_BaudRate.Location = new System.Drawing.Point(12, 45);
            this.Label_BaudRate.Name = "Label_BaudRate";
            this.Label_BaudRate.Text = "Скорость";
            // 
            // BaudRate
            // 
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.BaudRate.Location = new System.Drawing.Point(80, 42);
            this.BaudRate.Name = "BaudRate";
            this.BaudRate.Size = new System.Drawing.Size(150, 21);
            this.BaudRate.TabIndex = 1;
            this.BaudRate.Text = "9600";
            // 
            // Connect
            // 
            this.Connect.Location = new System.Drawing.Point(250, 10);
            this.Connect.Name = "Connect";
            this.Connect.Size = new System.Drawing.Size(120, 23);
            this.Connect.TabIndex = 2;
            this.Connect.Text = "Подключить";
            this.Connect.UseVisualStyleBackColor = true;
            this.Connect.Click += new System.EventHandler(this.Connect_Click);
            // 
            // Disconnect
            // 
            this.Disconnect.Location = new System.Drawing.Point(250, 40);
            this.Disconnect.Name = "Disconnect";
            this.Disconnect.Size = new System.Drawing.Size(120, 23);
            this.Disconnect.TabIndex = 3;
            this.Disconnect.Text = "Отключить";
            this.Disconnect.UseVisualStyleBackColor = true;
            this.Disconnect.Click += new System.EventHandler(this.Disconnect_Click);
            // 
            // Status
            // 
            this.Status.Location = new System.Drawing.Point(12, 75);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(358, 20);
            this.Status.Text = "Не подключен";
            // 
            // Controller
            // 
            this.Controller.Location = new System.Drawing.Point(12, 97);
            this.Controller.Name = "Controller";
            this.Controller.Size = new System.Drawing.Size(358, 20);
            // 
            // OpenExecModules
            // 
            this.OpenExecModules.Location = new System.Drawing.Point(12, 125);
            this.OpenExecModules.Name = "OpenExecModules";
            this.OpenExecModules.Size = new System.Drawing.Size(358, 23);
            this.OpenExecModules.TabIndex = 4;
            this.OpenExecModules.Text = "Исполнительные модули";
            this.OpenExecModules.UseVisualStyleBackColor = true;
            this.OpenExecModules.Click += new System.EventHandler(this.ExecModules_Click);
            // 
            // OpenConfigGroup
            // 
            this.OpenConfigGroup.Location = new System.Drawing.Point(12, 155);
            this.OpenConfigGroup.Name = "OpenConfigGroup";
            this.OpenConfigGroup.Size = new System.Drawing.Size(358, 23);
            this.OpenConfigGroup.TabIndex = 5;
            this.OpenConfigGroup.Text = "Группы";
            this.OpenConfigGroup.UseVisualStyleBackColor = true;
            this.OpenConfigGroup.Click += new System.EventHandler(this.ConfigGroup_Click);
            // 
            // OpenTerminal
            // 
            this.OpenTerminal.Location = new System.Drawing.Point(12, 185);
            this.OpenTerminal.Name = "OpenTerminal";
            this.OpenTerminal.Size = new System.Drawing.Size(358, 23);
            this.OpenTerminal.TabIndex = 6;
            this.OpenTerminal.Text = "Терминал";
            this.OpenTerminal.UseVisualStyleBackColor = true;
            this.OpenTerminal.Click += new System.EventHandler(this.Terminal_Click);
            // 
            // Main
            // 
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.Controls.Add(this.Label_PortName);
            this.Controls.Add(this.PortName);
            this.Controls.Add(this.Label_BaudRate);
            this.Controls.Add(this.BaudRate);
            this.Controls.Add(this.Connect);
            this.Controls.Add(this.Disconnect);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.Controller);
            this.Controls.Add(this.OpenExecModules);
            this.Controls.Add(this.OpenConfigGroup);
            this.Controls.Add(this.OpenTerminal);
            this.Name = "Main";
            this.Text = "GreenBox";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Disconnect_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Label_PortName;
        private System.Windows.Forms.ComboBox PortName;
        private System.Windows.Forms.Label Label_BaudRate;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.Button Connect;
        private System.Windows.Forms.Button Disconnect;
        private System.Windows.Forms.Label Status;
        private System.Windows.Forms.Label Controller;
        private System.Windows.Forms.Button OpenExecModules;
        private System.Windows.Forms.Button OpenConfigGroup;
        private System.Windows.Forms.Button OpenTerminal;
    }
}
