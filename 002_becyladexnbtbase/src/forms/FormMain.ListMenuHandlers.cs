/*
 * Adds list-menu handlers and helpers to the main form, all working on the DoipTable of
 * ProsoftWorkspaceContext.Current. Menu and toolbar clicks open FormList dialogs modally, each
 * with its own mode number. Voice handlers copy or clear the table of the first voice interface,
 * and a CSV import adds checked users to the user table. Helpers build per-function lists of
 * address hash codes, test tree ancestry and screen-table visibility, refill the central-unit list
 * and keep the user saving. The form reads the shared workspace context on every call and does not
 * cache its tables.
 */
namespace be.cyladex.nbtbase.forms {
  using be.cyladex.nbtbase.classes;
  using be.cyladex.nbtbase.Classes.Extensions;
  using be.cyladex.nbtbase.constants;
  using be.cyladex.nbtbase.csv;
  using be.cyladex.nbtbase.forms.CustomEventArgs;
  using be.cyladex.nbtbase.interfaces;
  using be.cyladex.nbtbase.usercontrols;
  using be.cyladex.nbtbase.WorkspaceContext;
  using be.cyladex.nbtfile.csv;
  using be.cyladex.nbtfile.csv.extensions;
  using be.cyladex.nbtfile.doip;
  using be.cyladex.nbtfile.doip.Extensions;
  using be.cyladex.nbtfile.doip.interfaces;
  using be.cyladex.nbtfile.doip.motors;
  using be.cyladex.nbtfile.users;
  using be.cyladex.prosoft.usercontrols;

  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Windows.Forms;

  using VoiceTable;
  using VoiceTable.Generator;

  public partial class FormMain : Form {

    #region methods
    /// <summary>
    /// Adds one key per Functions value, cast to int, each mapping to the address hash codes of
    /// every entry in the matching DoipTable collection. SortedList.Add throws ArgumentException on
    /// a duplicate key, so the caller must pass a list that holds none of these keys, and calling
    /// it twice on the same list throws.
    /// </summary>
    private void FillNoOutpustList(SortedList<int, List<int>> noOutputs) {
      noOutputs.Add((int)Functions.LocalMood, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.TimedLocalMood, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.GeneralMood, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.TimedFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.MotionDetector, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotionDetectors.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.StepFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.VentilationEnginesFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentilationEngines.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.Condition, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.FanOutput, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.IfElseFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.MotorFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.MotorGroupFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorGroups.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.RgbGroupFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RgbGroups.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.TunableWhiteGroupFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.ProcesFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.Calculation, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Calculations.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.AbsoluteTunableWhite, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.Absolute, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.TransparentFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs.Values.Select(x => x.Address.GetHashCode())));
      noOutputs.Add((int)Functions.DaylightCurveFunction, new List<int>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DaylightCurves.Values.Select(x => x.Address.GetHashCode())));
      // The two multi-speed fan collections go through the helper below, which keeps only some of
      // their entries rather than all of them.
      FillNoOutputMultiSpeedFansList(Functions.VentilationFunction, noOutputs, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs);
      FillNoOutputMultiSpeedFansList(Functions.FanCoilFunction, noOutputs, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs);
    }

    /// <summary>
    /// Keeps the hash code of an entry's address only when GetOwnerInterface&lt;Interface&gt; finds
    /// no owning interface for it. The key is added even when the list ends up empty, so callers
    /// can rely on every key being present.
    /// </summary>
    private void FillNoOutputMultiSpeedFansList<T>(Functions fnc, SortedList<int, List<int>> noOutputs, TTDeviceList<int, T> functions) where T : TTMultiSpeedFanBase {
      var notInInterface = new List<int>();
      foreach (var function in functions) {
        if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(function.Value.Address) == null) {
          notInInterface.Add(function.Value.Address.GetHashCode());
        }
      }

      noOutputs.Add((int)fnc, notInInterface);
    }

    /// <summary>
    /// Returns false at once unless fnc is ProcesFunction or TimedLocalMood. Otherwise it walks up
    /// from the node's parent to the root and returns true when any tagged ancestor's tag is {fnc,
    /// ld}. The start node itself is never checked, and a root start node gives false.
    /// </summary>
    private bool FunctionIsParent(TreeNode trnode, int fnc, int ld) {
      if (fnc != (int)Functions.ProcesFunction && fnc != (int)Functions.TimedLocalMood) return false;
      while (trnode.Level != 0) {
        trnode = trnode.Parent;
        if (trnode.Tag != null) {
          // Any tag on an ancestor must be an Int32 array of at least two items, function first
          // and then the ld value, or the cast or indexing throws.
          var lnTags = (Int32[])trnode.Tag;
          if (lnTags[0] == fnc && lnTags[1] == ld) {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Returns true on the first room where the item is visible. An empty room list gives false.
    /// </summary>
    private bool SearchInScreenTable(IScreenTable screen, int fnc, int ld, int cen, List<int> rooms) {
      foreach (int room in rooms) {
        if (SearchInScreenTable(screen, fnc, ld, cen, room)) {
          return true;
        }
      }
      return false;
    }

    private bool SearchInScreenTable(IScreenTable screen, int fnc, int ld, int cen, int room) {
      // A zero or negative cen becomes central 0, so only positive values are put into the
      // address.
      byte central = 0;
      if (cen > 0) central = (byte)cen;
      return screen.GetItemVisibleOnRoom(new TTAdres(central, (byte)fnc, (short)ld), room);
    }

    internal void SetPasswordFromCentral(string pass) {
      mPassWord = pass;
    }

    public void DisconnectFromWorkspace() {
      ShowStartScreen();
    }

    /// <summary>
    /// A key of -1 means the first key of Centrales, which requires at least one central. The list
    /// is cleared and refilled in Centrales order, then the item whose Index equals the key is
    /// selected. If no item matches, the selection stays as Clear left it.
    /// </summary>
    public void FillCentralUnits(int key) {
      if (key == -1) { key = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Keys[0]; }
      this.ListCentralUnits.Items.Clear();
      for (int i = 0; i < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count; i++) {
        this.ListCentralUnits.Items.Add(new CmbObject(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Keys[i], ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[i].ToLongString()));
      }
      for (int i = 0; i < this.ListCentralUnits.Items.Count; i++) {
        if (((CmbObject)this.ListCentralUnits.Items[i]).Index == key) {
          this.ListCentralUnits.SelectedIndex = i;
          return;
        }
      }
    }

    /// <summary>
    /// Saved is forced to false so the loop runs at least once. It ends only when the save-as
    /// handler leaves Saved true, so cancelling the save dialog shows the message again.
    /// </summary>
    private void ForceSaveFileOnPwdChange(string message) {
      Saved = false; //Forceer op save.
      while (!Saved) {
        TTMessageBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        this.saveAsToolStripMenuItem_Click(null, null);
      }
    }

    #endregion

    #region eventmethods
    /// <summary>
    /// Hides the technical GUI, then opens FormList in mode 204 with this form as owner. A form
    /// shown with ShowDialog is not disposed when it closes, hence the explicit Dispose.
    /// </summary>
    private void outputsToolStripMenuItem_Click(object sender, System.EventArgs e) {
      SetTechGuiInvisible();
      FormList dialog = new FormList(this, 204);
      dialog.ShowDialog(this);
      dialog.Dispose();
    }
    private void Outputs_Click(object sender, System.EventArgs e) {
      this.outputsToolStripMenuItem_Click(sender, e);
    }

    private void Inputs_Click(object sender, System.EventArgs e) {
      this.inputsandOthersToolStripMenuItem_Click(sender, e);
    }

    private void inputsandOthersToolStripMenuItem_Click(object sender, System.EventArgs e) {
      SetTechGuiInvisible();
      FormList dialog = new FormList(this, 203);
      dialog.ShowDialog();
      dialog.Dispose();
    }

    private void roomsToolStripMenuItem_Click(object sender, System.EventArgs e) {
      SetTechGuiInvisible();
      FormList dialog;
      // When the event args are a PassThroughEventArgs, such as those forwarded unchanged by
      // Rooms_Click, their DataObject is handed to the dialog. Otherwise the dialog opens with
      // only the mode.
      if (!(e is PassThroughEventArgs ptea)) {
        dialog = new FormList(this, 101);
      }
      else {
        dialog = new FormList(this, 101, ptea.DataObject);
      }
      dialog.ShowDialog();
      dialog.Dispose();
    }

    private void ExportVoiceConfig_Click(object sender, EventArgs e) {
      // Takes the first VoiceInterface<VoiceTable> among the input interfaces, so one must exist.
      // The export works on a clone, so FilterNonVisibleElements leaves the stored table
      // untouched. The translated export string goes to the clipboard.
      Clipboard.SetDataObject((ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.ToList()
                                                .Select(x => x.Value)
                                                .OfType<VoiceInterface<VoiceTable>>().FirstOrDefault().Table.Clone() as VoiceTable)
                                                .FilterNonVisibleElements().ToStringExport(ProsoftWorkspaceContext.Current.TranslationResourceService));

      TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText112"));
    }

    private void DeleteVoiceConfig_Click(object sender, EventArgs e) {
      var dr = MessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText111"), null, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      // Cancel, which is also the result when the box is closed, leaves the voice configuration
      // unchanged.
      if (dr == DialogResult.Cancel) return;

      var voiceInterface = ProsoftWorkspaceContext.Current
                                                .DoipTableManager
                                                .DoipTable
                                                .InputInterfaces
                                                .ToList()
                                                .Select(x => x.Value)
                                                .OfType<VoiceInterface<VoiceTable>>()
                                                .FirstOrDefault();
      // The table is cleared on the same first voice interface that the export uses.
      voiceInterface.Table = null;

      // Builds the interface's table again through GetTable, with a new generator from the factory
      // and a lambda that supplies the interface name. It then turns the table into room selection
      // items with the workspace's translation service.
      var shownItems = ProsoftWorkspaceContext.Current
                                              .DoipTableManager
                                              .GetTable(voiceInterface,
                                                        ArtifactGeneratorFactory.CreateTableGenerater(),
                                                        () => voiceInterface.Name)
                                              .ToRoomSelectionItem(ProsoftWorkspaceContext.Current.DoipTableManager,
                                                                   ProsoftWorkspaceContext.Current.TranslationResourceService);

      // Hands the rebuilt items to the voice assistance control, so it shows the state left after
      // clearing.
      ucVoiceAssistance.SetRoomItems(shownItems);
    }

    private void Rooms_Click(object sender, System.EventArgs e) {
      this.roomsToolStripMenuItem_Click(sender, e);
    }

    private void functionsToolStripMenuItem_Click(object sender, System.EventArgs e) {
      SetTechGuiInvisible();
      FormList dialog = new FormList(this, 206);
      dialog.ShowDialog();
      dialog.Dispose();
    }

    private void importUsersToolStripMenuItem_Click(object sender, EventArgs e) {
      try {
        var openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = "CSV UTF-8 (separator: semicolon) (*.csv)|*.csv|All files (*.*)|*.*";
        openFileDialog1.CheckFileExists = true;
        openFileDialog1.CheckPathExists = true;
        // Any other answer than OK, such as cancelling, ends the handler without reading a file.
        if (openFileDialog1.ShowDialog() == DialogResult.OK) {
          var inputPath = openFileDialog1.FileName;
          ImportCsv importCsv = new ImportCsv();

          try {
            var usersStrings = importCsv.ImportFromCsv(inputPath);
            // The first CSV row is skipped as a header. A file holding only that row yields no
            // users.
            var newUserTableUsers = usersStrings.Skip(1).Select(user => UserEx.FromCsvToUserCsv(user)).ToList();

            // The checker compares the imported users with the current UserTable.
            // RetrieveValidUsers returns the users to add and fills Logs with the problems it
            // found.
            var checker = new UserTableImportChecker(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable, newUserTableUsers);

            var users = checker.RetrieveValidUsers();
            var logs = checker.Logs;

            // The warnings are shown before any user is added, and the valid users are added even
            // when warnings exist.
            DisplayLogResults(logs);

            AddImportedUsersToTable(users);
            userSoft.RefreshUsersGroupsAndPermissionsAndAccesControl();
          }
          catch (ArgumentException argumentException) {
            string caption = "Import User Table Error";
            string messageBoxText = argumentException.Message + "\nImporting user table aborted.";
            MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, messageBoxButton, MessageBoxIcon.Error);
          }
        }

      }
      catch (Exception ex) {
        TTMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void AddImportedUsersToTable(List<User> users) {
      foreach (var user in users) {
        ProsoftWorkspaceContext.Current.DoipTableManager.AddUser(user);
      }
    }

    /// <summary>
    /// Joins the log entries with no separator, so any line breaks must come from the entries
    /// themselves. Nothing is shown when all entries are empty or there are none.
    /// </summary>
    private void DisplayLogResults(List<string> logs) {
      var logMessages = "";
      foreach (var log in logs) {
        logMessages += log;
      }

      if (logMessages != "") {
        string caption = "Import warnings from CSV-file";
        string message = "Some users have invalid properties, click on details to get more information.";
        const string errorDialogName = "System.Windows.Forms.PropertyGridInternal.GridErrorDlg";

        // Looks up the internal PropertyGrid error dialog type in the System.Windows.Forms
        // assembly by its full name. That dialog has an expandable details section.
        var logMessageBoxType = typeof(Form).Assembly.GetType(errorDialogName);
        // Windows Forms of another runtime (Mono) has no such dialog: a message box then shows the
        // summary and the log, so the import still goes on.
        if (logMessageBoxType == null) {
          MessageBox.Show(message + Environment.NewLine + Environment.NewLine + logMessages, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        var logMessageBox = (Form)Activator.CreateInstance(logMessageBoxType,
          new object[] {
              new PropertyGrid() // the invoked constructor was having a required parameter to create that specific error dialog
            });

        logMessageBox.Text = caption;
        // Details and Message are set through reflection because the dialog type is not public.
        // Details receives the joined log and Message the summary.
        logMessageBoxType.GetProperty("Details").SetValue(logMessageBox, logMessages, null);
        logMessageBoxType.GetProperty("Message").SetValue(logMessageBox, message, null);
        logMessageBox.ShowDialog();
      }
    }

    #endregion
  }
}
