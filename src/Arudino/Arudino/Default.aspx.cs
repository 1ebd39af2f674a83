using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

namespace ArduinoLEDs
{
    public partial class Default : System.Web.UI.Page
    {

        // One Arduino for all pages: its finalizer switches all LEDs off when the application ends.
        static Arduino sharedArduino = new Arduino(9600, "COM8");
        /// <summary>
        /// Every page instance points at the same object, so values set in PageLoad apply to all
        /// concurrent requests.
        /// </summary>
        Arduino arduino = Default.sharedArduino;

        ~Default()
        {
            // Only this page's reference is dropped; the static field still holds the shared
            // instance.
            this.arduino = null;
        }

        private string GetCOMPort()
        {
            // The COMPort key must exist in appSettings. A missing key makes the indexer return
            // null and ToString throw.
            string strReturnValue = ConfigurationManager.AppSettings["COMPort"].ToString();
            return strReturnValue;

        } // End of GetCOMPort()

        private int GetBaudRate()
        {
            // BaudRate must be a whole number, or Convert throws FormatException.
            int intReturnValue = Convert.ToInt32(ConfigurationManager.AppSettings["BaudRate"].ToString());
            return intReturnValue;
        } // End of GetBaudRate()

        private void PageLoad()
        {
            // Replaces the port and speed given to the shared instance; WriteToPort applies them
            // on its next call.
            this.arduino.COMPort = this.GetCOMPort();
            this.arduino.BaudRate = this.GetBaudRate();

            // Only the first request switches everything on, so slider postbacks leave the other
            // LEDs as they are.
            if (!IsPostBack)
                this.arduino.SwitchAll(AllLEDs.ON);
        } // End of PageLoad()

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PageLoad();
        }

        protected void txtRedValue_TextChanged(object sender, EventArgs e)
        {

            // The label text comes from the request, so it is HTML-encoded. An empty or
            // non-numeric box makes Convert.ToInt32 throw before anything is sent.
            this.lblRed.Text = HttpUtility.HtmlEncode(this.txtRedValue.Text);
            this.arduino.SetLED(WorkingWithColor.Red, Convert.ToInt32(this.txtRedValue.Text));

        } // End of protected void txtRedValue_TextChanged(object sender, EventArgs e)

        protected void txtOrange_TextChanged(object sender, EventArgs e)
        {

            this.lblOrange.Text = HttpUtility.HtmlEncode(this.txtOrange.Text);
            this.arduino.SetLED(WorkingWithColor.Orange, Convert.ToInt32(this.txtOrange.Text));

        } // End of protected void txtOrange_TextChanged(object sender, EventArgs e)

        protected void txtGreen_TextChanged(object sender, EventArgs e)
        {

            this.lblGreen.Text = HttpUtility.HtmlEncode(this.txtGreen.Text);
            this.arduino.SetLED(WorkingWithColor.Green, Convert.ToInt32(this.txtGreen.Text));

        } // End of protected void txtGreen_TextChanged(object sender, EventArgs e)

        protected void txtYellow_TextChanged(object sender, EventArgs e)
        {

            this.lblYellow.Text = HttpUtility.HtmlEncode(this.txtYellow.Text);
            this.arduino.SetLED(WorkingWithColor.Yellow, Convert.ToInt32(this.txtYellow.Text));

        } // End of protected void txtYellow_TextChanged(object sender, EventArgs e)

        protected void txtBiGreen_TextChanged(object sender, EventArgs e)
        {

            this.lblBiGreen.Text = HttpUtility.HtmlEncode(this.txtBiGreen.Text);
            this.arduino.SetLED(WorkingWithColor.BiGreen, Convert.ToInt32(this.txtBiGreen.Text));

        }  // End of protected void txtBiGreen_TextChanged(object sender, EventArgs e)

        protected void txtBiRed_TextChanged(object sender, EventArgs e)
        {

            this.lblBiRed.Text = HttpUtility.HtmlEncode(this.txtBiRed.Text);
            this.arduino.SetLED(WorkingWithColor.BiRed, Convert.ToInt32(this.txtBiRed.Text));

        }  // End of protected void txtBiRed_TextChanged(object sender, EventArgs e)

        protected void txtServo_TextChanged(object sender, EventArgs e)
        {

            this.lblServo.Text = HttpUtility.HtmlEncode(this.txtServo.Text);
            // Same parsing as the LED handlers; the integer is sent unchanged as the servo
            // command.
            this.arduino.MoveServo(Convert.ToInt32(this.txtServo.Text));

        }  // End of protected void txtServo_TextChanged(object sender, EventArgs e)

    } // End of public partial class Default : System.Web.UI.Page
}
