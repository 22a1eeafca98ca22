/*
 * Shows the settings of one execution module in an editable form. On Load, it reads the Main
 * arrays at index ExecModules.NumberWorkExecModules and fills the controls. Stored numeric codes
 * are turned into Russian display text, and controls that do not apply to the module type are
 * shown, hidden or disabled. InitializeComponent builds all controls inside groupBox1, fixes the
 * window size and hooks up the Load handler.
 */
using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    public class ConfigExecModule : Form
    {
        /// <summary>
        /// Designer-created controls. Each input has a matching Label_ prefixed caption, so hiding
        /// or disabling a setting means changing both controls.
        /// </summary>
        private System.Windows.Forms.Label Label_StatusModule;
        private System.Windows.Forms.Label Label_ManualModeModule;
        private System.Windows.Forms.Label Label_StepperMotor_Step;
        private System.Windows.Forms.Label Label_TypeHighSwitchModule;
        private System.Windows.Forms.Label Label_StepperMotor_setAcceleration;
        private System.Windows.Forms.Label Label_PortExecModule;
        private System.Windows.Forms.Label Label_MaxLimitRotation;
        private System.Windows.Forms.Label Label_TypeExecModule;
        private System.Windows.Forms.Label Label_BindExecModile;
        private System.Windows.Forms.Label Label_HighSwitchPortModule;
        private System.Windows.Forms.Label Label_LowSwitchPortModule;
        private System.Windows.Forms.Label Label_StepperMotor_setMaxSpeed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ManualModeModule;
        private System.Windows.Forms.TextBox StepperMotor_Step;
        private System.Windows.Forms.TextBox StepperMotor_setMaxSpeed;
        private System.Windows.Forms.TextBox StepperMotor_setAcceleration;
        private System.Windows.Forms.TextBox MaxLimitRotation;
        private System.Windows.Forms.ComboBox PortExecModule;
        private System.Windows.Forms.ComboBox TypeExecModule;
        private System.Windows.Forms.ComboBox BindExecModile;
        private System.Windows.Forms.ComboBox StatusModule;
        private System.Windows.Forms.ComboBox TypeHighSwitchModule;
        private System.Windows.Forms.ComboBox LowSwitchPortModule;
        private System.Windows.Forms.ComboBox HighSwitchPortModule;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label Label_NameExecModule;
        private System.Windows.Forms.TextBox NameExecModule;

        /// <summary>
        /// The Load handler runs only when the form is shown. Main's arrays and
        /// ExecModules.NumberWorkExecModules must be set before that point.
        /// </summary>
        public ConfigExecModule()
        {
            InitializeComponent();
        }
        private void ConfigExecModule_Load(object sender, EventArgs e)
        {
            // Status "0" and "1" map to the two StatusModule items. Any other value leaves the box
            // as InitializeComponent set it.
            switch (Main.E_StatusModule[ExecModules.NumberWorkExecModules])
            {
                case "0":
                    StatusModule.Text = "Выключен";
                    break;
                case "1":
                    StatusModule.Text = "Включен";
                    break;

            }
            NameExecModule.Text = Main.E_NameExecModule[ExecModules.NumberWorkExecModules];
            // The raw code is written first so that a code outside "1" to "6" still appears as its
            // number. Known codes are then replaced by their names below.
            TypeExecModule.Text = Main.E_TypeExecModule[ExecModules.NumberWorkExecModules];
            switch (Main.E_TypeExecModule[ExecModules.NumberWorkExecModules])
            {

                // Speed and acceleration are loaded only for the stepper type. For every other
                // type these text boxes stay empty.
                case "1":
                    TypeExecModule.Text = "Шаговый мотор";
                    Label_StepperMotor_setMaxSpeed.Enabled = true;
                    Label_StepperMotor_setAcceleration.Enabled = true;
                    StepperMotor_setMaxSpeed.Text = Main.E_StepperMotor_setMaxSpeed[ExecModules.NumberWorkExecModules];
                    StepperMotor_setAcceleration.Text = Main.E_StepperMotor_setAcceleration[ExecModules.NumberWorkExecModules];
                    break;
                // The PWM type hides the speed, acceleration, step and manual-mode rows.
                case "2":
                    TypeExecModule.Text = "PWM";
                    Label_StepperMotor_setMaxSpeed.Visible = false;
                    Label_StepperMotor_setAcceleration.Visible = false;
                    StepperMotor_setMaxSpeed.Visible = false;
                    StepperMotor_setAcceleration.Visible = false;
                    Label_StepperMotor_Step.Visible = false;
                    StepperMotor_Step.Visible = false;
                    Label_ManualModeModule.Visible = false;
                    ManualModeModule.Visible = false;
                    Label_StepperMotor_Step.Visible = false;
                    StepperMotor_Step.Visible = false;

                    break;
                case "3":
                    TypeExecModule.Text = "Серво мотор";
                    break;
                case "4":
                    TypeExecModule.Text = "Цифровой порт";
                    break;
                case "5":
                    TypeExecModule.Text = "Коллекторный мотор";
                    break;
                case "6":
                    TypeExecModule.Text = "GSM модуль";
                    break;


            }

            // For example, a stored "5" appears as "INPUT_D_PIN_5".
            LowSwitchPortModule.Text = "INPUT_D_PIN_" + Main.E_LowSwitchPortModule[ExecModules.NumberWorkExecModules];
            // Code "0" disables the type row, and "1" or "2" enable it. Any other code leaves both
            // the enabled state and the text unchanged.
            switch (Main.E_TypeHighSwitchModule[ExecModules.NumberWorkExecModules])
            {


                case "0":
                    HighSwitchPortModule.Text = "Не задействован";
                    Label_TypeHighSwitchModule.Enabled = false;
                    TypeHighSwitchModule.Enabled = false;
                    break;
                case "1":
                    Label_TypeHighSwitchModule.Enabled = true;
                    TypeHighSwitchModule.Enabled = true;
                    HighSwitchPortModule.Text = "Концевик UP";
                    break;
                case "2":
                    Label_TypeHighSwitchModule.Enabled = true;
                    TypeHighSwitchModule.Enabled = true;
                    HighSwitchPortModule.Text = "Счетчик";
                    break;

            }


        }

        /// <summary>
        /// Standard designer disposal, which releases the container only when called from Dispose()
        /// and the container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Layout is suspended while controls are added and resumed at the end. Equal MinimumSize
        /// and MaximumSize make the window non-resizable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigExecModule));
            this.Label_StatusModule = new System.Windows.Forms.Label();
            this.Label_ManualModeModule = new System.Windows.Forms.Label();
            this.Label_StepperMotor_Step = new System.Windows.Forms.Label();
            this.Label_TypeHighSwitchModule = new System.Windows.Forms.Label();
            this.Label_StepperMotor_setAcceleration = new System.Windows.Forms.Label();
            this.Label_PortExecModule = new System.Windows.Forms.Label();
            this.Label_MaxLimitRotation = new System.Windows.Forms.Label();
            this.Label_TypeExecModule = new System.Windows.Forms.Label();
            this.Label_BindExecModile = new System.Windows.Forms.Label();
            this.Label_HighSwitchPortModule = new System.Windows.Forms.Label();
            this.Label_LowSwitchPortModule = new System.Windows.Forms.Label();
            this.Label_StepperMotor_setMaxSpeed = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Label_NameExecModule = new System.Windows.Forms.Label();
            this.NameExecModule = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.HighSwitchPortModule = new System.Windows.Forms.ComboBox();
            this.TypeHighSwitchModule = new System.Windows.Forms.ComboBox();
            this.LowSwitchPortModule = new System.Windows.Forms.ComboBox();
            this.ManualModeModule = new System.Windows.Forms.CheckBox();
            this.StepperMotor_Step = new System.Windows.Forms.TextBox();
            this.StepperMotor_setMaxSpeed = new System.Windows.Forms.TextBox();
            this.StepperMotor_setAcceleration = new System.Windows.Forms.TextBox();
            this.MaxLimitRotation = new System.Windows.Forms.TextBox();
            this.PortExecModule = new System.Windows.Forms.ComboBox();
            this.TypeExecModule = new System.Windows.Forms.ComboBox();
            this.BindExecModile = new System.Windows.Forms.ComboBox();
            this.StatusModule = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_StatusModule
            // 
            this.Label_StatusModule.AutoSize = true;
            this.Label_StatusModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_StatusModule.Location = new System.Drawing.Point(206, 30);
            this.Label_StatusModule.Name = "Label_StatusModule";
            this.Label_StatusModule.Size = new System.Drawing.Size(105, 16);
            this.Label_StatusModule.TabIndex = 0;
            this.Label_StatusModule.Text = "Статус модуля";
            // 
            // Label_ManualModeModule
            // 
            this.Label_ManualModeModule.AutoSize = true;
            this.Label_ManualModeModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_ManualModeModule.Location = new System.Drawing.Point(158, 209);
            this.Label_ManualModeModule.Name = "Label_ManualModeModule";
            this.Label_ManualModeModule.Size = new System.Drawing.Size(153, 16);
            this.Label_ManualModeModule.TabIndex = 1;
            this.Label_ManualModeModule.Text = "Режим работы мотора";
            // 
            // Label_StepperMotor_Step
            // 
            this.Label_StepperMotor_Step.AutoSize = true;
            this.Label_StepperMotor_Step.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_StepperMotor_Step.Location = new System.Drawing.Point(82, 240);
            this.Label_StepperMotor_Step.Name = "Label_StepperMotor_Step";
            this.Label_StepperMotor_Step.Size = new System.Drawing.Size(229, 16);
            this.Label_StepperMotor_Step.TabIndex = 2;
            this.Label_StepperMotor_Step.Text = "Кол-во шагов для подъема на 1 см";
            // 
            // Label_TypeHighSwitchModule
            // 
            this.Label_TypeHighSwitchModule.AutoSize = true;
            this.Label_TypeHighSwitchModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_TypeHighSwitchModule.Location = new System.Drawing.Point(168, 390);
            this.Label_TypeHighSwitchModule.Name = "Label_TypeHighSwitchModule";
            this.Label_TypeHighSwitchModule.Size = new System.Drawing.Size(143, 16);
            this.Label_TypeHighSwitchModule.TabIndex = 3;
            this.Label_TypeHighSwitchModule.Text = "Адрес UP концевика";
            // 
            // Label_StepperMotor_setAcceleration
            // 
            this.Label_StepperMotor_setAcceleration.AutoSize = true;
            this.Label_StepperMotor_setAcceleration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_StepperMotor_setAcceleration.Location = new System.Drawing.Point(18, 180);
            this.Label_StepperMotor_setAcceleration.Name = "Label_StepperMotor_setAcceleration";
            this.Label_StepperMotor_setAcceleration.Size = new System.Drawing.Size(293, 16);
            this.Label_StepperMotor_setAcceleration.TabIndex = 4;
            this.Label_StepperMotor_setAcceleration.Text = "Максимальное ускорение шагового мотора";
            // 
            // Label_PortExecModule
            // 
            this.Label_PortExecModule.AutoSize = true;
            this.Label_PortExecModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_PortExecModule.Location = new System.Drawing.Point(122, 301);
            this.Label_PortExecModule.Name = "Label_PortExecModule";
            this.Label_PortExecModule.Size = new System.Drawing.Size(189, 16);
            this.Label_PortExecModule.TabIndex = 5;
            this.Label_PortExecModule.Text = "Адрес управляющего порта";
            // 
            // Label_MaxLimitRotation
            // 
            this.Label_MaxLimitRotation.AutoSize = true;
            this.Label_MaxLimitRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_MaxLimitRotation.Location = new System.Drawing.Point(25, 270);
            this.Label_MaxLimitRotation.Name = "Label_MaxLimitRotation";
            this.Label_MaxLimitRotation.Size = new System.Drawing.Size(286, 16);
            this.Label_MaxLimitRotation.TabIndex = 6;
            this.Label_MaxLimitRotation.Text = "Максимальная величина открытия модуля";
            // 
            // Label_TypeExecModule
            // 
            this.Label_TypeExecModule.AutoSize = true;
            this.Label_TypeExecModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_TypeExecModule.Location = new System.Drawing.Point(227, 120);
            this.Label_TypeExecModule.Name = "Label_TypeExecModule";
            this.Label_TypeExecModule.Size = new System.Drawing.Size(84, 16);
            this.Label_TypeExecModule.TabIndex = 7;
            this.Label_TypeExecModule.Text = "Тип модуля";
            // 
            // Label_BindExecModile
            // 
            this.Label_BindExecModile.AutoSize = true;
            this.Label_BindExecModile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_BindExecModile.Location = new System.Drawing.Point(129, 90);
            this.Label_BindExecModile.Name = "Label_BindExecModile";
            this.Label_BindExecModile.Size = new System.Drawing.Size(182, 16);
            this.Label_BindExecModile.TabIndex = 8;
            this.Label_BindExecModile.Text = "Привязка модуля к группе";
            // 
            // Label_HighSwitchPortModule
            // 
            this.Label_HighSwitchPortModule.AutoSize = true;
            this.Label_HighSwitchPortModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_HighSwitchPortModule.Location = new System.Drawing.Point(183, 361);
            this.Label_HighSwitchPortModule.Name = "Label_HighSwitchPortModule";
            this.Label_HighSwitchPortModule.Size = new System.Drawing.Size(128, 16);
            this.Label_HighSwitchPortModule.TabIndex = 10;
            this.Label_HighSwitchPortModule.Text = "Тип концевика UP";
            // 
            // Label_LowSwitchPortModule
            // 
            this.Label_LowSwitchPortModule.AutoSize = true;
            this.Label_LowSwitchPortModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_LowSwitchPortModule.Location = new System.Drawing.Point(144, 331);
            this.Label_LowSwitchPortModule.Name = "Label_LowSwitchPortModule";
            this.Label_LowSwitchPortModule.Size = new System.Drawing.Size(167, 16);
            this.Label_LowSwitchPortModule.TabIndex = 11;
            this.Label_LowSwitchPortModule.Text = "Адрес DOWN концевика";
            // 
            // Label_StepperMotor_setMaxSpeed
            // 
            this.Label_StepperMotor_setMaxSpeed.AutoSize = true;
            this.Label_StepperMotor_setMaxSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_StepperMotor_setMaxSpeed.Location = new System.Drawing.Point(30, 150);
            this.Label_StepperMotor_setMaxSpeed.Name = "Label_StepperMotor_setMaxSpeed";
            this.Label_StepperMotor_setMaxSpeed.Size = new System.Drawing.Size(281, 16);
            this.Label_StepperMotor_setMaxSpeed.TabIndex = 12;
            this.Label_StepperMotor_setMaxSpeed.Text = "Максимальная скорость шагового мотора";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label_NameExecModule);
            this.groupBox1.Controls.Add(this.NameExecModule);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.CloseButton);
            this.groupBox1.Controls.Add(this.HighSwitchPortModule);
            this.groupBox1.Controls.Add(this.TypeHighSwitchModule);
            this.groupBox1.Controls.Add(this.LowSwitchPortModule);
            this.groupBox1.Controls.Add(this.Label_PortExecModule);
            this.groupBox1.Controls.Add(this.Label_MaxLimitRotation);
            this.groupBox1.Controls.Add(this.Label_TypeExecModule);
            this.groupBox1.Controls.Add(this.Label_BindExecModile);
            this.groupBox1.Controls.Add(this.ManualModeModule);
            this.groupBox1.Controls.Add(this.Label_HighSwitchPortModule);
            this.groupBox1.Controls.Add(this.Label_LowSwitchPortModule);
            this.groupBox1.Controls.Add(this.Label_StatusModule);
            this.groupBox1.Controls.Add(this.StepperMotor_Step);
            this.groupBox1.Controls.Add(this.Label_StepperMotor_setMaxSpeed);
            this.groupBox1.Controls.Add(this.StepperMotor_setMaxSpeed);
            this.groupBox1.Controls.Add(this.StepperMotor_setAcceleration);
            this.groupBox1.Controls.Add(this.MaxLimitRotation);
            this.groupBox1.Controls.Add(this.Label_TypeHighSwitchModule);
            this.groupBox1.Controls.Add(this.PortExecModule);
            this.groupBox1.Controls.Add(this.TypeExecModule);
            this.groupBox1.Controls.Add(this.BindExecModile);
            this.groupBox1.Controls.Add(this.Label_StepperMotor_setAcceleration);
            this.groupBox1.Controls.Add(this.StatusModule);
            this.groupBox1.Controls.Add(this.Label_ManualModeModule);
            this.groupBox1.Controls.Add(this.Label_StepperMotor_Step);
            this.groupBox1.Location = new System.Drawing.Point(12, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(545, 484);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // Label_NameExecModule
            // 
            this.Label_NameExecModule.AutoSize = true;
            this.Label_NameExecModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_NameExecModule.Location = new System.Drawing.Point(186, 59);
            this.Label_NameExecModule.Name = "Label_NameExecModule";
            this.Label_NameExecModule.Size = new System.Drawing.Size(125, 16);
            this.Label_NameExecModule.TabIndex = 80;
            this.Label_NameExecModule.Text = "Название модуля";
            // 
            // NameExecModule
            // 
            this.NameExecModule.Location = new System.Drawing.Point(323, 58);
            this.NameExecModule.Name = "NameExecModule";
            this.NameExecModule.Size = new System.Drawing.Size(203, 20);
            this.NameExecModule.TabIndex = 79;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(230, 444);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(192, 23);
            this.button1.TabIndex = 77;
            this.button1.Text = "Сохранить настройки";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseButton.Location = new System.Drawing.Point(54, 444);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 78;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // HighSwitchPortModule
            // 
            this.HighSwitchPortModule.FormattingEnabled = true;
            this.HighSwitchPortModule.Location = new System.Drawing.Point(323, 358);
            this.HighSwitchPortModule.Name = "HighSwitchPortModule";
            this.HighSwitchPortModule.Size = new System.Drawing.Size(203, 21);
            this.HighSwitchPortModule.TabIndex = 18;
            // 
            // TypeHighSwitchModule
            // 
            this.TypeHighSwitchModule.FormattingEnabled = true;
            this.TypeHighSwitchModule.Location = new System.Drawing.Point(323, 388);
            this.TypeHighSwitchModule.Name = "TypeHighSwitchModule";
            this.TypeHighSwitchModule.Size = new System.Drawing.Size(203, 21);
            this.TypeHighSwitchModule.TabIndex = 17;
            // 
            // LowSwitchPortModule
            // 
            this.LowSwitchPortModule.FormattingEnabled = true;
            this.LowSwitchPortModule.Location = new System.Drawing.Point(323, 328);
            this.LowSwitchPortModule.Name = "LowSwitchPortModule";
            this.LowSwitchPortModule.Size = new System.Drawing.Size(203, 21);
            this.LowSwitchPortModule.TabIndex = 15;
            // 
            // ManualModeModule
            // 
            this.ManualModeModule.AutoSize = true;
            this.ManualModeModule.Location = new System.Drawing.Point(323, 211);
            this.ManualModeModule.Name = "ManualModeModule";
            this.ManualModeModule.Size = new System.Drawing.Size(150, 17);
            this.ManualModeModule.TabIndex = 14;
            this.ManualModeModule.Text = "Автоматический\\Ручной";
            this.ManualModeModule.UseVisualStyleBackColor = true;
            // 
            // StepperMotor_Step
            // 
            this.StepperMotor_Step.Location = new System.Drawing.Point(323, 238);
            this.StepperMotor_Step.Name = "StepperMotor_Step";
            this.StepperMotor_Step.Size = new System.Drawing.Size(203, 20);
            this.StepperMotor_Step.TabIndex = 13;
            // 
            // StepperMotor_setMaxSpeed
            // 
            this.StepperMotor_setMaxSpeed.Location = new System.Drawing.Point(323, 148);
            this.StepperMotor_setMaxSpeed.Name = "StepperMotor_setMaxSpeed";
            this.StepperMotor_setMaxSpeed.Size = new System.Drawing.Size(203, 20);
            this.StepperMotor_setMaxSpeed.TabIndex = 6;
            // 
            // StepperMotor_setAcceleration
            // 
            this.StepperMotor_setAcceleration.Location = new System.Drawing.Point(323, 178);
            this.StepperMotor_setAcceleration.Name = "StepperMotor_setAcceleration";
            this.StepperMotor_setAcceleration.Size = new System.Drawing.Size(203, 20);
            this.StepperMotor_setAcceleration.TabIndex = 5;
            // 
            // MaxLimitRotation
            // 
            this.MaxLimitRotation.Location = new System.Drawing.Point(323, 268);
            this.MaxLimitRotation.Name = "MaxLimitRotation";
            this.MaxLimitRotation.Size = new System.Drawing.Size(203, 20);
            this.MaxLimitRotation.TabIndex = 4;
            // 
            // PortExecModule
            // 
            this.PortExecModule.FormattingEnabled = true;
            this.PortExecModule.Location = new System.Drawing.Point(323, 298);
            this.PortExecModule.Name = "PortExecModule";
            this.PortExecModule.Size = new System.Drawing.Size(203, 21);
            this.PortExecModule.TabIndex = 3;
            // 
            // TypeExecModule
            // 
            this.TypeExecModule.FormattingEnabled = true;
            this.TypeExecModule.Items.AddRange(new object[] {
            "Шаговый мотор",
            "PWM",
            "Серво мотор",
            "Цифровой порт",
            "Коллекторный мотор",
            "GSM модуль"});
            this.TypeExecModule.Location = new System.Drawing.Point(323, 118);
            this.TypeExecModule.Name = "TypeExecModule";
            this.TypeExecModule.Size = new System.Drawing.Size(203, 21);
            this.TypeExecModule.TabIndex = 2;
            // 
            // BindExecModile
            // 
            this.BindExecModile.FormattingEnabled = true;
            this.BindExecModile.Location = new System.Drawing.Point(323, 88);
            this.BindExecModile.Name = "BindExecModile";
            this.BindExecModile.Size = new System.Drawing.Size(203, 21);
            this.BindExecModile.TabIndex = 1;
            // 
            // StatusModule
            // 
            this.StatusModule.FormattingEnabled = true;
            this.StatusModule.Items.AddRange(new object[] {
            "Включен",
            "Выключен"});
            this.StatusModule.Location = new System.Drawing.Point(323, 28);
            this.StatusModule.Name = "StatusModule";
            this.StatusModule.Size = new System.Drawing.Size(203, 21);
            this.StatusModule.TabIndex = 0;
            // 
            // ConfigExecModule
            // 
            this.ClientSize = new System.Drawing.Size(569, 511);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(585, 550);
            this.MinimumSize = new System.Drawing.Size(585, 550);
            this.Name = "ConfigExecModule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ConfigExecModule_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }



    }
    }
