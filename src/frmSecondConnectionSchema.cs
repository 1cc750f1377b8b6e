/*
 * Lets the user pick a connection profile and a parsing schema, then checks the connection and its
 * privileges before closing with OK. The constructor stores the starting profile and schema and
 * sets which parts are editable. Load fills the schema lookup with only a Default row, and Shown
 * selects the starting profile. UpdateUIValues is the shared refresh that runs after connection
 * events and checks. Opening the schema dropdown validates the connection through
 * CheckConnectionProfile and then refills the list from TDBAccessHelper.Schemas; OK runs the same
 * check, then a UIA privilege check, saves the connection and closes.
 */
using System;
using Quest.Tuning.MessageBox;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using TOracleCommon = Quest.Tuning.Oracle.Common.TOracleCommon;
using Quest.Tuning.Common.Business;
using PoolWrapper = Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.UIA
{
	public partial class frmSecondConnectionSchema : BaseXtraForm
	{
		/// <summary>
		/// Appended to the module name to form the schema lookup's layout file; for example,
		/// SQLParsing gives "SQLParsingSelectConnectionEXE.xml". ResetDefaultLayout deletes the
		/// same name, so the two must stay in step.
		/// </summary>
		private const string FileDefaultXML = "SelectConnectionEXE.xml";

		// Used for property
		private TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.None;

		/// <summary>
		/// Returns string.Empty when the lookup or its value is null, and many checks below compare
		/// against string.Empty. The setter passes the value through EnsureMatch before assigning
		/// it.
		/// </summary>
		public string ConnectionProfile
		{
			get { return ucChooseConnection.lkpConnection == null || ucChooseConnection.lkpConnection.EditValue == null ? string.Empty : ucChooseConnection.lkpConnection.EditValue.ToString(); }
			set
			{
				if (ucChooseConnection.lkpConnection != null)
				{
					ucChooseConnection.lkpConnection.EditValue = ucChooseConnection.EnsureMatch(value);
				}
			}
		}

		/// <summary>
		/// An empty string stands for the Default row, because that row's value column holds
		/// string.Empty.
		/// </summary>
		public string ParsingUser
		{
			get
			{
				return lkpParsingUserEXE == null || lkpParsingUserEXE.EditValue == null ? string.Empty : lkpParsingUserEXE.EditValue.ToString();
			}
			set
			{
				if (lkpParsingUserEXE != null)
				{
					lkpParsingUserEXE.EditValue = value;
				}
			}
		}

		/// <summary>
		/// Profile strings already passed to ConnectToDatabase; each is added once and none are
		/// removed.
		/// </summary>
		private List<string> StoredConnectionProfile = new List<string>();
		/// <summary>
		/// Profile to select in Shown; when empty, the schema lookup and OK start disabled.
		/// </summary>
		private string CurrentConnectionProfile = string.Empty;
		/// <summary>
		/// Starting schema; UpdateUIValues fills it from the connection when it is still empty.
		/// </summary>
		public string CurrentParsingSchema = string.Empty;

		/// <summary>
		/// UpdateUIEnableDisable must run after InitializeComponent because it uses the designer's
		/// controls; the stored values are read later by Load and Shown.
		/// </summary>
		public frmSecondConnectionSchema(string aCurrentConnectionProfile, string aParsingSchemaStr, bool aAllowToChangeConnection, bool aAllowChangeSchema)
		{
			InitializeComponent();
			UpdateUIEnableDisable(aAllowToChangeConnection, aAllowChangeSchema);
			CurrentConnectionProfile = aCurrentConnectionProfile;
			CurrentParsingSchema = aParsingSchemaStr;

			CustomFontUtil.Subscribe(CustomFontUserType.UISession, this);
		}

		/// <summary>
		/// Sets the same font on every appearance state of the schema lookup and on the user label,
		/// so the text keeps one font whether disabled, focused, read-only or dropped down.
		/// </summary>
		public override void UseCustomFont(CustomFontUserType type, Font font)
		{
			lkpParsingUserEXE.Properties.Appearance.Font = lkpParsingUserEXE.Properties.AppearanceDisabled.Font = lkpParsingUserEXE.Properties.AppearanceDropDown.Font = lkpParsingUserEXE.Properties.AppearanceFocused.Font = lkpParsingUserEXE.Properties.AppearanceReadOnly.Font = lkpParsingUserEXE.Font = lblUserValue.Font = font;
		}

		/// <summary>
		/// Undoes the Subscribe call made in the constructor, before any components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			CustomFontUtil.Unsubscribe(this);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// When schema changes are not allowed, the lookup is disabled and read-only, the group
		/// title switches to SelectedSchema, and the QueryPopUp handler is detached so opening the
		/// lookup runs no connection check.
		/// </summary>
		private void UpdateUIEnableDisable(bool aAllowToChangeConnection, bool aAllowChangeSchema)
		{
			ucChooseConnection.Enabled = aAllowToChangeConnection;
			lkpParsingUserEXE.Enabled = aAllowChangeSchema;
			lkpParsingUserEXE.Properties.ReadOnly = !aAllowChangeSchema;
            groupControl1.Text = aAllowChangeSchema ? rcUIA.SelectSchema : rcUIA.SelectedSchema;
			lkpParsingUserEXE.Properties.AllowFocused = !aAllowChangeSchema;
			if (!aAllowChangeSchema)
			{
				lkpParsingUserEXE.QueryPopUp -= new CancelEventHandler(lkpParsingUserEXE_QueryPopUp);
			}
			else
			{
				lkpParsingUserEXE.QueryPopUp += new CancelEventHandler(lkpParsingUserEXE_QueryPopUp);
			}
		}

		/// <summary>
		/// Replaces the lookup's data source with a single Default row, selects it and grays the
		/// text. The old DataTable is disposed first. Used at Load and whenever the connection
		/// check fails, so no schema list from an earlier connection stays visible.
		/// </summary>
		private void InitParsingUserEXEDropDownList_Default()
		{
			DataTable newDataSource = new DataTable();
			newDataSource.Columns.Add("ParsingUser");
			newDataSource.Columns.Add("ParsingUser_Display");

			DataTable oldDataSource = lkpParsingUserEXE.Properties.DataSource as DataTable;
			if (oldDataSource != null)
			{
				oldDataSource.Dispose();
			}

			this.lkpParsingUserEXE.Properties.DataSource = newDataSource;

			DataRow newRow = (DataRow)newDataSource.NewRow();

			newRow["ParsingUser"] = string.Empty;
			newRow["ParsingUser_Display"] = rcUIA.Default;

			newDataSource.Rows.Add(newRow);

			lkpParsingUserEXE.EditValue = string.Empty;

			// These column lookups by name rely on the lookup's column collection holding
			// ParsingUser and ParsingUser_Display; only the display column is shown.
			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;

			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;

			this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
		}

		/// <summary>
		/// Returns a new helper in either branch, and the caller owns and disposes it. The first
		/// call for a given profile also records it in StoredConnectionProfile.
		/// </summary>
		private TDBAccessHelper ConnectToDatabase(string aConnProfile)
		{
			if (!StoredConnectionProfile.Contains(aConnProfile))
			{
				StoredConnectionProfile.Add(aConnProfile);
				return new TDBAccessHelper(aConnProfile);
			}
			else
			{
				return new TDBAccessHelper(StoredConnectionProfile[StoredConnectionProfile.IndexOf(aConnProfile)]);
			}
		}

		/// <summary>
		/// 更新UIControl上部分值
		/// </summary>
		private void UpdateUIValues(bool aResetParsingUser)
		{
			// Passing true sends the schema back to Default, as the chooser events do;
			// CheckConnectionProfile and a successful OK pass false to keep the chosen schema.
			if (aResetParsingUser)
			{
				lkpParsingUserEXE.EditValue = string.Empty;
			}
			edtPassword.Text = ucChooseConnection.SelectedConnectionPIN;
			chkSavePassword.Checked = ucChooseConnection.SelectedConnectionSavePassword;

			if (ConnectionProfile != string.Empty)
			{
				lblUser.Visible = true;
				lblUserValue.Visible = true;
				lblConnectMethod.Visible = true;
				lblConnectAs.Visible = true;
				if (ucChooseConnection.SelectedConnectionUser != string.Empty)
				{
					lblUserValue.Text = ucChooseConnection.SelectedConnectionUser;
					// Auto-fills the schema only if none was passed in and the lookup is empty or
					// equals the user name. The result is written to CurrentParsingSchema too, so
					// later refreshes skip this call once a schema is set.
					if (String.IsNullOrEmpty(CurrentParsingSchema) && (object.Equals(lkpParsingUserEXE.EditValue, lblUserValue.Text) || String.IsNullOrEmpty(lkpParsingUserEXE.EditValue as String)))
					{
						String schema = TConnectionManager.GetCurrentSchema(this.ConnectionProfile);
						lkpParsingUserEXE.EditValue = this.CurrentParsingSchema = schema;
					}
				}
				if (ucChooseConnection.SelectedConnectionConnectAs != string.Empty)
				{
					lblConnectAs.Text = string.Format(rcUIA.ConnectAs0, ucChooseConnection.SelectedConnectionConnectAs);
				}
				if (ucChooseConnection.SelectedConnectionConnectMethod != string.Empty)
				{
					lblConnectMethod.Text = string.Format(rcUIA.ConnectMethod0, ucChooseConnection.SelectedConnectionConnectMethod);
				}
				// Right-aligns the connect-method label with the right edge of the connection
				// chooser.
				lblConnectMethod.Left = ucChooseConnection.Right - lblConnectMethod.Width;
			}
			else
			{
				lblUser.Visible = false;
				lblUserValue.Visible = false;
				lblConnectMethod.Visible = false;
				lblConnectAs.Visible = false;
			}

			// The label, the details link and the popup memo share one color: red for an error,
			// royal blue otherwise.
			if (ucChooseConnection.SelectedConnectionErrorMessage != string.Empty)
			{
				lblConnectionMessageContent.ForeColor = pceShowDetails.ForeColor = edtDBMessage.ForeColor = Color.Red;
				lblConnectionMessageContent.Text = ucChooseConnection.SelectedConnectionErrorMessage;
			}
			else
			{
				lblConnectionMessageContent.ForeColor = pceShowDetails.ForeColor = edtDBMessage.ForeColor = Color.RoyalBlue;
				// The chooser's status strings are compared exactly; the three known values map to
				// localized text, and any other message is shown as is.
				if (ucChooseConnection.SelectedConnectionMessage == "Not connected")
				{
					// When not connected, a saved password gets the NotConnected text; without
					// one, the user is asked to enter a password.
					if (chkSavePassword.Checked)
					{
						lblConnectionMessageContent.Text = rcUIA.NotConnected;
					}
					else
					{
						lblConnectionMessageContent.Text = rcUIA.EnterPasswordToConnect;
					}
				}
				else
					if (ucChooseConnection.SelectedConnectionMessage == "Power User")
				{
					lblConnectionMessageContent.Text = string.Format(rcUIA.Connected0, rcConnection.PowerUser);
				}
				else
						if (ucChooseConnection.SelectedConnectionMessage == "Limited User")
				{
					lblConnectionMessageContent.Text = string.Format(rcUIA.Connected0, rcConnection.LimitedUser);
				}
				else
				{
					lblConnectionMessageContent.Text = ucChooseConnection.SelectedConnectionMessage;
				}
			}

			// The password can be edited only while the status is exactly "Not connected".
			if (ucChooseConnection.SelectedConnectionMessage != "Not connected")
			{
				edtPassword.Enabled = false;
			}
			else
			{
				edtPassword.Enabled = true;
			}

			// Every refresh enables the schema lookup and OK again, including after Shown disabled
			// them.
			lkpParsingUserEXE.Enabled = true;
			btnOk.Enabled = true;
		}


		/// <summary>
		/// At run time the setter sets the layout file names for the schema lookup and the
		/// connection chooser; None turns layout saving off for both. Load sets SQLParsing.
		/// </summary>
		[Browsable(true)]
		[Category("Layout")]
		[Description("Save layout by the module name, except the module name is None.")]
		[DefaultValue(typeof(TOracleCommon.Layouts), "None")]
		public TOracleCommon.Layouts CurrentModule
		{
			get { return FCurrentModule; }

			set
			{
				FCurrentModule = value;
				if (!DesignMode)
				{
					if (FCurrentModule != TOracleCommon.Layouts.None)
					{
						lkpParsingUserEXE.LayoutFileName = FCurrentModule + FileDefaultXML;
						ucChooseConnection.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml";
					}
					else
					{
						lkpParsingUserEXE.UseLayout = false;
						lkpParsingUserEXE.LayoutFileName = string.Empty;
						lkpParsingUserEXE.LayoutResourceManager = null;

						ucChooseConnection.ConnectionLayout.UseLayout = false;
						ucChooseConnection.ConnectionLayout.LayoutFileName = string.Empty;
						ucChooseConnection.ConnectionLayout.LayoutResourceManager = null;

					}
				}
			}
		}

		/// <summary>
		/// Reloads the chooser's connection list first, so the requested profile can be matched
		/// against current entries.
		/// </summary>
		public void SetCurrentConnectionProfile(string aCurrentConnectProfile)
		{
			this.ucChooseConnection.GetConnectionInfo();
			this.ucChooseConnection.lkpConnection.EditValue = this.ucChooseConnection.EnsureMatch(aCurrentConnectProfile);
		}

		/// <summary>
		/// Keeps the current value, rebuilds the list with a Default row plus one row per schema
		/// when the connection check passes, and then restores the value. Each schema row uses the
		/// name as both value and display text.
		/// </summary>
		public void InitParsingUserEXEDropDownList()
		{
			// Get current EditValue
			string CurrentEditValue = string.Empty;
			if (lkpParsingUserEXE.EditValue != null)
			{
				// The cast requires EditValue to be a string; any other type throws
				// InvalidCastException.
				CurrentEditValue = (string)lkpParsingUserEXE.EditValue;
			}

			DataTable newDataSource = new DataTable();
			newDataSource.Columns.Add("ParsingUser");
			newDataSource.Columns.Add("ParsingUser_Display");

			DataTable oldDataSource = lkpParsingUserEXE.Properties.DataSource as DataTable;
			if (oldDataSource != null)
			{
				oldDataSource.Dispose();
			}

			this.lkpParsingUserEXE.Properties.DataSource = newDataSource;

			DataRow newRow = (DataRow)newDataSource.NewRow();

			newRow["ParsingUser"] = string.Empty;
			newRow["ParsingUser_Display"] = rcUIA.Default;

			newDataSource.Rows.Add(newRow);

			// When reached from the dropdown handler, CheckConnectionProfile has already read this
			// same EditValue.
			using (TDBAccessHelper accessHelper = this.ConnectToDatabase(ucChooseConnection.lkpConnection.EditValue.ToString()))
			{
				if (accessHelper != null && accessHelper.CheckConnection())
				{
					DataTable schemaList = accessHelper.Schemas;
					if (schemaList != null)
					{
						for (int i = 0; i < schemaList.Rows.Count; i++)
						{
							newRow = (DataRow)newDataSource.NewRow();
							newRow["ParsingUser"] = schemaList.Rows[i]["ParsingUser"].ToString();
							newRow["ParsingUser_Display"] = schemaList.Rows[i]["ParsingUser"].ToString();

							newDataSource.Rows.Add(newRow);
						}
					}
				}
			}

			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;

			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;

			// A restored value that yields empty text falls back to Default; for example, "HR"
			// missing from the new list becomes string.Empty.
			lkpParsingUserEXE.EditValue = CurrentEditValue;
			if (lkpParsingUserEXE.Text == string.Empty)
			{
				lkpParsingUserEXE.EditValue = string.Empty;
			}
			if (((string)lkpParsingUserEXE.EditValue) == string.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
			}
		}

		/// <summary>
		/// Points the help provider at the Oracle help file, then assigns the schema-selection
		/// topic starting from this form.
		/// </summary>
		public void initHelp()
		{
			hlpGetConnSchema.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopicCascade(hlpGetConnSchema, this, HelpTopics.SqlParsingGetConnectSchema);
		}

		/// <summary>
		/// Clears the messages, sizes the details popup to 300 by 60 and clears the connection
		/// (Shown selects it later). It then applies the passed schema and falls back to Default
		/// when that gives no display text. Setting CurrentModule here sets the layout file names
		/// before the form is shown.
		/// </summary>
		private void frmSelectConnectionSchema_Load(object sender, EventArgs e)
		{
			lblConnectionMessageContent.Text = edtDBMessage.Text = string.Empty;
			pccShowDetail.Size = new Size(300, 60);
			ucChooseConnection.lkpConnection.EditValue = null;
			InitParsingUserEXEDropDownList_Default();
			lkpParsingUserEXE.EditValue = !String.IsNullOrEmpty(this.CurrentParsingSchema) ? this.CurrentParsingSchema : null;
			if (lkpParsingUserEXE.Text == string.Empty)
			{
				lkpParsingUserEXE.EditValue = string.Empty;
			}
			CurrentModule = TOracleCommon.Layouts.SQLParsing;
			initHelp();

		}

		/// <summary>
		/// An empty profile leaves the schema lookup and OK disabled until a later refresh. The
		/// passed schema is applied last, after any changes caused by selecting the profile.
		/// </summary>
		private void frmSelectConnectionSchema_Shown(object sender, EventArgs e)
		{
			if (CurrentConnectionProfile != string.Empty)
			{
				SetCurrentConnectionProfile(CurrentConnectionProfile);
				lkpParsingUserEXE.Enabled = true;
				btnOk.Enabled = true;
			}
			else
			{
				lkpParsingUserEXE.Enabled = false;
				btnOk.Enabled = false;
			}

			if (!string.IsNullOrEmpty(this.CurrentParsingSchema))
				this.lkpParsingUserEXE.EditValue = this.CurrentParsingSchema;
		}

		/// <summary>
		/// A return of -1 shows the error, stores it on the chooser and keeps the dialog open; 2
		/// refreshes and keeps it open. Any other code is success. That path checks the UIA
		/// RecommendIndex privilege, and only then records the product version, saves the
		/// connection and closes.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			DataTable dt = new DataTable("TempProfiles");
			// CheckAndGetProfile takes arrays by ref, so the one profile and its version go in as
			// single-element arrays.
			PoolWrapper.ConnectionProfile[] EditProfile = new PoolWrapper.ConnectionProfile[1] { new PoolWrapper.ConnectionProfile() };
			string[] productVersions = new string[1];

			//Connection Profile
			EditProfile[0].ProfileString = this.ConnectionProfile;
			EditProfile[0].Pin = edtPassword.Text;
			EditProfile[0].SavePin = chkSavePassword.Checked;
			EditProfile[0].OverrideSavePin = true;

			int iRet = TConnectionManager.CheckAndGetProfile(ref EditProfile, ref dt, ref productVersions);

			if (iRet == -1)
			{
				ShowMessage.Error(EditProfile[0].ErrorMessage, MessageBoxButtons.OK);
				ucChooseConnection.SelectedConnectionErrorMessage = EditProfile[0].ErrorMessage;
				ucChooseConnection.SelectedConnectionMessage = EditProfile[0].PrivilegeUser;
				UpdateUIValues(true);
				// Setting DialogResult to None keeps the modal dialog open.
				DialogResult = DialogResult.None;
			}
			else if (iRet == 2)
			{
				UpdateUIValues(true);
				DialogResult = DialogResult.None;
			}
			else
			{
				if (this.ConnectionProfile != string.Empty)
				{
					UpdateUIValues(false);
					using (TDBAccessHelper DBHelp = new TDBAccessHelper(ConnectionProfile))
					{
						// Without this access, the reason is shown in red and the dialog stays
						// open.
						PrivAccess ApplicationPrivAccess = ((ConnectionPrivilege)DBHelp.GetDatabasePrivilege(ConnectionProfile)).PrivUIA.RecommendIndex;
						if (!ApplicationPrivAccess.bHaveAccess)
						{
							DialogResult = DialogResult.None;
							lblConnectionMessageContent.Text = edtDBMessage.Text = ApplicationPrivAccess.ErrorReason;
							lblConnectionMessageContent.ForeColor = pceShowDetails.ForeColor = edtDBMessage.ForeColor = Color.Red;
							return;
						}
						else
						{
							DialogResult = DialogResult.OK;
						}
					}
				}
				else
				{
					DialogResult = DialogResult.None;
					return;
				}
				DialogResult = DialogResult.OK;
				TConnectionManager.AddModuleVersionPairToList(TBaseCommon.ProductModule.UIA.ToString(), productVersions[0]);

				TConnectionManager.ModifyConnection(ref EditProfile[0], ref dt);
				this.Close();
			}
			dt.Dispose();
		}

		/// <summary>
		/// Runs the same check as OK, and on -1 also moves focus to the password. On success it
		/// saves the connection at once, reloads the chooser and refreshes without resetting the
		/// schema.
		/// </summary>
		private bool CheckConnectionProfile()
		{
			DataTable dt = new DataTable("TempProfiles");
			PoolWrapper.ConnectionProfile[] EditProfile = new PoolWrapper.ConnectionProfile[1] { new PoolWrapper.ConnectionProfile() };
			string[] productVersions = new string[1];

			//Connection Profile
			EditProfile[0].ProfileString = this.ConnectionProfile;
			EditProfile[0].Pin = edtPassword.Text;
			EditProfile[0].SavePin = chkSavePassword.Checked;
			EditProfile[0].OverrideSavePin = true;

			int iRet = TConnectionManager.CheckAndGetProfile(ref EditProfile, ref dt, ref productVersions);
			if (iRet == -1)
			{
				ShowMessage.Error(EditProfile[0].ErrorMessage, MessageBoxButtons.OK);
				ucChooseConnection.SelectedConnectionErrorMessage = EditProfile[0].ErrorMessage;
				ucChooseConnection.SelectedConnectionMessage = EditProfile[0].PrivilegeUser;
				UpdateUIValues(true);
				edtPassword.Focus();
				return false;
			}
			else if (iRet == 2)
			{
				UpdateUIValues(true);
				return false;
			}

			TConnectionManager.ModifyConnection(ref EditProfile[0], ref dt);
			// Remembers the selected profile before GetConnectionInfo reloads the list, and
			// selects it again if the reload changed the selection.
			string tnsnames = ucChooseConnection.lkpConnection.EditValue.ToString();
			this.ucChooseConnection.GetConnectionInfo();
			if (ucChooseConnection.lkpConnection.EditValue.ToString() != tnsnames)
			{
				ucChooseConnection.lkpConnection.EditValue = ucChooseConnection.EnsureMatch(tnsnames);
			}
			UpdateUIValues(false);
			return true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Each opening of the dropdown checks the connection again; success loads the real schemas
		/// and failure leaves only Default.
		/// </summary>
		private void lkpParsingUserEXE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (CheckConnectionProfile())
			{
				InitParsingUserEXEDropDownList();
			}
			else
			{
				InitParsingUserEXEDropDownList_Default();
			}
		}

		/// <summary>
		/// Gray marks the Default (empty) value and black marks a chosen schema.
		/// </summary>
		private void lkpParsingUserEXE_EditValueChanged(object sender, EventArgs e)
		{
			if (lkpParsingUserEXE.EditValue == null || lkpParsingUserEXE.EditValue.ToString() == string.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
			}
			else
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			}
		}

		private void lkpParsingUserEXE_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// When no row matches the value, its raw text is shown, so a schema set before the
			// list is loaded still shows its name.
			if (string.IsNullOrEmpty(e.DisplayText))
			{
				e.DisplayText = e.Value.ToString();
			}
		}

		/// <summary>
		/// Both chooser events refresh the fields and send the schema back to Default.
		/// </summary>
		private void ucChooseConnection_OnSelectedGroupChanged()
		{
			UpdateUIValues(true);
		}

		private void ucChooseConnection_OnProfileUpdated()
		{
			UpdateUIValues(true);
		}

		private void edtPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the password box acts like clicking OK.
			if (e.KeyChar == '\r')
			{
				btnOk.PerformClick();
			}
		}

		private void lblConnectionMessageContent_TextChanged(object sender, EventArgs e)
		{
			// Setting Text again raises this handler once more, but that pass finds no newline, so
			// nothing changes and it stops. The hidden label gets the same font and text and
			// serves as a measure: the details link is shown only when it is wider than the
			// message label's MaximumSize width.
			lblConnectionMessageContent.Text = lblConnectionMessageContent.Text.Replace("\n", "");
			lblForCountSize.Font = lblConnectionMessageContent.Font;
			lblForCountSize.Text = lblConnectionMessageContent.Text;

			pceShowDetails.Visible = lblForCountSize.Width > this.lblConnectionMessageContent.MaximumSize.Width;
		}

		private void pceShowDetails_MouseEnter(object sender, EventArgs e)
		{
			// Underlines the details link on hover, but not while its popup is open.
			if (!pceShowDetails.IsPopupOpen)
			{
				pceShowDetails.Font = TCommon.DefaultFontUnderline;
			}
		}

		private void pceShowDetails_MouseLeave(object sender, EventArgs e)
		{
			if (!pceShowDetails.IsPopupOpen)
			{
				pceShowDetails.Font = TCommon.DefaultFont;
			}
		}

		private void pceShowDetails_QueryPopUp(object sender, CancelEventArgs e)
		{
			// The popup memo shows the full message, which the label may cut off with an ellipsis.
			edtDBMessage.Text = lblConnectionMessageContent.Text;
		}

		private void pceShowDetails_Closed(object sender, ClosedEventArgs e)
		{
			// Puts back the plain font after the popup closes, because MouseLeave changes nothing
			// while the popup is open.
			pceShowDetails_MouseLeave(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Should reset layout to default exe's behavior.
		/// When choose to reset layout to default layout, the default layout settings will begiven to the corresponding exe.
		/// </summary>
		/// <param name="aModule"></param>
		/// <returns></returns>
		public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
		{
			// Deletes the chooser's layout file and then the schema lookup's file; the return
			// value reports only the second deletion.
			SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml");
			return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + FileDefaultXML);
		}

		private void frmSelectConnectionSchema_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
}
