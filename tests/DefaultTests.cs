/*
 * Tests the served page end to end over HTTP, checking both the returned HTML and the lines
 * appended to obj/board.log. Each helper first records the log's length and then has WaitForLine
 * read only the text written after that offset. Open fetches the page and requires an "ALL ON"
 * line. MoveSlider builds on Open by scraping field values from its HTML and posting them back
 * with one slider changed. All tests share the running site and its log file, and one of them
 * briefly rewrites Web.config.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ArduinoLEDs.Tests
{
    // Runs against the page as start.sh serves it, reading what the stand-in board wrote to obj/board.log.
    public class DefaultTests
    {
        const string strUrl = "http://127.0.0.1:8080/Default.aspx";
        /// <summary>
        /// Climbs four levels from the test binaries to the site folder; the trailing slash lets
        /// file names be appended directly.
        /// </summary>
        static readonly string strSite = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Arudino/Arudino/"));
        WebClient client = new WebClient();

        string ReadBoard()
        {
            return File.ReadAllText(strSite + "obj/board.log");
        }

        string[] WaitForLine(int intFrom, string strLine)
        {
            string[] strLines = new string[0];
            // Polls up to 50 times at 100 ms, about five seconds, and returns whatever was last
            // read even if the line never came, leaving the failure to the caller's assertion.
            for (int i = 0; i < 50 && !strLines.Contains(strLine); i++)
            {
                Thread.Sleep(100);
                // Splitting on '\n' leaves an empty last entry when the log ends with a newline,
                // which MoveSlider filters out.
                strLines = this.ReadBoard().Substring(intFrom).Split('\n');
            }
            return strLines;
        }

        string Open()
        {
            int intFrom = this.ReadBoard().Length;
            string strPage = this.client.DownloadString(strUrl);
            Assert.Contains("ALL ON", this.WaitForLine(intFrom, "ALL ON"));
            return strPage;
        }

        // Posts every field as a browser does; only the moved slider's line may reach the board.
        void MoveSlider(string strTextBox, string strLabel, string strValue, string strExpectedLine)
        {
            NameValueCollection form = new NameValueCollection();
            // Only matches inputs whose name attribute is followed by an id and, later in the same
            // tag, a value; names must be word characters.
            foreach (Match match in Regex.Matches(this.Open(), "name=\"(\\w+)\" id=\"\\w+\"[^>]*? value=\"([^\"]*)\""))
                form[match.Groups[1].Value] = match.Groups[2].Value;
            // Naming the TextBox as event target makes the server treat the post as that box's
            // AutoPostBack.
            form["__EVENTTARGET"] = strTextBox;
            form[strTextBox] = strValue;

            int intFrom = this.ReadBoard().Length;
            string strPage = Encoding.UTF8.GetString(this.client.UploadValues(strUrl, form));
            string[] strLines = this.WaitForLine(intFrom, strExpectedLine);

            Assert.Contains("<span id=\"" + strLabel + "\">" + strValue + "</span>", strPage);
            // After "ALL OFF" and blank lines are dropped, exactly the expected line must remain,
            // so a line from any other slider fails the test.
            Assert.Equal(new[] { strExpectedLine }, strLines.Where(strLine => strLine != "ALL OFF" && strLine != ""));

        } // End of void MoveSlider(string strTextBox, string strLabel, string strValue, string strExpectedLine)

        [Fact]
        public void OpeningThePageSwitchesAllLEDsOn()
        {
            this.Open();

            // Pages that are done with leave the LEDs on ("COM8", as a page names it, is the stand-in board here).
            Directory.SetCurrentDirectory(strSite);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(500);
            int intFrom = this.ReadBoard().Length;
            // Three unused pages are created and collected; waiting for pending finalizers lets
            // any cleanup they do run before the log is checked.
            for (int i = 0; i < 3; i++)
                new Default();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(500);
            Assert.DoesNotContain("ALL OFF", this.ReadBoard().Substring(intFrom));

            // A port in Web.config that isn't there fails the page; once it is set right, the page opens again.
            string strConfig = File.ReadAllText(strSite + "Web.config");
            try
            {
                File.WriteAllText(strSite + "Web.config", strConfig.Replace("COM8", "COM9"));
                // Two seconds pass so the rewritten Web.config is in effect before the request.
                Thread.Sleep(2000);
                Assert.Throws<WebException>(() => this.client.DownloadString(strUrl));
            }
            finally
            {
                // Restoring in finally keeps COM8 for later tests even when the assertion fails.
                File.WriteAllText(strSite + "Web.config", strConfig);
            }
            Thread.Sleep(2000);
            this.Open();

        } // End of public void OpeningThePageSwitchesAllLEDsOn()

        [Fact]
        public void MovingAnLEDSliderShowsItsValueAndFadesThatLED()
        {
            this.MoveSlider("txtOrange", "lblOrange", "10", "ORANGE;10");
            this.MoveSlider("txtRedValue", "lblRed", "128", "RED;128");
            this.MoveSlider("txtGreen", "lblGreen", "200", "GREEN;200");
            this.MoveSlider("txtYellow", "lblYellow", "30", "YELLOW;30");
            this.MoveSlider("txtBiGreen", "lblBiGreen", "40", "BIGREEN;40");
            this.MoveSlider("txtBiRed", "lblBiRed", "255", "BIRED;255");
        }

        [Fact]
        public void MovingTheServoSliderShowsAndSendsItsDegrees()
        {
            // The servo's expected line is the bare degree value, with no colour prefix.
            this.MoveSlider("txtServo", "lblServo", "90", "90");
        }

        [Fact]
        public void ArduinoWritesToTheCOMPortSetAfterItIsMade()
        {
            int intFrom = this.ReadBoard().Length;
            Arduino arduino = new Arduino(9600, "COM1");
            // The port is changed after construction, so the write must follow this path rather
            // than COM1.
            arduino.COMPort = strSite + "COM8";
            arduino.MoveServo(17);
            Assert.Contains("17", this.WaitForLine(intFrom, "17"));
        }
    }
}
