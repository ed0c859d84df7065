<%@ Control Language="C#" AutoEventWireup="false" Inherits="testDemo.Calculator" %>
<asp:Panel id="Panel1" runat="server">
	<asp:TextBox id="TextBox_Display" runat="server" />
	<asp:Button id="Button_Seven" runat="server" Text="7" />
	<asp:Button id="Button_Eight" runat="server" Text="8" />
	<asp:Button id="Button_Nine" runat="server" Text="9" />
	<asp:Button id="Button_Div" runat="server" Text="/" />
	<asp:Button id="Button_Four" runat="server" Text="4" />
	<asp:Button id="Button_Five" runat="server" Text="5" />
	<asp:Button id="Button_Six" runat="server" Text="6" />
	<asp:Button id="Button_Mult" runat="server" Text="*" />
	<asp:Button id="Button_One" runat="server" Text="1" />
	<asp:Button id="Button_Two" runat="server" Text="2" />
	<asp:Button id="Button_Three" runat="server" Text="3" />
	<asp:Button id="Button_Minus" runat="server" Text="-" />
	<asp:Button id="Button_Zero" runat="server" Text="0" />
	<asp:Button id="Button_Clear" runat="server" Text="C" />
	<asp:Button id="Button_Equals" runat="server" Text="=" />
	<asp:Button id="Button_Plus" runat="server" Text="+" />
</asp:Panel>
