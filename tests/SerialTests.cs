/*
 * Runs SerialComPort and Main against a Python script that serves fixed lines on a
 * pseudo-terminal, then checks what the callback got and which of Main's static fields the lines
 * filled. Controller writes the lines to a file, starts the script and waits for its first output.
 * Exchange opens the port, sends "g" requests and waits for the expected count of messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EasyControllApp.Tests
{
    // The controller's stand-in, stubs/controller.py, on a pseudo-terminal linked in a temporary folder.
    sealed class Controller : IDisposable
    {
        public readonly string Port;
        /// <summary>
        /// A new GUID per instance gives each run its own folder for the link and the data file.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Process process;

        public Controller(params string[] lines)
        {
            Directory.CreateDirectory(folder);
            Port = Path.Combine(folder, "tty");
            var data = Path.Combine(folder, "controller.txt");
            File.WriteAllLines(data, lines);
            // The script is located relative to the test assembly's folder, four levels up.
            var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/controller.py"));
            // Both paths are quoted so that spaces in them do not split the arguments; standard
            // output is redirected for the next line.
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" \"{Port}\" \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // This blocks until the script prints its first line, so the port is not opened before
            // that; the text itself is ignored.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            // The process has exited before the folder is deleted.
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class SerialTests
    {
        /// <summary>
        /// Polls up to 1000 times with 10 ms pauses, about ten seconds, and pumps the message loop
        /// each time so that Main's BeginInvoke updates can run; the final Assert fails the test if
        /// the condition never held.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // Opens the controller's port as Main does and sends the connection request `requests` times,
        // each time waiting for the controller's whole answer, but for `lost` lines that fail to parse;
        // returns the messages that the callback got.
        static List<string> Exchange(string[] lines, int requests = 1, SerialComPort.ReceiveCallback deregistered = null, int lost = 0)
        {
            // The list is locked on every access because the callback and the polling condition
            // may run on different threads.
            var received = new List<string>();
            var port = new SerialComPort();
            using (var controller = new Controller(lines))
            {
                Assert.Equal(controller.Port + " Opened \r\n", port.Open(controller.Port, "9600", "8", "None", "One"));
                port.RegisterReceiveCallback(message => { lock (received) received.Add(message); });
                // A second callback is added and removed at once, and it must then get nothing.
                if (deregistered != null)
                {
                    port.RegisterReceiveCallback(deregistered);
                    port.DeRegisterReceiveCallback(deregistered);
                }
                for (int i = 1; i <= requests; i++)
                {
                    port.SendLine("g" + "\n");
                    // Counts are cumulative. After request i the list must hold i times the lines
                    // that parse: with two lines, one lost and two requests, it waits for 1 and
                    // then 2 messages.
                    WaitFor(() => { lock (received) return received.Count == i * (lines.Length - lost); });
                }
                port.Close();
            }
            return received;
        }

        [Fact]
        public void MainConnectsShowsTheFirmwareVersionAndDisconnects()
        {
            // Main's fields are static and survive earlier tests, so the flag is cleared before it
            // is checked.
            Main.ConnectingToController = false;
            using (var controller = new Controller("w 1 3.7 "))
            using (var main = new Main())
            {
                main.Show();
                var status = WindowsTests.Find(main, "Status");
                // Connect_Click passes the combo box text to Open, so the link path can be typed
                // in without being a listed port.
                WindowsTests.Find(main, "PortName").Text = controller.Port;
                ((Button)WindowsTests.Find(main, "Connect")).PerformClick();
                Assert.Equal(controller.Port + " Opened \r\n", status.Text);

                var version = WindowsTests.Find(main, "Controller");
                // The label is set through BeginInvoke, and the DoEvents call inside WaitFor lets
                // that queued update run.
                WaitFor(() => version.Text == "Контроллер подключен, версия прошивки: 3.7");
                Assert.True(Main.ConnectingToController);

                ((Button)WindowsTests.Find(main, "Disconnect")).PerformClick();
                Assert.Equal(controller.Port + " Closed\r\n", status.Text);
                Assert.Empty(version.Text);
            }
        }

        [Fact]
        public void ConnectionAnswerReachesOnlyTheRegisteredCallback()
        {
            Main.ConnectingToController = false;
            // Set beforehand so that the assertions below show the answer clearing it.
            Main.ConnectionСheck = true;
            var deregistered = new List<string>();

            var received = Exchange(new[] { "w 1 2.5 " }, 1, deregistered.Add);

            Assert.Equal(new[] { "w 1 2.5 \r\n" }, received);
            Assert.Empty(deregistered);
            Assert.True(Main.ConnectingToController);
            Assert.False(Main.ConnectionСheck);
            Assert.Equal("2.5", Main.VersionFirmwareController);
        }

        [Fact]
        public void OpenOnAnEmptyPortNameReturnsTheErrorAndStaysClosed()
        {
            var port = new SerialComPort();
            var error = Record.Exception(() => new SerialPort().PortName = "").Message;

            Assert.Equal(error + "\r\n", port.Open("", "9600", "8", "None", "One"));
            Assert.False(port.IsOpen());
        }

        // A line whose tokens are their own positions, after the message letter.
        static string Positions(string letter, int count)
        {
            // The count includes the letter: Positions("c", 4) is "c 1 2 3 ", so the token at
            // index k reads k.
            return letter + " " + string.Join(" ", Enumerable.Range(1, count - 1)) + " ";
        }

        [Fact]
        public void ControllerSettingsAndFoundSensorsAreReadFromTheirPositions()
        {
            // In the 22-token line the checked settings sit at positions 2 to 15 and 21. In the f
            // line, the three values after the leading 3 become the first found sensors.
            Exchange(new[] { Positions("c", 22), "f 3 64 118 35 " });

            Assert.Equal(Enumerable.Range(2, 14).Select(i => i.ToString()).Concat(new[] { "21" }), new[] {
                Main.E_SolutionTempSensors, Main.E_MinInputVCC, Main.E_MinInputVCC_DecimalPlaces, Main.E_LOGING_TO_SERIAL,
                Main.E_ENABLE_LOGING_TO_SD, Main.E_InputVCC, Main.E_CfCalcDC, Main.E_ModeController, Main.E_ConfigPowerBluetooth,
                Main.E_BluetoothTimeOff, Main.E_LoopLCDLightTime, Main.E_LoopSensorTime, Main.E_LoopWriteValueSensorOnSD,
                Main.E_LoopGroupRun, Main.E_PowerSIM800 });
            Assert.Equal(new[] { "64", "118", "35" }, Main.FoundSensorsController.Take(3));
        }

        [Fact]
        public void ExecModulesAreReadFromTheirPositionsSkippingField11EvenAfterAShortLine()
        {
            // Module n's fields are offset by 47 * (n - 1). Module 1 reads positions 3 to 17
            // without 11, and module 16 reads positions 708 to 722, which ends on the last token
            // of the 723-token line.
            Exchange(new[] { Positions("m", 48), Positions("m", 723) }, lost: 1);

            foreach (var module in new[] { 1, 16 })
            {
                var offset = 47 * (module - 1);
                Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 9, 10, 12, 13, 14, 15, 16, 17 }.Select(i => (i + offset).ToString()), new[] {
                    Main.E_StatusModule[module], Main.E_BindExecModile[module], Main.E_TypeExecModule[module], Main.E_MaxLimitRotation[module],
                    Main.E_PortExecModule[module], Main.E_StepperMotor_setMaxSpeed[module], Main.E_StepperMotor_setAcceleration[module],
                    Main.E_StepperMotor_Step[module], Main.E_Servo_MinImp[module], Main.E_Servo_MaxImp[module], Main.E_ManualModeModule[module],
                    Main.E_LowSwitchPortModule[module], Main.E_HighSwitchPortModule[module], Main.E_TypeHighSwitchModule[module] });
            }
        }

        static string[] Sensor(int i)
        {
            return new[] {
                Main.E_StatusSensor[i], Main.E_Type_A_Sensor[i], Main.E_Type_B_Sensor[i], Main.E_SGB_A[i], Main.E_SGB_B[i], Main.E_SGB_C[i],
                Main.E_Address_Sensor1[i], Main.E_Address_Sensor2[i], Main.E_Address_Sensor3[i], Main.E_Address_Sensor4[i],
                Main.E_Address_Sensor5[i], Main.E_Address_Sensor6[i], Main.E_Address_Sensor7[i], Main.E_Address_Sensor8[i],
                Main.E_AllowManualInterval[i], Main.E_SensorPollInterval[i], Main.E_AllowSensorControllPort[i], Main.E_SensorControllPort[i],
                Main.E_ConfigSensor_A[i], Main.E_ConfigSensor_B[i], Main.E_ConfigSensor_С[i], Main.E_NameSensor[i],
                Main.E_QuantityReadSensors[i], Main.E_QuantityErrorReadSensor[i],
                Main.E_ReactToMistakes_Ext[i], Main.E_ReactToMistakes_SD[i], Main.E_ReactToMistakes_LED[i] };
        }

        [Fact]
        public void SensorsAreTranslatedWithTheirDefaultsAndNamesAreNotDoubledEvenAfterAShortLine()
        {
            // Each record follows "s n 0": numeric codes, then the name one character per token
            // padded with #, then five more codes.
            const string first = "1 4 125 1 2 16 41 42 43 44 45 46 47 48 1 30 1 40 7 8 9 G r e e n # # # # # # # # # # # # # # 100 2 1 1 5";
            const string last = "0 12 67 9 10 11 51 52 53 54 55 56 57 58 0 5 0 11 4 5 6 R o o f # 1 6 # # # # # # # # # # # # 20 0 7 9 0";
            var line = string.Join(" ", Enumerable.Range(1, 16).Select(i => "s " + i + " 0 " + (i == 16 ? last : first))) + " ";

            // Two requests and two lines: sensor 1's name must still read Green after all of them.
            Exchange(new[] { "s 1 0 " + first + " ", line }, 2, lost: 1);

            // Codes become display text: status 1 gives Включен, type 4 gives BME280, and group
            // codes 1, 2 and 16 give Группа 1, 2 and 16.
            Assert.Equal(new[] { "Включен", "BME280", "Температура, влажность и давление", "Группа 1", "Группа 2", "Группа 16",
                "41", "42", "43", "44", "45", "46", "47", "48", "Ручной", "30", "Включен", "EXT_RUN_STEPPER", "7", "8", "9", "Green",
                "100", "2", "Отправлять СМС", "Писать", "Группа 5" }, Sensor(1));
            // The tokens R o o f # 1 6 join to Roof16 without the #, and code 0 gives Выключен,
            // Автоматический, Ничего and Не писать.
            Assert.Equal(new[] { "Выключен", "INA3221", "Напряжение и ток", "Группа 9", "Группа 10", "Группа 11",
                "51", "52", "53", "54", "55", "56", "57", "58", "Автоматический", "5", "Выключен", "GPIO_1", "4", "5", "6", "Roof16",
                "20", "0", "Ничего", "Не писать", "Ничего" }, Sensor(16));
        }
    }
}
