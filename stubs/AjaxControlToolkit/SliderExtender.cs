// Stand-in for AjaxControlToolkit's SliderExtender, which NuGet does not serve: it renders its target
// TextBox as an HTML range input (a slider), so that moving it posts back through the TextBox's AutoPostBack.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class SliderExtender : Control
    {
        public string TargetControlID { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            TextBox txtTarget = (TextBox)this.NamingContainer.FindControl(this.TargetControlID);
            if (txtTarget.Text == "")
                txtTarget.Text = this.Minimum.ToString();
            txtTarget.TextMode = TextBoxMode.Range;
            txtTarget.Attributes["type"] = "range";
            txtTarget.Attributes["min"] = this.Minimum.ToString();
            txtTarget.Attributes["max"] = this.Maximum.ToString();
            txtTarget.Attributes["value"] = txtTarget.Text;
        }
    }
}
