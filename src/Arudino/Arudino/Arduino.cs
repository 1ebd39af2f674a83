/*
 * Sends text commands to an Arduino over a serial port. Each public command method builds one line
 * of text and passes it to WriteToPort. WriteToPort reapplies BaudRate and COMPort, opens the
 * port, writes the line and closes the port again, so property changes made between calls apply to
 * the next command. The finalizer sends "ALL OFF" as a last command.
 */
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Web;


namespace ArduinoLEDs
{
    public enum AllLEDs
    {
        ON,
        OFF
    }

    public enum WorkingWithColor
    {
        Orange,
        Red,
        Green,
        Yellow,
        BiGreen,
        BiRed
    }

    public class Arduino
    {

        /// <summary>
        /// BaudRate and COMPort are read again on every write, so they can be set after
        /// construction.
        /// </summary>
        public int BaudRate { get; set; }
        public string COMPort { get; set; }
        SerialPort port;

        ~Arduino()
        {
            try
            {
                this.WriteToPort("ALL OFF");
            }
            catch (System.Exception)
            {
                // An exception on the finalizer thread would end the whole process.
            }
        }

        public Arduino(int intBaudRate, string strCOMPort)
        {
            this.Dispose(true);

            this.BaudRate = intBaudRate;
            this.COMPort = strCOMPort;

            this.port = new SerialPort();
            this.port.BaudRate = this.BaudRate;
            this.port.PortName = this.COMPort;
        }

        public void SwitchAll(AllLEDs allLEDs)
        {
            // The enum name becomes the command text, so ON sends "ALL ON".
            this.WriteToPort("ALL " + allLEDs.ToString());
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.port != null)
            {
                this.port.Dispose();
                this.port = null;
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, so callers that share one object cannot open the
        /// same port at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        void WriteToPort(string strLineToWrite)
        {
            this.port.BaudRate = this.BaudRate;
            this.port.PortName = this.COMPort;
            // The port is open only for one line, so it is closed again between commands.
            this.port.Open();
            this.port.WriteLine(strLineToWrite);
            this.port.Close();
        }

        public void MoveServo(int intDegrees)
        {

            // The servo command is the bare number with no prefix, so 90 degrees sends "90".
            this.WriteToPort(intDegrees.ToString());

        }

        public void SetLED(WorkingWithColor ledColor, int intFadeValue)
        {

            // Each color sends "NAME;value" with no range check, so Red with 128 sends "RED;128".
            // An undefined enum value reaches default and sends nothing.
            switch (ledColor)
            {
                case WorkingWithColor.Orange:
                    this.WriteToPort("ORANGE;" + intFadeValue.ToString());
                    break;

                case WorkingWithColor.Red:
                    this.WriteToPort("RED;" + intFadeValue.ToString());
                    break;

                case WorkingWithColor.Green:
                    this.WriteToPort("GREEN;" + intFadeValue.ToString());
                    break;

                case WorkingWithColor.Yellow:
                    this.WriteToPort("YELLOW;" + intFadeValue.ToString());
                    break;

                case WorkingWithColor.BiGreen:
                    this.WriteToPort("BIGREEN;" + intFadeValue.ToString());
                    break;

                case WorkingWithColor.BiRed:
                    this.WriteToPort("BIRED;" + intFadeValue.ToString());
                    break;

                default:
                    break;

            } // End of switch (ledColor)

        } // End of public void SetLED(WorkingWithColor ledColor, int intFadeValue)

    } // public class Arduino
}
