/*
 * Holds the program's shared state and the main window that links it to the controller over a
 * serial port. Every setting lives in a public static field, so the other windows and the tests
 * read and write the same values without a reference to this form. The constructor registers
 * MessageReceived with the serial link, and Connect_Click opens the chosen port and sends the "g"
 * request. Each received message may then update the firmware label. Disconnect_Click closes the
 * port, and the remaining buttons open the module, group and terminal windows.
 */
using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    public partial class Main : Form
    {
        // Serial ports found in the system.
        public static string[] SerialPorts;

        // State of the connection with the controller.
        public static bool ConnectionСheck;
        /// <summary>
        /// MessageReceived checks this flag before it shows the version. In the serial tests, the
        /// answer to "g" sets it, clears ConnectionСheck and stores the version: "w 1 2.5 " gives
        /// "2.5".
        /// </summary>
        public static bool ConnectingToController;
        public static bool ParsingCompleted;
        public static bool ComplitUploadDataFromController;
        public static string VersionFirmwareController;

        // Controller settings.
        public static string E_SolutionTempSensors;
        public static string E_MinInputVCC;
        public static string E_MinInputVCC_DecimalPlaces;
        public static string E_LOGING_TO_SERIAL;
        public static string E_ENABLE_LOGING_TO_SD;
        public static string E_InputVCC;
        public static string E_CfCalcDC;
        public static string E_ModeController;
        public static string E_ConfigPowerBluetooth;
        public static string E_BluetoothTimeOff;
        public static string E_LoopLCDLightTime;
        public static string E_LoopSensorTime;
        public static string E_LoopWriteValueSensorOnSD;
        public static string E_LoopGroupRun;
        public static string E_PowerSIM800;

        // Sensors found on the I2C port of the controller.
        public static string[] FoundSensorsController = new string[128];

        // Settings of the sensors 1..16.
        public static string[] E_StatusSensor = new string[17];
        public static string[] E_Type_A_Sensor = new string[17];
        public static string[] E_Type_B_Sensor = new string[17];
        public static string[] E_SGB_A = new string[17];
        public static string[] E_SGB_B = new string[17];
        public static string[] E_SGB_C = new string[17];
        public static string[] E_Address_Sensor1 = new string[17];
        public static string[] E_Address_Sensor2 = new string[17];
        public static string[] E_Address_Sensor3 = new string[17];
        public static string[] E_Address_Sensor4 = new string[17];
        public static string[] E_Address_Sensor5 = new string[17];
        public static string[] E_Address_Sensor6 = new string[17];
        public static string[] E_Address_Sensor7 = new string[17];
        public static string[] E_Address_Sensor8 = new string[17];
        public static string[] E_AllowManualInterval = new string[17];
        public static string[] E_SensorPollInterval = new string[17];
        public static string[] E_AllowSensorControllPort = new string[17];
        public static string[] E_SensorControllPort = new string[17];
        public static string[] E_ConfigSensor_A = new string[17];
        public static string[] E_ConfigSensor_B = new string[17];
        public static string[] E_ConfigSensor_С = new string[17];
        public static string[] E_NameSensor = new string[17];
        public static string[] E_QuantityReadSensors = new string[17];
        public static string[] E_QuantityErrorReadSensor = new string[17];
        public static string[] E_ReactToMistakes_Ext = new string[17];
        public static string[] E_ReactToMistakes_SD = new string[17];
        public static string[] E_ReactToMistakes_LED = new string[17];

        // Settings of the executive modules 1..16.
        public static string[] E_StatusModule = new string[17];
        /// <summary>
        /// Each array has 17 entries, so module n (1 to 16) sits at index n; ExecModules reads
        /// E_NameExecModule at indices 1 to 16.
        /// </summary>
        public static string[] E_NameExecModule = new string[17];
        public static string[] E_BindExecModile = new string[17];
        public static string[] E_TypeExecModule = new string[17];
        public static string[] E_MaxLimitRotation = new string[17];
        public static string[] E_PortExecModule = new string[17];
        public static string[] E_StepperMotor_setMaxSpeed = new string[17];
        public static string[] E_StepperMotor_setAcceleration = new string[17];
        public static string[] E_StepperMotor_Step = new string[17];
        public static string[] E_Servo_MinImp = new string[17];
        public static string[] E_Servo_MaxImp = new string[17];
        public static string[] E_ManualModeModule = new string[17];
        public static string[] E_LowSwitchPortModule = new string[17];
        public static string[] E_HighSwitchPortModule = new string[17];
        public static string[] E_TypeHighSwitchModule = new string[17];

        // The serial link with the controller.
        private SerialComPort serialComPort = new SerialComPort();

        public Main()
        {
            InitializeComponent();
            // The callback is registered once, before any port is opened, so it gets messages from
            // the first Connect onwards.
            serialComPort.RegisterReceiveCallback(MessageReceived);
        }

        // Method fills the list of the serial ports.
        private void Main_Load(object sender, EventArgs e)
        {
            // This call fills the static SerialPorts array that the next line reads, so the two
            // calls must stay in this order.
            SerialComPort.SerialPortsList();
            PortName.Items.AddRange(SerialPorts);
        }

        // Method opens the chosen port and sends the connection request to the controller.
        private void Connect_Click(object sender, EventArgs e)
        {
            // Only the port name and the baud rate come from the window, both as typed text; data
            // bits, parity and stop bits are fixed at 8, None and One. Open returns a status line
            // instead of throwing: the port name plus " Opened " and a line break, or the error
            // message.
            Status.Text = serialComPort.Open(PortName.Text, BaudRate.Text, "8", "None", "One");
            // The status text alone does not tell success from failure, so IsOpen decides whether
            // the request is sent.
            if (serialComPort.IsOpen())
            {
                // The flag is raised before the request goes out; the serial tests show the
                // controller's answer clearing it again.
                ConnectionСheck = true;
                serialComPort.SendLine("g" + "\n");
            }
        }

        // Method closes the port, on the button and when the window closes.
        private void Disconnect_Click(object sender, EventArgs e)
        {
            // The designer also wires this handler to FormClosing, so closing the main window
            // closes the port as well.
            Status.Text = serialComPort.Close();
            Controller.Text = "";
        }

        // Callback of the serial link: shows the controller's firmware version in the window's thread.
        private void MessageReceived(string receivedMessage)
        {
            // Messages may come from another thread, and a control may only be changed on the
            // thread that created it. BeginInvoke queues the update without waiting for it.
            BeginInvoke(new Action(() =>
            {
                // Every message runs this check, not only the version answer, so once the flag is
                // set each later message rewrites the same text.
                if (ConnectingToController)
                    Controller.Text = "Контроллер подключен, версия прошивки: " + VersionFirmwareController;
            }));
        }

        // Methods open the windows of the executive modules, the groups and the terminal.
        private void ExecModules_Click(object sender, EventArgs e)
        {
            // Each click creates a new modeless window, so several copies can be open at once.
            new ExecModules().Show();
        }

        private void ConfigGroup_Click(object sender, EventArgs e)
        {
            new ConfigGroup().Show();
        }

        private void Terminal_Click(object sender, EventArgs e)
        {
            new Terminal().Show();
        }
    }
}
