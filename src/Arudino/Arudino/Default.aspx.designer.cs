namespace ArduinoLEDs
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.TextBox txtOrange;

        protected global::AjaxControlToolkit.SliderExtender sliOrange;

        protected global::System.Web.UI.WebControls.Label lblOrange;

        protected global::System.Web.UI.WebControls.TextBox txtRedValue;

        protected global::AjaxControlToolkit.SliderExtender sliRed;

        protected global::System.Web.UI.WebControls.Label lblRed;

        protected global::System.Web.UI.WebControls.TextBox txtGreen;

        protected global::AjaxControlToolkit.SliderExtender sliGreen;

        protected global::System.Web.UI.WebControls.Label lblGreen;

        protected global::System.Web.UI.WebControls.TextBox txtYellow;

        protected global::AjaxControlToolkit.SliderExtender sliYellow;

        protected global::System.Web.UI.WebControls.Label lblYellow;

        protected global::System.Web.UI.WebControls.TextBox txtBiGreen;

        protected global::AjaxControlToolkit.SliderExtender sliBiGreen;

        protected global::System.Web.UI.WebControls.Label lblBiGreen;

        protected global::System.Web.UI.WebControls.TextBox txtBiRed;

        protected global::AjaxControlToolkit.SliderExtender sliBiRed;

        protected global::System.Web.UI.WebControls.Label lblBiRed;

        protected global::System.Web.UI.WebControls.TextBox txtServo;

        protected global::AjaxControlToolkit.SliderExtender sliServo;

        protected global::System.Web.UI.WebControls.Label lblServo;
    }
}
