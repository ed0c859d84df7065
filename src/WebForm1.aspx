<%@ Page Language="C#" AutoEventWireup="false" Inherits="testDemo.WebForm1" %>
<%@ Register TagPrefix="uc1" TagName="Calculator" Src="Calculator.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="ComfortASP" Assembly="testDemo" %>
<html>
<body>
<form id="Form1" runat="server">
	<cc1:ComfortASP_TransferBar id="ComfortASP_TransferBar1" runat="server" />
	<asp:Label id="Label5" runat="server" />
	<asp:Label id="Label1" runat="server" />
	<asp:Label id="Label2" runat="server" />
	<asp:ListBox id="ListBox1" runat="server" />
	<asp:Panel id="Panel1" runat="server" />
	<asp:Panel id="Panel2" runat="server" />
	<asp:Panel id="Panel3" runat="server" />
	<asp:Panel id="Panel4" runat="server" />
	<asp:Panel id="Panel5" runat="server" />
	<asp:Panel id="Panel6" runat="server" />
	<asp:Panel id="Panel7" runat="server" />
	<asp:Panel id="Panel8" runat="server" />
	<asp:Panel id="Panel9" runat="server" />
	<asp:RadioButtonList id="RadioButtonList1" runat="server" AutoPostBack="true">
		<asp:ListItem>Silver</asp:ListItem>
		<asp:ListItem>Yellow</asp:ListItem>
		<asp:ListItem>LightBlue</asp:ListItem>
	</asp:RadioButtonList>
	<uc1:Calculator id="Calculator1" runat="server" />
	<asp:Calendar id="Calendar1" runat="server" />
	<asp:Label id="Label3" runat="server" />
	<asp:Button id="Button1" runat="server" Text="Partial update on" />
	<asp:Button id="Button2" runat="server" Text="Partial update off" />
	<asp:Label id="Label4" runat="server" />
</form>
</body>
</html>
