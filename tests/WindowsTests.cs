/*
 * Checks the windows by finding their controls by name: Main's port list, its three window
 * buttons, and the path from the ExecModules list to the ConfigExecModule dialog. SetModule writes
 * module settings into Main's static arrays. ShowModule then picks that module, clicks the
 * settings button and records each dialog control's text, visibility and enabled state.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Main's data are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyControllApp.Tests
{
    public class WindowsTests
    {
        /// <summary>
        /// The search includes nested controls; Single fails when the name matches no control or
        /// more than one.
        /// </summary>
        public static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MainWindowListsTheSerialPorts()
        {
            using (var main = new Main())
            {
                main.Show();
                Assert.NotEmpty(Main.SerialPorts);
                Assert.Equal(SerialPort.GetPortNames(), Main.SerialPorts);
                Assert.Equal(Main.SerialPorts, ((ComboBox)Find(main, "PortName")).Items.Cast<string>());
            }
        }

        [Fact]
        public void MainButtonsOpenTheModulesGroupAndTerminalWindows()
        {
            using (var main = new Main())
            {
                main.Show();
                foreach (var button in new[] { "OpenExecModules", "OpenConfigGroup", "OpenTerminal" })
                    ((Button)Find(main, button)).PerformClick();

                // The other open forms, in opening order. Any window still open would break the
                // match, so all three are closed below.
                var open = Application.OpenForms.Cast<Form>().Where(f => f != main).ToList();
                Assert.Equal(new[] { "ExecModules", "ConfigGroup", "Terminal" }, open.Select(f => f.GetType().Name));
                Assert.All(open, f => Assert.True(f.Visible));
                open.ForEach(f => f.Close());
            }
        }

        // Chooses module `number` in the ExecModules window and returns what the ConfigExecModule dialog showed.
        static Dictionary<string, (string Text, bool Visible, bool Enabled)> ShowModule(int number)
        {
            var shown = new Dictionary<string, (string, bool, bool)>();
            using (var modules = new ExecModules())
            using (var timer = new Timer { Interval = 50 })
            {
                modules.Show();
                var list = (ListBox)Find(modules, "Modules");
                // Item i of the list sits at index i - 1, because ExecModules_Load adds modules 1
                // to 16 in order.
                list.SelectedIndex = number - 1;
                shown["Modules"] = (list.Text, list.Visible, list.Enabled);
                // PerformClick calls ShowDialog, which returns only when the dialog closes. The
                // modal loop still raises Tick, and the handler waits for the dialog, records its
                // controls and closes it so the click can return.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ConfigExecModule>().SingleOrDefault();
                    if (dialog == null)
                        return;
                    timer.Stop();
                    // Only the controls inside the dialog's first child control are read.
                    foreach (Control c in dialog.Controls[0].Controls)
                        shown[c.Name] = (c.Text, c.Visible, c.Enabled);
                    dialog.Close();
                };
                timer.Start();
                ((Button)Find(modules, "ConfigModule")).PerformClick();
            }
            // ConfigModule_Click stores SelectedIndex + 1 before it opens the dialog.
            Assert.Equal(number, ExecModules.NumberWorkExecModules);
            return shown;
        }

        /// <summary>
        /// This must run before ShowModule, because ExecModules_Load reads the names when the list
        /// window loads.
        /// </summary>
        static void SetModule(int number, string status, string type, string lowSwitch, string typeHighSwitch)
        {
            Main.E_NameExecModule[number] = "Roof";
            Main.E_StatusModule[number] = status;
            Main.E_TypeExecModule[number] = type;
            Main.E_StepperMotor_setMaxSpeed[number] = "400";
            Main.E_StepperMotor_setAcceleration[number] = "250";
            Main.E_LowSwitchPortModule[number] = lowSwitch;
            Main.E_TypeHighSwitchModule[number] = typeHighSwitch;
        }

        [Fact]
        public void StepperModuleShowsItsSpeedSwitchesAndName()
        {
            SetModule(3, "1", "1", "5", "0");
            var shown = ShowModule(3);

            // Load joins the number and name with a space and trims the result, giving "3 Roof".
            Assert.Equal("3 Roof", shown["Modules"].Text);
            Assert.Equal("Roof", shown["NameExecModule"].Text);
            Assert.Equal("Включен", shown["StatusModule"].Text);
            Assert.Equal("Шаговый мотор", shown["TypeExecModule"].Text);
            Assert.Equal("400", shown["StepperMotor_setMaxSpeed"].Text);
            Assert.Equal("250", shown["StepperMotor_setAcceleration"].Text);
            Assert.Equal("INPUT_D_PIN_5", shown["LowSwitchPortModule"].Text);
            Assert.Equal("Не задействован", shown["HighSwitchPortModule"].Text);
            // With TypeHighSwitchModule at "0", the type field and its label are expected to be
            // disabled.
            Assert.False(shown["TypeHighSwitchModule"].Enabled);
            Assert.False(shown["Label_TypeHighSwitchModule"].Enabled);
        }

        [Fact]
        public void PwmModuleHidesTheStepperFields()
        {
            // Type "2" is expected to show as PWM, with the stepper fields and their labels hidden
            // and MaxLimitRotation still visible.
            SetModule(16, "0", "2", "1", "1");
            var shown = ShowModule(16);

            Assert.Equal("Выключен", shown["StatusModule"].Text);
            Assert.Equal("PWM", shown["TypeExecModule"].Text);
            foreach (var name in new[] { "StepperMotor_setMaxSpeed", "StepperMotor_setAcceleration", "StepperMotor_Step", "ManualModeModule",
                                         "Label_StepperMotor_setMaxSpeed", "Label_StepperMotor_setAcceleration", "Label_StepperMotor_Step", "Label_ManualModeModule" })
                Assert.False(shown[name].Visible, name);
            Assert.True(shown["MaxLimitRotation"].Visible);
        }
    }
}
