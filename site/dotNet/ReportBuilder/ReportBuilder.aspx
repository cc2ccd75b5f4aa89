<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_ReportBuilder_ReportBuilder" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<%@ Register TagPrefix="uc" TagName="WizardNavigation" Src="~/dotNet/WebUserControls/WizardNavigation.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server">
  <uc:WizardNavigation ID="wizardNavigation" runat="server" WizardToNavigate="wizard" />
  <asp:Wizard ID="wizard" runat="server" DisplaySideBar="false"
      OnActiveStepChanged="wizard_ActiveStepChanged" OnNextButtonClick="wizard_NextButtonClick" OnFinishButtonClick="wizard_FinishButtonClick">
    <WizardSteps>
      <asp:WizardStep ID="WizardStep1" runat="server" Title="Report">
        <table>
          <tr><td><lg:LGLabel ID="lblReportName" runat="server" key="LANG_REPORTS.REPORTNAME" AssociatedControlID="txtReportName" /></td>
              <td><asp:TextBox ID="txtReportName" runat="server" /></td></tr>
          <tr><td><lg:LGLabel ID="lblReportDescription" runat="server" key="LANG_REPORTS.REPORTDESCRIPTION" AssociatedControlID="txtReportDescription" /></td>
              <td><asp:TextBox ID="txtReportDescription" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
      </asp:WizardStep>
      <asp:WizardStep ID="WizardStep2" runat="server" Title="Views">
        <lg:LGLabel ID="lblViews" runat="server" key="LANG_REPORTS.VIEWS" />
        <asp:CheckBoxList ID="cblViews" runat="server" />
      </asp:WizardStep>
      <asp:WizardStep ID="WizardStep3" runat="server" Title="Relations">
        <asp:PlaceHolder ID="phNoRelations" runat="server">
          <lg:LGLabel ID="lblNoRelationNeed" runat="server" key="LANG_REPORTS.NORELATIONS" />
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="phRelations" runat="server">
          <asp:ObjectDataSource ID="objTableRelations" runat="server" TypeName="TableRelationCollection" SelectMethod="getData" />
          <asp:GridView ID="gvViewRelationships" runat="server" DataSourceID="objTableRelations" OnPreRender="GridView1_PreRender" />
        </asp:PlaceHolder>
      </asp:WizardStep>
    </WizardSteps>
  </asp:Wizard>
</form>
</body>
</html>
