/*
 * Talks to a controller over a serial port and turns each received text line into values in the
 * static fields of Main. Open configures and opens the port and hooks DataReceivedHandler; on Mono
 * it also starts a polling thread that calls the same handler. The handler reads one line, splits
 * it on spaces into InputBytes and dispatches on the first token. Parsers then read fixed token
 * positions for controller settings, found sensors, 16 sensor records of 48 tokens or 16 module
 * records of 47 tokens. After dispatch it sets Main's completion flags and passes the line to
 * registered callbacks, while SendLine writes requests back.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EasyControllApp
{
    /// <summary>
    /// One instance owns comPort, and the private parsers share the InputBytes field, so they only
    /// make sense when called from DataReceivedHandler right after it has split a line.
    /// </summary>
    public class SerialComPort
    {
        // Create the serial port with basic settings
        public SerialPort comPort = new SerialPort();

        /// <summary>
        /// Tokens of the last received line. The newline re-appended by DataReceivedHandler stays
        /// on the final token. Index 0 is the message type letter, and every parser reads fixed
        /// offsets counted from it.
        /// </summary>
        private string[] InputBytes;

        /// <summary>
        /// Running token offset while parsing an "s" line: 0 for sensor 1, 48 more for each
        /// following sensor, and reset to 0 after sensor 16.
        /// </summary>
        public int QuantitySensors;

        public int QuantityGroups;

        /// <summary>
        /// Running token offset while parsing an "m" line: 0 for module 1, 47 more for each
        /// following module, and reset to 0 after module 16.
        /// </summary>
        public int QuantityExecModules;

        // Declaration of delegate types
        public delegate void ReceiveCallback(string receivedMessage);

        /// <summary>
        /// Does nothing; the port gets its settings only when Open is called.
        /// </summary>
        public SerialComPort()
        {

        }

        /// <summary>
        /// The finalizer closes the port through Close, which turns any exception into a returned
        /// string that is discarded here.
        /// </summary>
        ~SerialComPort()
        {
            Close();
        }

        // Method for read list available ports in controller.
        public static void SerialPortsList()
        {
            // Fills Main.SerialPorts with the port names the system reports at the moment of the
            // call; the list changes only when this is called again.
            Main.SerialPorts = SerialPort.GetPortNames();
        }

        // Declaration of event generated on reception of message also valid for non-printing characters.
        public event ReceiveCallback onMessageReceived = null;

        // Registration of callback function -> called in the received data event handler.
        public void RegisterReceiveCallback(ReceiveCallback FunctionToCall)
        {
            // Callbacks are invoked only at the end of DataReceivedHandler; while none is
            // registered, received lines are read from the port but never parsed.
            onMessageReceived += FunctionToCall;
        }

        // Deregistration of callback function -> called in the received data event handler.
        public void DeRegisterReceiveCallback(ReceiveCallback FunctionToCall)
        {
            // Removing a callback that was never added leaves the event unchanged, as with any
            // delegate removal.
            onMessageReceived -= FunctionToCall;
        }

        // Method sends request data for the controller.
        public void SendLine(string aString)
        {
            try
            {
                // When the port is closed, the string is dropped with no error and no return
                // value.
                if (comPort.IsOpen == true)
                {
                    // Writes the text exactly as given with no line ending added, so the caller
                    // must include any terminator the controller expects. A write blocked past the
                    // 500 ms WriteTimeout throws and lands in the catch below.
                    comPort.Write(aString);
                }
            }
            catch (Exception exp)
            {
                // A failed or timed-out write is only printed to the debug output; the caller gets
                // no signal.
                System.Diagnostics.Debug.Print(exp.Message);
            }
        }

        // A method opens the COM port.
        public string Open(string portName, string baudRate, string dataBits, string parity, string stopBits)
        {
            try
            {
                // Buffers, timeouts and line settings are set before opening. The 500 ms
                // ReadTimeout bounds how long ReadLine in DataReceivedHandler waits for the end of
                // a line.
                comPort.WriteBufferSize = 4096;
                comPort.ReadBufferSize = 4096;
                comPort.WriteTimeout = 500;
                comPort.ReadTimeout = 500;
                comPort.DtrEnable = true;
                comPort.Handshake = Handshake.None;

                // Trailing spaces are trimmed from the name, so "COM3 " becomes "COM3".
                comPort.PortName = portName.TrimEnd();
                // Convert.ToInt32 throws on text that is not a number. The catch below turns that
                // into the returned message, and the port is not opened.
                comPort.BaudRate = Convert.ToInt32(baudRate);
                comPort.DataBits = Convert.ToInt32(dataBits);

                // A parity name other than None, Even or Odd leaves comPort.Parity at its previous
                // value. Stop bits below behave the same way for names other than One and Two.
                switch (parity)
                {

                    case ("None"):
                        comPort.Parity = Parity.None;
                        break;

                    case ("Even"):
                        comPort.Parity = Parity.Even;
                        break;

                    case ("Odd"):
                        comPort.Parity = Parity.Odd;
                        break;
                }

                switch (stopBits)
                {
                    case ("One"):
                        comPort.StopBits = StopBits.One;
                        break;

                    case ("Two"):
                        comPort.StopBits = StopBits.Two;
                        break;
                }
                // Open throws if the port is missing or in use, so the handler is attached only
                // after a successful open.
                comPort.Open();
                comPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                // Mono.Runtime resolves only when running on Mono, so only there is the polling
                // thread started. It is a background thread, so it does not keep the process
                // alive.
                if (Type.GetType("Mono.Runtime") != null)           // Mono never raises DataReceived.
                    new Thread(ReadOnMono) { IsBackground = true }.Start();
            }
            catch (Exception e)
            {
                // Errors reach the caller as text ending in CRLF, in the same form as the success
                // messages below.
                return e.Message + "\r\n";
            }

            // For example, a successful open of COM3 returns "COM3 Opened" followed by CRLF.
            if (comPort.IsOpen == true)
                return String.Format("{0} Opened \r\n", comPort.PortName);
            else
                return String.Format("{0} Open Failed \r\n", comPort.PortName);
        }

        // A method closes the port.
        public string Close()
        {
            // Closing makes the IsOpen checks in SendLine, ReadOnMono and DataReceivedHandler
            // fail. That stops sending, ends the Mono polling loop and makes the handler return
            // early.
            try
            {
                comPort.Close();
            }
            catch (Exception el)
            {
                // A failure to close is reported as text ending in CRLF instead of being thrown.
                return el.Message + "\r\n";
            }

            return String.Format("{0} Closed\r\n", comPort.PortName);
        }

        // Method reads the port on Mono while it is open, in place of the DataReceived event.
        private void ReadOnMono()
        {
            try
            {
                // The loop ends once the port is closed. Each pass either handles pending data or
                // sleeps 10 ms so it does not spin.
                while (comPort.IsOpen)
                {
                    // The handler is called with null event args, which it never reads. Because
                    // the handler reads a whole line, one call may consume several pending bytes
                    // or wait up to ReadTimeout for the rest of a line.
                    if (comPort.BytesToRead > 0)
                        DataReceivedHandler(comPort, null);
                    else
                        Thread.Sleep(10);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the polling thread, so on Mono no more data is read until
                // Open starts a new thread.
                System.Diagnostics.Debug.Print(e.Message);
            }
        }

        // The method returns the value of the connection of the serial port.
        public bool IsOpen()
        {
            // Reads comPort.IsOpen at call time; nothing is cached.
            return comPort.IsOpen;
        }

        // Method allows to read the data of the input and assign groups to sensors.
        private void InputConfigSensors_Group(int NumberSensor, string NumberSGB, string ValueSGB)
        {
            // ValueSGB "1" to "16" selects the label Группа N, and NumberSGB A, B or C selects the
            // target array. For example, ValueSGB "7" with NumberSGB "B" sets
            // Main.E_SGB_B[NumberSensor] to "Группа 7". Any other value or letter leaves the entry
            // unchanged.
            switch (ValueSGB)
            {
                case ("1"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 1";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 1";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 1";
                            break;
                    }
                    break;
                case ("2"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 2";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 2";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 2";
                            break;
                    }
                    break;
                case ("3"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 3";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 3";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 3";
                            break;
                    }
                    break;
                case ("4"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 4";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 4";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 4";
                            break;
                    }
                    break;
                case ("5"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 5";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 5";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 5";
                            break;
                    }
                    break;
                case ("6"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 6";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 6";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 6";
                            break;
                    }
                    break;
                case ("7"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 7";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 7";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 7";
                            break;
                    }
                    break;
                case ("8"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 8";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 8";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 8";
                            break;
                    }
                    break;
                case ("9"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 9";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 9";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 9";
                            break;
                    }
                    break;
                case ("10"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 10";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 10";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 10";
                            break;
                    }
                    break;
                case ("11"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 11";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 11";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 11";
                            break;
                    }
                    break;
                case ("12"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 12";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 12";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 12";
                            break;
                    }
                    break;
                case ("13"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 13";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 13";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 13";
                            break;
                    }
                    break;
                case ("14"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 14";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 14";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 14";
                            break;
                    }
                    break;
                case ("15"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 15";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 15";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 15";
                            break;
                    }
                    break;
                case ("16"):
                    switch (NumberSGB)
                    {
                        case ("A"):
                            Main.E_SGB_A[NumberSensor] = "Группа 16";
                            break;
                        case ("B"):
                            Main.E_SGB_B[NumberSensor] = "Группа 16";
                            break;
                        case ("C"):
                            Main.E_SGB_C[NumberSensor] = "Группа 16";
                            break;
                    }
                    break;
            }

        }

        // Method allows to read the data of the input and assign settings to sensors.
        private void InputConfigSensors(int NumberSensor, int Quantity)
        {
            // Code for status sensor!
            switch (InputBytes[3 + Quantity])
            {
                // Sensor fields sit at fixed offsets 3 to 47 past Quantity: status 3, type codes 4
                // and 5, groups 6 to 8, address parts 9 to 16, interval mode and value 17 and 18,
                // control port flag and code 19 and 20, config values 21 to 23, name 24 to 42,
                // read counters 43 and 44, and error reactions 45 to 47. For sensor 2, Quantity is
                // 48, so its status token is InputBytes[51].
                case ("1"):
                    Main.E_StatusSensor[NumberSensor] = "Включен";
                    break;

                case ("0"):
                    Main.E_StatusSensor[NumberSensor] = "Выключен";
                    break;
            }

            // Code for type_sensor_A!
            switch (InputBytes[4 + Quantity])
            {
                // Codes 1 to 12 map to part names. Any other code keeps the value left by an
                // earlier line, as in every switch here that has no default.
                case ("1"):
                    Main.E_Type_A_Sensor[NumberSensor] = "DS18B20";
                    break;
                case ("2"):
                    Main.E_Type_A_Sensor[NumberSensor] = "AM2302";
                    break;
                case ("3"):
                    Main.E_Type_A_Sensor[NumberSensor] = "HTU21D";
                    break;
                case ("4"):
                    Main.E_Type_A_Sensor[NumberSensor] = "BME280";
                    break;
                case ("5"):
                    Main.E_Type_A_Sensor[NumberSensor] = "BMP280";
                    break;
                case ("6"):
                    Main.E_Type_A_Sensor[NumberSensor] = "INA219";
                    break;
                case ("7"):
                    Main.E_Type_A_Sensor[NumberSensor] = "Analog sensor";
                    break;
                case ("8"):
                    Main.E_Type_A_Sensor[NumberSensor] = "TSL2561";
                    break;
                case ("9"):
                    Main.E_Type_A_Sensor[NumberSensor] = "BH1750";
                    break;
                case ("10"):
                    Main.E_Type_A_Sensor[NumberSensor] = "MAX44009";
                    break;
                case ("11"):
                    Main.E_Type_A_Sensor[NumberSensor] = "LM75";
                    break;
                case ("12"):
                    Main.E_Type_A_Sensor[NumberSensor] = "INA3221";
                    break;
            }

            // Code for type_sensor_B!
            switch (InputBytes[5 + Quantity])
            {
                // The multi-digit codes 12, 15, 125 and 67 map to labels that combine those of
                // their single digits; for example, 12 joins the labels of codes 1 and 2.
                case ("1"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Температура";
                    break;
                case ("2"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Влажность воздуха";
                    break;
                case ("3"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Влажность почвы";
                    break;
                case ("4"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Освещение";
                    break;
                case ("5"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Атмосферное давление";
                    break;
                case ("6"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Напряжение";
                    break;
                case ("7"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Ток";
                    break;
                case ("8"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Аналоговое значение";
                    break;
                case ("12"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Температура и влажность воздуха";
                    break;
                case ("15"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Температура и атмосферное давление";
                    break;
                case ("125"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Температура, влажность и давление";
                    break;
                case ("67"):
                    Main.E_Type_B_Sensor[NumberSensor] = "Напряжение и ток";
                    break;
            }

            // The three group tokens at offsets 6, 7 and 8 fill this sensor's entries in the A, B
            // and C group arrays.
            InputConfigSensors_Group(NumberSensor, "A", InputBytes[6 + Quantity]);
            InputConfigSensors_Group(NumberSensor, "B", InputBytes[7 + Quantity]);
            InputConfigSensors_Group(NumberSensor, "C", InputBytes[8 + Quantity]);

            // The eight address tokens at offsets 9 to 16 are copied as raw strings without
            // conversion or checks.
            Main.E_Address_Sensor1[NumberSensor] = InputBytes[9 + Quantity];
            Main.E_Address_Sensor2[NumberSensor] = InputBytes[10 + Quantity];
            Main.E_Address_Sensor3[NumberSensor] = InputBytes[11 + Quantity];
            Main.E_Address_Sensor4[NumberSensor] = InputBytes[12 + Quantity];
            Main.E_Address_Sensor5[NumberSensor] = InputBytes[13 + Quantity];
            Main.E_Address_Sensor6[NumberSensor] = InputBytes[14 + Quantity];
            Main.E_Address_Sensor7[NumberSensor] = InputBytes[15 + Quantity];
            Main.E_Address_Sensor8[NumberSensor] = InputBytes[16 + Quantity];


            // Only "0" and "1" are mapped; any other token keeps the previous interval mode.
            switch (InputBytes[17 + Quantity])
            {

                case ("0"):
                    Main.E_AllowManualInterval[NumberSensor] = "Автоматический";
                    break;

                case ("1"):
                    Main.E_AllowManualInterval[NumberSensor] = "Ручной";
                    break;
            }

            // The poll interval is kept as raw token text, not parsed as a number.
            Main.E_SensorPollInterval[NumberSensor] = InputBytes[18 + Quantity];

            switch (InputBytes[19 + Quantity])
            {

                case ("0"):
                    Main.E_AllowSensorControllPort[NumberSensor] = "Выключен";
                    break;

                case ("1"):
                    Main.E_AllowSensorControllPort[NumberSensor] = "Включен";
                    break;
            }

            // Codes 1 to 10 give EXT_PIN_n, and 11 to 18 give GPIO_1 to GPIO_8, so 13 gives
            // GPIO_3. Codes 20 to 24 give INPUT_A_S1 to INPUT_A_S5, and 40 gives EXT_RUN_STEPPER.
            // Unlisted codes such as 19 keep the previous value.
            switch (InputBytes[20 + Quantity])
            {

                case ("1"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_1";
                    break;

                case ("2"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_2";
                    break;

                case ("3"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_3";
                    break;

                case ("4"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_4";
                    break;

                case ("5"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_5";
                    break;

                case ("6"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_6";
                    break;

                case ("7"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_7";
                    break;

                case ("8"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_8";
                    break;

                case ("9"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_9";
                    break;

                case ("10"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_PIN_10";
                    break;


                case ("11"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_1";
                    break;

                case ("12"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_2";
                    break;

                case ("13"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_3";
                    break;

                case ("14"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_4";
                    break;

                case ("15"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_5";
                    break;

                case ("16"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_6";
                    break;

                case ("17"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_7";
                    break;

                case ("18"):
                    Main.E_SensorControllPort[NumberSensor] = "GPIO_8";
                    break;


                case ("20"):
                    Main.E_SensorControllPort[NumberSensor] = "INPUT_A_S1";
                    break;

                case ("21"):
                    Main.E_SensorControllPort[NumberSensor] = "INPUT_A_S2";
                    break;

                case ("22"):
                    Main.E_SensorControllPort[NumberSensor] = "INPUT_A_S3";
                    break;

                case ("23"):
                    Main.E_SensorControllPort[NumberSensor] = "INPUT_A_S4";
                    break;

                case ("24"):
                    Main.E_SensorControllPort[NumberSensor] = "INPUT_A_S5";
                    break;


                case ("40"):
                    Main.E_SensorControllPort[NumberSensor] = "EXT_RUN_STEPPER";
                    break;
            }





            // The three config tokens at offsets 21 to 23 are copied as raw text.
            Main.E_ConfigSensor_A[NumberSensor] = InputBytes[21 + Quantity];
            Main.E_ConfigSensor_B[NumberSensor] = InputBytes[22 + Quantity];
            Main.E_ConfigSensor_С[NumberSensor] = InputBytes[23 + Quantity];

            // Code for NameSensor!
            Main.E_NameSensor[NumberSensor] = "";
            // The 19 name tokens at offsets 24 to 42 are joined without separators, and every "#"
            // token is skipped, so tokens Room, 1, # give the name Room1. The name is cleared
            // first, so a new line replaces it rather than extending it.
            for (int j = 24; j <= 42; j++)
            {
                if (InputBytes[j + Quantity] != "#")
                    Main.E_NameSensor[NumberSensor] += InputBytes[j + Quantity];
                else
                    Main.E_NameSensor[NumberSensor] = Main.E_NameSensor[NumberSensor] + "";
            }


            // Read and error counters are stored as raw token text.
            Main.E_QuantityReadSensors[NumberSensor] = InputBytes[43 + Quantity];
            Main.E_QuantityErrorReadSensor[NumberSensor] = InputBytes[44 + Quantity];

            // Code for Ext_LED!
            switch (InputBytes[45 + Quantity])
            {
                // Unlike the switches above, the three reaction switches have defaults, so an
                // unknown code resets the value to the no-action label instead of keeping the old
                // one.
                case ("0"):
                    Main.E_ReactToMistakes_Ext[NumberSensor] = "Ничего";
                    break;
                case ("1"):
                    Main.E_ReactToMistakes_Ext[NumberSensor] = "Отправлять СМС";
                    break;
                case ("2"):
                    Main.E_ReactToMistakes_Ext[NumberSensor] = "Отправлять по GPRS";
                    break;
                default:
                    Main.E_ReactToMistakes_Ext[NumberSensor] = "Ничего";
                    break;
            }

            // Code for SD_Write!
            switch (InputBytes[46 + Quantity])
            {
                case ("1"):
                    Main.E_ReactToMistakes_SD[NumberSensor] = "Писать";
                    break;
                case ("0"):
                    Main.E_ReactToMistakes_SD[NumberSensor] = "Не писать";
                    break;
                default:
                    Main.E_ReactToMistakes_SD[NumberSensor] = "Не писать";
                    break;
            }

            // Code for run group LED!
            switch (InputBytes[47 + Quantity])
            {
                // Only codes 1 to 5 name a group here, while InputConfigSensors_Group accepts 16
                // groups.
                case ("1"):
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Группа 1";
                    break;
                case ("2"):
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Группа 2";
                    break;
                case ("3"):
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Группа 3";
                    break;
                case ("4"):
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Группа 4";
                    break;
                case ("5"):
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Группа 5";
                    break;
                default:
                    Main.E_ReactToMistakes_LED[NumberSensor] = "Ничего";
                    break;
            }

        }

        // Method allows to read the data of the input and assign executive modules.
        private void InputConfigExecModules(int NumberModule, int Quantity)
        {
            // For Status executive modules!
            Main.E_StatusModule[NumberModule] = InputBytes[3 + Quantity];
            // Module fields are copied as raw tokens from offsets 3 to 17 past Quantity, and
            // offset 11 is not read. For module 2, Quantity is 47, so its type token is
            // InputBytes[52].
            Main.E_BindExecModile[NumberModule] = InputBytes[4 + Quantity];
            Main.E_TypeExecModule[NumberModule] = InputBytes[5 + Quantity];
            Main.E_MaxLimitRotation[NumberModule] = InputBytes[6 + Quantity];
            Main.E_PortExecModule[NumberModule] = InputBytes[7 + Quantity];
            Main.E_StepperMotor_setMaxSpeed[NumberModule] = InputBytes[8 + Quantity];
            Main.E_StepperMotor_setAcceleration[NumberModule] = InputBytes[9 + Quantity];
            Main.E_StepperMotor_Step[NumberModule] = InputBytes[10 + Quantity];
            Main.E_Servo_MinImp[NumberModule] = InputBytes[12 + Quantity];
            Main.E_Servo_MaxImp[NumberModule] = InputBytes[13 + Quantity];
            Main.E_ManualModeModule[NumberModule] = InputBytes[14 + Quantity];
            Main.E_LowSwitchPortModule[NumberModule] = InputBytes[15 + Quantity];
            Main.E_HighSwitchPortModule[NumberModule] = InputBytes[16 + Quantity];
            Main.E_TypeHighSwitchModule[NumberModule] = InputBytes[17 + Quantity];
        }

        // Method allows to read the data of the input and assign config controller.
        private void InputConfigController()
        {
            // Controller settings come from positions 2 to 15 and 21 of a "c" line and are stored
            // as raw token text; positions 1 and 16 to 20 are not read. A line shorter than 22
            // tokens throws before Main.E_PowerSIM800 is set, leaving the earlier fields already
            // updated.
            Main.E_SolutionTempSensors = InputBytes[2];
            Main.E_MinInputVCC = InputBytes[3];
            Main.E_MinInputVCC_DecimalPlaces = InputBytes[4];
            Main.E_LOGING_TO_SERIAL = InputBytes[5];
            Main.E_ENABLE_LOGING_TO_SD = InputBytes[6];
            Main.E_InputVCC = InputBytes[7];
            Main.E_CfCalcDC = InputBytes[8];
            Main.E_ModeController = InputBytes[9];
            Main.E_ConfigPowerBluetooth = InputBytes[10];
            Main.E_BluetoothTimeOff = InputBytes[11];
            Main.E_LoopLCDLightTime = InputBytes[12];
            Main.E_LoopSensorTime = InputBytes[13];
            Main.E_LoopWriteValueSensorOnSD = InputBytes[14];
            Main.E_LoopGroupRun = InputBytes[15];
            Main.E_PowerSIM800 = InputBytes[21];
        }

        // Method allows to read the data of the input and assign found sensors.
        private void InputFoundSensors()
        {
            // Copies tokens from position 2 onward to the start of Main.FoundSensorsController, so
            // a line of 6 tokens fills entries 0 to 3. Entries beyond that keep older values, and
            // the last copied token keeps the appended newline.
            for (int j = 0; j + 2 < InputBytes.Length; j++)
            {
                Main.FoundSensorsController[j] = InputBytes[j + 2];
            }
        }

        // A method manages all data from the COM-port.
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs args)
        {
            if (comPort.IsOpen == false)                    // Проверяем открыть ли COM-порт.
                return;

            string inputMessage = string.Empty;             // Reserved variable for received data from controller.

            try
            {
                // ReadLine blocks until the port's NewLine arrives, or throws when the 500 ms
                // ReadTimeout passes. The terminator it strips is added back as "\n" below, so
                // both the callbacks and the last token see it.
                inputMessage += comPort.ReadLine();
                inputMessage += "\n";

                // With no registered callback, the line is consumed from the port but neither
                // parsed nor reported.
                if (onMessageReceived != null)
                {
                    // Splitting only on spaces keeps the newline attached to the last token, so a
                    // type letter matches its case only when a space follows it. A blank line
                    // yields the single token "\n", which matches no case but still sets the flags
                    // below.
                    InputBytes = inputMessage.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // Types t, i and g are recognized but not parsed further; like unknown types,
                    // they only reach the flags and the callback.
                    switch (InputBytes[0])
                    {
                        // Time controller from GPRS Module.
                        case ("t"):
                            break;

                        // Sensor data!
                        case ("i"):
                            break;

                        // Controller configuration.
                        case ("c"):
                            InputConfigController();
                            break;

                        // Found sensors on port IC2.
                        case ("f"):
                            InputFoundSensors();
                            break;

                        // Set executive modules.
                        case ("m"):
                            QuantityExecModules = 0;                   // A short line before may have left it mid-way.
                            // Module i is parsed at offset 47 × (i − 1), so module 16 starts at
                            // 705 and its last token read is InputBytes[722]. A shorter line
                            // throws out of the loop with the earlier modules already updated.
                            for (int i = 1; i <= 16; i++)
                            {
                                InputConfigExecModules(i, QuantityExecModules);
                                QuantityExecModules = QuantityExecModules + 47;

                                if (i == 16)
                                {
                                    QuantityExecModules = 0;
                                }
                            }
                            break;

                        // Set configuration sensors!
                        case ("s"):
                            QuantitySensors = 0;                       // A short line before may have left it mid-way.
                            // Sensor i is parsed at offset 48 × (i − 1), so sensor 16 starts at
                            // 720 and reads up to InputBytes[767]. A full line therefore needs at
                            // least 768 tokens.
                            for (int i = 1; i <= 16; i++)
                            {
                                InputConfigSensors(i, QuantitySensors);
                                QuantitySensors = QuantitySensors + 48;

                                if (i == 16)
                                {
                                    QuantitySensors = 0;
                                }
                            }
                            break;

                        // Request to controller connection.
                        case ("g"):
                             break;

                        // Controller response to connection request.
                        case ("w"):
                            // A "w" reply marks the controller as connected and takes the firmware
                            // version from position 2. If that is the last token, it still carries
                            // the appended newline.
                            Main.ConnectingToController = true;
                            Main.VersionFirmwareController = InputBytes[2];
                            Main.ConnectionСheck = false;
                            break;
                    }

                    // These flags and the callback are reached only when nothing above threw. An
                    // exception skips them and leaves any partial updates in Main.
                    Main.ParsingCompleted = true;
                    Main.ComplitUploadDataFromController = true;
                    // Callbacks run on whichever thread called this handler, either the serial
                    // port's event thread or the Mono polling thread. A callback that touches
                    // WinForms controls therefore has to marshal to the UI thread.
                    onMessageReceived(inputMessage);

                }
            }
            catch (Exception e)
            {
                // Read timeouts and parse errors both end here with only a debug message, and no
                // callback is made for that line.
                System.Diagnostics.Debug.Print(e.Message);
            }
        }
    }
}
