<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ArduinoLEDs.Default" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Arduino LEDs</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p>
            Orange
            <asp:TextBox ID="txtOrange" runat="server" AutoPostBack="true" OnTextChanged="txtOrange_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliOrange" runat="server" TargetControlID="txtOrange" Minimum="0" Maximum="255" />
            <asp:Label ID="lblOrange" runat="server" />
        </p>
        <p>
            Red
            <asp:TextBox ID="txtRedValue" runat="server" AutoPostBack="true" OnTextChanged="txtRedValue_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliRed" runat="server" TargetControlID="txtRedValue" Minimum="0" Maximum="255" />
            <asp:Label ID="lblRed" runat="server" />
        </p>
        <p>
            Green
            <asp:TextBox ID="txtGreen" runat="server" AutoPostBack="true" OnTextChanged="txtGreen_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliGreen" runat="server" TargetControlID="txtGreen" Minimum="0" Maximum="255" />
            <asp:Label ID="lblGreen" runat="server" />
        </p>
        <p>
            Yellow
            <asp:TextBox ID="txtYellow" runat="server" AutoPostBack="true" OnTextChanged="txtYellow_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliYellow" runat="server" TargetControlID="txtYellow" Minimum="0" Maximum="255" />
            <asp:Label ID="lblYellow" runat="server" />
        </p>
        <p>
            BiGreen
            <asp:TextBox ID="txtBiGreen" runat="server" AutoPostBack="true" OnTextChanged="txtBiGreen_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliBiGreen" runat="server" TargetControlID="txtBiGreen" Minimum="0" Maximum="255" />
            <asp:Label ID="lblBiGreen" runat="server" />
        </p>
        <p>
            BiRed
            <asp:TextBox ID="txtBiRed" runat="server" AutoPostBack="true" OnTextChanged="txtBiRed_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliBiRed" runat="server" TargetControlID="txtBiRed" Minimum="0" Maximum="255" />
            <asp:Label ID="lblBiRed" runat="server" />
        </p>
        <p>
            Servo
            <asp:TextBox ID="txtServo" runat="server" AutoPostBack="true" OnTextChanged="txtServo_TextChanged" />
            <ajaxToolkit:SliderExtender ID="sliServo" runat="server" TargetControlID="txtServo" Minimum="0" Maximum="180" />
            <asp:Label ID="lblServo" runat="server" />
        </p>
    </form>
</body>
</html>
