<%@ Page Language="C#" AutoEventWireup="true" Inherits="dotNet_c_prefs_users_import_sync" %>
<%@ Register TagPrefix="lg" Namespace="EVVOZO.Lg" Assembly="Globalization" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EVVOZO</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <asp:Wizard ID="Wizard1" runat="server" DisplaySideBar="false" OnNextButtonClick="Wizard1_OnNext">
    <WizardSteps>
      <asp:WizardStep ID="stepFile" runat="server" StepType="Start">
        <lg:LGLabel ID="LGLabel1" runat="server" key="LANG_PREFS.import001" AssociatedControlID="FileUpload1" />
        <asp:FileUpload ID="FileUpload1" runat="server" /><br />
        <lg:LGLabel ID="LGLabel2" runat="server" key="LANG_PREFS.import002" AssociatedControlID="encodingList" />
        <asp:DropDownList ID="encodingList" runat="server" />
      </asp:WizardStep>
      <asp:WizardStep ID="stepMapping" runat="server" StepType="Step">
        <asp:PlaceHolder ID="tablePlaceholder" runat="server" />
        <lg:LGCheckBox ID="chkRemoveLine" runat="server" key="LANG_PREFS.import003" />
      </asp:WizardStep>
      <asp:WizardStep ID="stepDone" runat="server" StepType="Complete">
        <lg:LGLabel ID="LGLabel3" runat="server" key="LANG_PREFS.import004" />
      </asp:WizardStep>
    </WizardSteps>
  </asp:Wizard>
</form>
</body>
</html>
