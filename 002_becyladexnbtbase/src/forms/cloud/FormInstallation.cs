/*
 * Links the loaded configuration to a cloud installation, or unlinks it. Once the form is shown, a
 * nonzero CloudIdentifier in the metadata starts VerifyInstallation, which checks the linked
 * installation against the local central units. Otherwise CheckCentralUnits looks up installations
 * by serial number and lets the user pick one. Three panels (waiting, connected, not connected)
 * are switched by the Show* methods, and each of these can be called from any thread. Paths that
 * change the link or the cloud mark the main form unsaved and offer to transmit the file to the
 * central unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Web;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes.Extensions;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.prosoft.Extensions;

namespace be.cyladex.nbtbase.forms.cloud
{
	/// <summary>
	/// Dialog whose state is held in CurrentInstallation, hasUserBeenDisabled and the Tag of
	/// btnDelete; all three are set during verification and read later by the button handlers and
	/// OnClosing.
	/// </summary>
	public class FormInstallation : Form
	{
		/// <summary>
		/// Set only by the internal constructor; the parameterless one leaves it null, while the
		/// action paths call SetSaved and AutoTransmitFileToCentralUnit on it.
		/// </summary>
		FormMain mFormMain;
		/// <summary>
		/// Reset to false at the start of each VerifyInstallation and set when the failure message
		/// reports a disabled user; OnClosing reads it to offer clearing the stored identifier.
		/// </summary>
		private bool hasUserBeenDisabled;

		private be.cyladex.cloud.Models.InstallationInfo _currentInstallation;
		/// <summary>
		/// The setter does nothing when given the same reference; a non-null value relabels
		/// btnAddToCloud, and assigning null leaves the previous label in place.
		/// </summary>
		private be.cyladex.cloud.Models.InstallationInfo CurrentInstallation
		{
			get
			{
				return _currentInstallation;
			}
			set
			{
				if (_currentInstallation == value)
					return;

				_currentInstallation = value;
				if (_currentInstallation != null)
					btnAddToCloud.Text = "Delete installation from cloud";
			}
		}

		public FormInstallation()
		{
			InitializeComponent();

			// Escape triggers the panel's OK button, whose text switches between Cancel and Close
			// depending on the panel shown.
			CancelButton = okCancelPanel1.OKButton;
		}

		/// <summary>
		/// Chains to this() so the controls exist before ShowWaitingUI touches them; the cloud
		/// lookups start from Shown, after the form is on screen.
		/// </summary>
		internal FormInstallation(FormMain formMain)
			: this()
		{
			mFormMain = formMain;
			ShowWaitingUI();
			txbUserNameNotConnected.Text = ProsoftWorkspaceContext.Current.CredentialManager.Device.User.FirstName + " " +
																  ProsoftWorkspaceContext.Current.CredentialManager.Device.User.SurName;

			Shown += FormInstallation_Shown;
			btnDelete.Text = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("btnDeleteInstallation1");
		}

		/// <summary>
		/// Each Show* method re-posts itself through BeginInvoke when called off the UI thread,
		/// then leaves exactly one of the three panels visible.
		/// </summary>
		private void ShowWaitingUI()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action(() => ShowWaitingUI()));
				return;
			}
			okCancelPanel1.OKButtonText = "Cancel";
			pnlVerifyCloud.Visible = true;
			pnlConnected.Visible = false;
			pnlNotConnected.Visible = false;
			this.Cursor = Cursors.WaitCursor;
		}

		private void ShowConnectedUI(string installationName)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action(() => ShowConnectedUI(installationName)));
				return;
			}
			okCancelPanel1.OKButtonText = "Close";
			txbUserNameConnected.Text = ProsoftWorkspaceContext.Current.CredentialManager.Device.User.FirstName + " " +
												 ProsoftWorkspaceContext.Current.CredentialManager.Device.User.SurName;
			txbInstallationNameConnected.Text = installationName;

			pnlVerifyCloud.Visible = false;
			pnlConnected.Visible = true;
			pnlNotConnected.Visible = false;
			this.Cursor = Cursors.Default;
		}

		private void ShowNotConnectedUI()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action(ShowNotConnectedUI));
				return;
			}
			txbUserNameNotConnected.Text = ProsoftWorkspaceContext.Current.CredentialManager.Device.User.FirstName + " " +
																  ProsoftWorkspaceContext.Current.CredentialManager.Device.User.SurName;
			okCancelPanel1.OKButtonText = "Cancel";
			pnlVerifyCloud.Visible = false;
			pnlConnected.Visible = false;
			pnlNotConnected.Visible = true;
			txbInstallationNameNotConnected.Text = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs once per showing; a nonzero identifier means the file was linked before, so only
		/// the link is verified instead of searching by serial.
		/// </summary>
		private async void FormInstallation_Shown(object sender, EventArgs e)
		{
			if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier != 0)
				await VerifyInstallation(); //verify if installation exists and is valid
			else
				await CheckCentralUnits();//get list of installations matching central units
		}

		/// <summary>
		/// Starts one lookup per central unit serial at once, then waits for all of them.
		/// Task.WhenAll rethrows a fault from any lookup; it is swallowed here so the results of
		/// the successful lookups can still be used.
		/// </summary>
		private async Task CheckCentralUnits()
		{
			List<Task<IEnumerable<be.cyladex.cloud.Models.InstallationInfo>>> result = new List<Task<IEnumerable<be.cyladex.cloud.Models.InstallationInfo>>>();

			foreach (var c in
								ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values.Select(x => x.SerialNumber))
			{
				var res = ProsoftWorkspaceContext.Current.CloudService.GetExistingInstallationForSerialAsync(c);

				result.Add(res);
			}
			try
			{
				await Task.WhenAll(result);
			}
			catch (Exception)
			{
			}
			// Lookups that faulted are dropped one by one, so a failure for one serial still lets
			// the other serials offer their matches. Grouping by ID collapses an installation found
			// through several serials into one entry; two serials both returning installation 42
			// give a single choice.
			var installationMatch = result.Where(x => x.Exception == null).SelectMany(x => x.Result).GroupBy(x => x.InstallationId).Select(x => x.First()).ToList();
			// No match from any serial, including the case with no central units, falls through to
			// the not-connected panel.
			if (installationMatch.Any())
			{
				var newDialog = new InstallationSelectionDialog(installationMatch);
				newDialog.StartPosition = FormStartPosition.CenterParent;
				newDialog.ShowDialog(this);
				if (newDialog.Result == DialogResult.OK && newDialog.SelectedInstallationInfo != null)
				{
					// The identifier is padded to nine digits, so installation 42 named Site shows
					// as "Site (000000042)".
					ShowConnectedUI($"{newDialog.SelectedInstallationInfo.Name} ({newDialog.SelectedInstallationInfo.InstallationId.ToString("D9")})");
					btnDelete.Enabled = false;
					btnAddToCloud.Enabled = false;
					// The link exists only in the in-memory metadata until the file is saved or
					// transmitted; SetSaved(false) below marks that.
					ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier = newDialog.SelectedInstallationInfo.InstallationId;

                    // Looks for a local user whose email equals the logged-in device user; a match
                    // is simply flagged as system integrator, otherwise a local user is built from
                    // the cloud record.
                    var firstOrDefault = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users
                        .Where(x => ProsoftWorkspaceContext.Current.CredentialManager.Device.User.Email.Equals(x.Value.EmailAddress))
                        .Select(x => x.Value).FirstOrDefault();

                    if (firstOrDefault != null)
                    {
                        firstOrDefault.IsSystemIntegrator = true;
                    }
                    else
                    {
                        var install = await ProsoftWorkspaceContext.Current.CloudService.GetInstallationAsync(newDialog.SelectedInstallationInfo.InstallationId);
                        // The cloud user list for the chosen installation is matched on the same
                        // email; when no cloud user matches, no local user is added.
                        var selectedInstUser = (await ProsoftWorkspaceContext.Current.CloudService.GetInstallationUsersAsync(newDialog.SelectedInstallationInfo.InstallationId)).Where(x => x.User != null && x.User.Email.Equals(ProsoftWorkspaceContext.Current.CredentialManager.Device.User.Email)).FirstOrDefault();
                        if (selectedInstUser != null)
                        {

                        // IdInProsoft is read through .Value, so the cloud record must carry it
                        // for this path.
                        var newUser = new nbtfile.users.User(new TTAdres(0, 248, (byte)selectedInstUser.IdInProsoft.Value), selectedInstUser.Name);

                        newUser.IsSystemIntegrator = true;
                        newUser.EmailAddress = selectedInstUser.User.Email;
                        newUser.AllowLogging = selectedInstUser.PortaEnabled;
                        // Card and tag numbers are parsed with uint.Parse, which throws on
                        // empty-free but non-numeric text.
                        if (!string.IsNullOrEmpty(selectedInstUser.CardNumber))
                            newUser.PortaAccessItems.Add(new nbtfile.users.PortaAccessItem { ItemType = nbtfile.users.PortaAccessItem.Type.Card, Number = uint.Parse(selectedInstUser.CardNumber) });

                        if (!string.IsNullOrEmpty(selectedInstUser.TagNumber))
                            newUser.PortaAccessItems.Add(new nbtfile.users.PortaAccessItem { ItemType = nbtfile.users.PortaAccessItem.Type.Card, Number = uint.Parse(selectedInstUser.TagNumber) });

                        // "owner" wins over "user" when both roles are present; with neither,
                        // CloudRole is left as the constructor set it.
                        if (selectedInstUser.Roles.Any(x => x == "owner"))
                            newUser.CloudRole = nbtfile.users.cloud.CloudRoleBase.CreateCloudRole(nbtfile.users.cloud.CloudRoles.Owner);
                        else if (selectedInstUser.Roles.Any(x => x == "user"))
                            newUser.CloudRole = nbtfile.users.cloud.CloudRoleBase.CreateCloudRole(nbtfile.users.cloud.CloudRoles.User);

                        // Without an installation group, the user is placed in group 0.
                        if (selectedInstUser.InstallationGroup != null)
                            newUser.Group = new TTAdres(0, 249, (short)selectedInstUser.InstallationGroup.IdInProsoft);
                        else
                            newUser.Group = new TTAdres(0, 249, 0);

                        ProsoftWorkspaceContext.Current.DoipTableManager.AddUser(newUser);
                        }
                    }

					// Every successful link path ends the same way: mark unsaved, then transmit
					// only if the user answers OK.
					mFormMain.SetSaved(false);
					if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Question) == DialogResult.OK)
					{
						await mFormMain.AutoTransmitFileToCentralUnit();
					}
				}
				else
				{
					ShowNotConnectedUI();
				}
			}
			else
			{
				ShowNotConnectedUI();
			}
		}

		private async Task VerifyInstallation()
		{
			try
			{
				hasUserBeenDisabled = false;
				// Any failure of this request, including an HTTP error, goes to the catch block
				// below, which decides between the connected and not-connected panels.
				CurrentInstallation = await ProsoftWorkspaceContext.Current.CloudService.GetInstallationAsync(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier);

				// A valid installation whose unit count differs from the local count is treated as
				// having new local units to upload.
				if (CurrentInstallation.isInstallationValid(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales))
				{
					if (CurrentInstallation.CentralUnits.Count != ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count)
					{
						if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText119"),
							MessageBoxButtons.OKCancel) == DialogResult.Cancel)
						{
							Close();
							return;
						}
						else //add the new central units from nbt to the cloud installation
						{
							// Picks local units with a positive serial that the cloud installation
							// does not list yet; the query is evaluated when the loop below
							// enumerates it.
							var centralUnitsToAdd =
							(from nbtCentral in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values.ToArray()
							 where nbtCentral.GetSerialNumberAsInt() > 0 &&
									 !CurrentInstallation.CentralUnits.Any(y => y.SerialNumber == nbtCentral.GetSerialNumberAsInt())
							 select nbtCentral);

							Cursor = Cursors.WaitCursor;
							// Uploads run one after another, each awaited before the next starts.
							foreach (var centralUnit in centralUnitsToAdd)
							{
								try
								{
									await ProsoftWorkspaceContext.Current.CloudService.AddCentralUnitAsync(CurrentInstallation, centralUnit.ToCentralUnitInfo());
								}
								catch (Exception ex)
								{
									TTMessageBox.Show(ex.Message);
									Close();
								}
							}
							Cursor = Cursors.Default;

							mFormMain.SetSaved(false);
							if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Question) == DialogResult.OK)
							{
								await mFormMain.AutoTransmitFileToCentralUnit();
							}

							Close();
							return;
						}
					}

					// Reached only when the counts match; no upload is needed.
					ShowConnectedUI(CurrentInstallation.Name + " (" + CurrentInstallation.InstallationId.ToString("D9") + ")");
				}
				else
				{
					// Both prompts here default to the second button, so pressing Enter takes the
					// cautious answer (No).
					if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbCloudCentralUnitsSerialDiffer") + " ID:" +
						ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier.ToString("D9"),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbRemoveInstallationId"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// Zero marks the file as unlinked, so the next opening runs
							// CheckCentralUnits instead of verification.
							ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier = 0;
							Cursor = Cursors.Default;
							mFormMain.SetSaved(false);
							if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
															MessageBoxButtons.OKCancel,
															MessageBoxIcon.Question) == DialogResult.OK)
							{
								await mFormMain.AutoTransmitFileToCentralUnit();
							}
							Close();
							return;
						}
						Close();
						return;
					}
					if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbCloudCentralUnitsSerialDiffer2"),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						Close();
						return;
					}
					//substitute nbt central units with cloud central units
					var installationsToRemove = CurrentInstallation.CentralUnits;
					var centralUnitsToAdd = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values;
					Cursor = Cursors.WaitCursor;
					foreach (var centralUnit in installationsToRemove)
					{
						try
						{
							await ProsoftWorkspaceContext.Current.CloudService.DeleteCentralUnitAsync(CurrentInstallation, centralUnit);
						}
						catch (Exception ex)
						{
							TTMessageBox.Show(ex.Message);
							Close();
							return;
						}
					}
					foreach (var centralUnit in centralUnitsToAdd)
					{
						try
						{
							await ProsoftWorkspaceContext.Current.CloudService.AddCentralUnitAsync(CurrentInstallation, centralUnit.ToCentralUnitInfo());
						}
						catch (Exception ex)
						{
							TTMessageBox.Show(ex.Message);
							Close();
							return;
						}
					}
					Cursor = Cursors.Default;
					mFormMain.SetSaved(false);
					if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
									MessageBoxButtons.OKCancel,
									MessageBoxIcon.Question) == DialogResult.OK)
					{
						await mFormMain.AutoTransmitFileToCentralUnit();
					}
					Close();
				}
			}
			catch (Exception ex)
			{
				// Errors are classified by substrings of the exception message, so these texts
				// must match what the cloud service sends.
				if (ex.Message.Contains("User has been disabled in this location"))
				{
					hasUserBeenDisabled = true;
				}

				if (ex.Message.Contains("Bad credentials"))
				{
					// Stored credentials are dropped before the message, so the next attempt
					// requires a fresh login.
					ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();


					TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText117"));
					Close();
					return;
				}
				// A file still linked shows the connected panel from the name and identifier
				// stored locally, since the cloud data could not be read.
				if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier > 0)
				{
					ShowConnectedUI(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.InstallationName + " (" + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier.ToString("D9") + ")");
					// Only a 404 enables btnDelete, and the exception stored in its Tag makes
					// btnDelete_Click clear the local identifier instead of calling the cloud.
					if (ex is HttpException && ((HttpException)ex).ErrorCode == 404)
					{
						btnDelete.Enabled = true;
						
						btnDelete.Tag = ex;
						btnDelete.Text = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("btnDeleteInstallation2");
					}
					else
					{
						btnDelete.Enabled = false;
					}
					// The raw exception text is shown under the panels.
					lblMessage.Text = ex.Message;
					lblMessage.Visible = true;
				}
				else
					ShowNotConnectedUI();
			}
		}

		private void btnLoginAs_Click(object sender, EventArgs e)
		{
			LoginAsDifferentUser();
			// Refreshes the not-connected panel so the user name reflects whoever logged in
			// through the dialog.
			ShowNotConnectedUI(); // show UI
		}

		private void LoginAsDifferentUser()
		{
			using (FormLogin formLogin = new FormLogin(ProsoftWorkspaceContext.Current.CloudService, ProsoftWorkspaceContext.Current.CredentialManager))
			{
				formLogin.ShowDialog();
			}
		}

		/// <summary>
		/// A name rejected by FileNameVerifier, or an empty name, returns without closing, so the
		/// user can correct it.
		/// </summary>
		private async void btnAddToCloud_Click(object sender, EventArgs e)
		{
			if (!FileNameVerifier.VerifyFileName(txbInstallationNameNotConnected.Text))
			{
				//show message window saying that you can't use / in names
				TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText121"));
				return;
			}
			if (txbInstallationNameNotConnected.Text.Equals(""))
				return;

			Cursor = Cursors.WaitCursor;
			try
			{
				var userTable = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable;
				var currentLoggedInUser = ProsoftWorkspaceContext.Current.CredentialManager.Device.User;

				// When the logged-in user is missing from the local user table, it is added as
				// system integrator in the last group, so the table needs at least one group for
				// Last() to succeed.
				if (!userTable.Users.Any(x => x.Value.EmailAddress == currentLoggedInUser.Email))
				{
					userTable.AddUser(new nbtfile.users.User(new TTAdres(0, 248, 0),
																  currentLoggedInUser.FirstName + " " + currentLoggedInUser.SurName)
					{
						IsSystemIntegrator = true,
						Group = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values.Select(x => x.Address).Last(),
						EmailAddress = currentLoggedInUser.Email

					}, 1);
				}

				// Sends the installation name, the logged-in user, and every local user and group
				// converted to their cloud forms.
				await
					ProsoftWorkspaceContext.Current.DoipTableManager.AddInstallationToDoipAsync(txbInstallationNameNotConnected.Text,
						currentLoggedInUser,
						userTable.Users.Select(x => x.Value.ToInstallationUser(userTable.Groups.Values)).ToList(),
						userTable.Groups.Select(x => x.Value.ToInstallationGroup()).ToList(),
						ProsoftWorkspaceContext.Current.CloudService);

				Cursor = Cursors.Default;
				mFormMain.SetSaved(false);

				if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question) == DialogResult.OK)
				{
					await mFormMain.AutoTransmitFileToCentralUnit();
				}
			}
			catch (Exception ex)
			{
				// Failures are logged with the stack trace; the message then distinguishes
				// credential problems from other errors, and the form closes either way.
				ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.Prosoft, "Cloud", "FormInstallation", "Failed to add installation to the cloud", ex.StackTrace, LogLevel.Error));
				if (ex.Message.Contains("Bad credentials") || ex.Message.Contains("No device with that authentication"))
					TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText117"));
				else
					TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText118"));
			}
			Close();
		}

		/// <summary>
		/// Uses CurrentInstallation as loaded by VerifyInstallation, and is reached from
		/// btnDelete_Click when its Tag does not hold a 404.
		/// </summary>
		private async Task DeleteFromCloud()
		{

			Cursor = Cursors.WaitCursor;
			try
			{
				await ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDoipTableFromInstallationAsync(CurrentInstallation, ProsoftWorkspaceContext.Current.CloudService);


				Cursor = Cursors.Default;
				mFormMain.SetSaved(false);
				if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question) == DialogResult.OK)
				{
					await mFormMain.AutoTransmitFileToCentralUnit();
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				if (ex.Message.Contains("Bad credentials") || ex.Message.Contains("No device with that authentication"))
				{
					TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText117"));
					Close();
					return;
				}
				TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText116"));
				Close();
			}
		}

		/// <summary>
		/// When verification reported a disabled user, closing first offers to clear the stored
		/// identifier and transmit, then proceeds with the normal closing.
		/// </summary>
		protected override async void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (!hasUserBeenDisabled)
			{
				base.OnClosing(e);
				return;
			}

			if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbRemoveInstallationId"),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier = 0;
				Cursor = Cursors.Default;
				mFormMain.SetSaved(false);
				if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
																MessageBoxButtons.OKCancel,
																MessageBoxIcon.Question) == DialogResult.OK)
				{
					await mFormMain.AutoTransmitFileToCentralUnit();
				}
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Two modes decided by the Tag set in VerifyInstallation: a stored 404 clears only the
		/// local link, anything else removes the table from the cloud installation.
		/// </summary>
		private async void btnDelete_Click(object sender, EventArgs e)
		{
			if (btnDelete.Tag is HttpException tagError && tagError.ErrorCode == 404)
			{
				ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier = 0;

				mFormMain.SetSaved(false);
				if (TTMessageBox.Show(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText115"),
															MessageBoxButtons.OKCancel,
															MessageBoxIcon.Question) == DialogResult.OK)
				{
					await mFormMain.AutoTransmitFileToCentralUnit();
				}
				Close();
				return;
			}

			await DeleteFromCloud();
		}

		/// <summary>
		/// Releases the designer component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the three state panels, the header picture and the message label in one table,
		/// with texts and positions taken from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstallation));
			this.label1 = new System.Windows.Forms.Label();
			this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
			this.pnlNotConnected = new System.Windows.Forms.Panel();
			this.txbInstallationNameNotConnected = new System.Windows.Forms.TextBox();
			this.btnAddToCloud = new System.Windows.Forms.Button();
			this.btnLoginAs = new System.Windows.Forms.Button();
			this.txbUserNameNotConnected = new System.Windows.Forms.TextBox();
			this.lblSystemIntegrator = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlConnected = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.txbInstallationNameConnected = new System.Windows.Forms.TextBox();
			this.txbUserNameConnected = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlVerifyCloud = new System.Windows.Forms.Panel();
			this.lblVerifyCloud = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.pnlNotConnected.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlConnected.SuspendLayout();
			this.pnlVerifyCloud.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// okCancelPanel1
			// 
			resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
			this.okCancelPanel1.CancelVisible = false;
			this.okCancelPanel1.Name = "okCancelPanel1";
			this.okCancelPanel1.OKButtonText = "Close";
			// 
			// pnlNotConnected
			// 
			resources.ApplyResources(this.pnlNotConnected, "pnlNotConnected");
			this.pnlNotConnected.Controls.Add(this.txbInstallationNameNotConnected);
			this.pnlNotConnected.Controls.Add(this.btnAddToCloud);
			this.pnlNotConnected.Controls.Add(this.btnLoginAs);
			this.pnlNotConnected.Controls.Add(this.txbUserNameNotConnected);
			this.pnlNotConnected.Controls.Add(this.lblSystemIntegrator);
			this.pnlNotConnected.Controls.Add(this.label1);
			this.pnlNotConnected.Name = "pnlNotConnected";
			// 
			// txbInstallationNameNotConnected
			// 
			resources.ApplyResources(this.txbInstallationNameNotConnected, "txbInstallationNameNotConnected");
			this.txbInstallationNameNotConnected.Name = "txbInstallationNameNotConnected";
			// 
			// btnAddToCloud
			// 
			resources.ApplyResources(this.btnAddToCloud, "btnAddToCloud");
			this.btnAddToCloud.Name = "btnAddToCloud";
			this.btnAddToCloud.UseVisualStyleBackColor = true;
			this.btnAddToCloud.Click += new System.EventHandler(this.btnAddToCloud_Click);
			// 
			// btnLoginAs
			// 
			resources.ApplyResources(this.btnLoginAs, "btnLoginAs");
			this.btnLoginAs.Name = "btnLoginAs";
			this.btnLoginAs.UseVisualStyleBackColor = true;
			this.btnLoginAs.Click += new System.EventHandler(this.btnLoginAs_Click);
			// 
			// txbUserNameNotConnected
			// 
			resources.ApplyResources(this.txbUserNameNotConnected, "txbUserNameNotConnected");
			this.txbUserNameNotConnected.Name = "txbUserNameNotConnected";
			this.txbUserNameNotConnected.ReadOnly = true;
			// 
			// lblSystemIntegrator
			// 
			resources.ApplyResources(this.lblSystemIntegrator, "lblSystemIntegrator");
			this.lblSystemIntegrator.Name = "lblSystemIntegrator";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pnlConnected, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.pnlVerifyCloud, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlNotConnected, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 4);
			this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pnlConnected
			// 
			resources.ApplyResources(this.pnlConnected, "pnlConnected");
			this.pnlConnected.Controls.Add(this.btnDelete);
			this.pnlConnected.Controls.Add(this.txbInstallationNameConnected);
			this.pnlConnected.Controls.Add(this.txbUserNameConnected);
			this.pnlConnected.Controls.Add(this.label2);
			this.pnlConnected.Controls.Add(this.label3);
			this.pnlConnected.Name = "pnlConnected";
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// txbInstallationNameConnected
			// 
			resources.ApplyResources(this.txbInstallationNameConnected, "txbInstallationNameConnected");
			this.txbInstallationNameConnected.Name = "txbInstallationNameConnected";
			this.txbInstallationNameConnected.ReadOnly = true;
			// 
			// txbUserNameConnected
			// 
			resources.ApplyResources(this.txbUserNameConnected, "txbUserNameConnected");
			this.txbUserNameConnected.Name = "txbUserNameConnected";
			this.txbUserNameConnected.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// pnlVerifyCloud
			// 
			resources.ApplyResources(this.pnlVerifyCloud, "pnlVerifyCloud");
			this.pnlVerifyCloud.Controls.Add(this.lblVerifyCloud);
			this.pnlVerifyCloud.Controls.Add(this.progressBar1);
			this.pnlVerifyCloud.Name = "pnlVerifyCloud";
			// 
			// lblVerifyCloud
			// 
			resources.ApplyResources(this.lblVerifyCloud, "lblVerifyCloud");
			this.lblVerifyCloud.Name = "lblVerifyCloud";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Name = "panel1";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// FormInstallation
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.okCancelPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInstallation";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.pnlNotConnected.ResumeLayout(false);
			this.pnlNotConnected.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.pnlConnected.ResumeLayout(false);
			this.pnlConnected.PerformLayout();
			this.pnlVerifyCloud.ResumeLayout(false);
			this.pnlVerifyCloud.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Designer container disposed in Dispose; null when the designer added no components to
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
		private System.Windows.Forms.Panel pnlNotConnected;
		private System.Windows.Forms.Button btnLoginAs;
		private System.Windows.Forms.TextBox txbUserNameNotConnected;
		private System.Windows.Forms.Label lblSystemIntegrator;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlVerifyCloud;
		private System.Windows.Forms.Label lblVerifyCloud;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Panel pnlConnected;
		private System.Windows.Forms.TextBox txbUserNameConnected;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txbInstallationNameNotConnected;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnAddToCloud;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.TextBox txbInstallationNameConnected;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblMessage;
	}
}
