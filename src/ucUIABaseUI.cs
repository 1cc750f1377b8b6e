/*
 * Hosts one docked ucUIAMainMidUI child and serves as the UI-thread entry point for the
 * UIAController singleton, which is handed this control's ExecuteInUI as its callback. Calls from
 * any thread are marshalled onto the UI thread, checked for a destination control that may first
 * need to be opened through a navigation command, and then forwarded to ExecuteInUIToUserControl.
 * The constructor also hooks static progress-graph events to handlers that read and write per-goal
 * colors in TParaUIA.Instance, and passes AddConcurrentRule to UIAConcurrent. A status bar is
 * built lazily and exposed so callers can attach it to a panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using DevExpress.XtraBars;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
namespace Quest.Tuning.Oracle.UIA
{
	public class ucUIABaseUI : Quest.Tuning.Common.BaseUserControl
	{
		/// <summary>
		/// Obtained in the constructor from UIAController.GetInstance, with ExecuteInUI passed as
		/// the callback.
		/// </summary>
		private UIAController FUIAController;
		/// <summary>
		/// Splits a stored custom-color string into array elements, so "a,b,c" becomes three
		/// entries.
		/// </summary>
		private const char Z_CustomColorStringSeparator = ',';
        private bool FIsTabSelected = false;
        /// <summary>
        /// Left null until the UIAStatusBar getter first runs.
        /// </summary>
        private Quest.Tuning.Oracle.Common.ucOraStatusBar FUIAStatusBar1 = null;
        private System.ComponentModel.IContainer components;
        private ucUIAMainMidUI ucUIAMainMidUI1;

		public ucUIABaseUI()
		{
			// Must run first: it creates ucUIAMainMidUI1, which the next line uses.
			InitializeComponent();
			FUIAController = UIAController.GetInstance(new TExecuteInUI(ExecuteInUI));
			ucUIAMainMidUI1.LinkBaseUserControl(this);
			AddConcurrentRules();
			LinkChartRegistryEvent();
		}

		private void LinkChartRegistryEvent()
		{
			// Runs before the handlers are attached, so the color settings can be reached when the
			// graph first asks for them.
			Quest.Tuning.Oracle.SQLWorkload.SQLWorkloadOracleCommon.EnsureChartColorAccessable();
			// These events are static, so the handlers belong to the type rather than to this
			// instance.
			Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph.OnGetGoalColorFromRegistry += ucUIAAdviseProgressGraph_OnGetGoalColorFromRegistry;
			Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph.OnGetGoalCustomColorFromRegistry += ucUIAAdviseProgressGraph_OnGetGoalCustomColorFromRegistry;
			Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph.OnSetGoalColorToRegistry += ucUIAAdviseProgressGraph_OnSetGoalColorToRegistry;
			Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph.OnSetGoalCustomColorToRegistry += ucUIAAdviseProgressGraph_OnSetGoalCustomColorToRegistry;
		}

		/// <summary>
		/// Maps a goal to the ARGB integer stored for it, so Goal.Cost yields
		/// Color.FromArgb(UIAGoalCostColor); any other goal yields black.
		/// </summary>
		private static System.Drawing.Color ucUIAAdviseProgressGraph_OnGetGoalColorFromRegistry(Quest.Tuning.SQLWorkload.Goal aGoal)
		{
			int goalColor = System.Drawing.Color.Black.ToArgb();
			switch (aGoal)
			{
				case Quest.Tuning.SQLWorkload.Goal.Threshold:
					goalColor = TParaUIA.Instance.UIAThresholdColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Cost:
					goalColor = TParaUIA.Instance.UIAGoalCostColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.CPU:
					goalColor = TParaUIA.Instance.UIAGoalCPUColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.IO:
					goalColor = TParaUIA.Instance.UIAGoalIOColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Time:
					goalColor = TParaUIA.Instance.UIAGoalTimeColor;
					break;
				default:
					goalColor = System.Drawing.Color.Black.ToArgb();
					break;
			}
			return System.Drawing.Color.FromArgb(goalColor);
		}

		/// <summary>
		/// No default branch exists, so an unmatched goal keeps string.Empty, and splitting that
		/// gives a one-element array holding an empty string.
		/// </summary>
		private static string[] ucUIAAdviseProgressGraph_OnGetGoalCustomColorFromRegistry(Quest.Tuning.SQLWorkload.Goal aGoal)
		{
			string goalColor = string.Empty;
			switch (aGoal)
			{
				case Quest.Tuning.SQLWorkload.Goal.Threshold:
					goalColor = TParaUIA.Instance.UIAThresholdCustomColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Cost:
					goalColor = TParaUIA.Instance.UIAGoalCostCustomColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.CPU:
					goalColor = TParaUIA.Instance.UIAGoalCPUCustomColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.IO:
					goalColor = TParaUIA.Instance.UIAGoalIOCustomColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Time:
					goalColor = TParaUIA.Instance.UIAGoalTimeCustomColor;
					break;
			}

			// A stored value such as "x,y" comes back as the two strings "x" and "y".
			return goalColor.Split(Z_CustomColorStringSeparator);
		}

		/// <summary>
		/// Stores the color as an ARGB integer, the form the getter above reads back; goals outside
		/// the five listed cases are ignored.
		/// </summary>
		private static void ucUIAAdviseProgressGraph_OnSetGoalColorToRegistry(Quest.Tuning.SQLWorkload.Goal aGoal, System.Drawing.Color aColor)
		{
			int goalColor = aColor.ToArgb();

			switch (aGoal)
			{
				case Quest.Tuning.SQLWorkload.Goal.Threshold:
					TParaUIA.Instance.UIAThresholdColor = goalColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Cost:
					TParaUIA.Instance.UIAGoalCostColor = goalColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.CPU:
					TParaUIA.Instance.UIAGoalCPUColor = goalColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.IO:
					TParaUIA.Instance.UIAGoalIOColor = goalColor;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Time:
					TParaUIA.Instance.UIAGoalTimeColor = goalColor;
					break;
			}
		}

		/// <summary>
		/// Stores the whole comma-separated string unchanged; splitting happens only when the value
		/// is read back.
		/// </summary>
		private static void ucUIAAdviseProgressGraph_OnSetGoalCustomColorToRegistry(Quest.Tuning.SQLWorkload.Goal aGoal, string aRGBStr)
		{
			switch (aGoal)
			{
				case Quest.Tuning.SQLWorkload.Goal.Threshold:
					TParaUIA.Instance.UIAThresholdCustomColor = aRGBStr;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Cost:
					TParaUIA.Instance.UIAGoalCostCustomColor = aRGBStr;
					break;
				case Quest.Tuning.SQLWorkload.Goal.CPU:
					TParaUIA.Instance.UIAGoalCPUCustomColor = aRGBStr;
					break;
				case Quest.Tuning.SQLWorkload.Goal.IO:
					TParaUIA.Instance.UIAGoalIOCustomColor = aRGBStr;
					break;
				case Quest.Tuning.SQLWorkload.Goal.Time:
					TParaUIA.Instance.UIAGoalTimeCustomColor = aRGBStr;
					break;
			}
		}

		/// <summary>
		/// Asks UIAMidLvl which navigation command opens the destination; UIToUI.None means no
		/// command is needed.
		/// </summary>
		private void EnsureDestinationExists(UIAControl aDestination)
		{
			UIToUI AAction = UIAMidLvl.GetEnsureDestinationExistsEnum(aDestination);
			if (AAction != UIToUI.None)
			{	
				// Sent with MainMid as the caller and a null payload, so the main control can open
				// the destination before the real command arrives.
				ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(AAction, UIAControl.MainMid), null);
			}
		}
		/// <summary>
		/// o1 must be a TCommandWithCallerID. A cast failure or any other exception is logged
		/// together with both arguments, shown in an error dialog, and ends in a null result.
		/// </summary>
		public object CallExecuteInUI(object o1, object o2)
		{
		    try
            {
                Quest.Tuning.Common.TCommandWithCallerID aAction = ((Quest.Tuning.Common.TCommandWithCallerID)o1);
                if (aAction.UserControlID != null)
                {
                    // The destination is ensured before forwarding, so the target control exists
                    // when the command reaches it.
                    if (UIAMidLvl.MustDestinationExists(aAction.ActionCommand))
                        EnsureDestinationExists((UIAControl)aAction.UserControlID);
                    return ExecuteInUIToUserControl((Quest.Tuning.Common.TCommandWithCallerID)o1, o2);
                }
                else
                {
                    // With no target control, nothing is forwarded and the caller receives null.
                    Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, "UIABaseUI - CallExecuteInUI - UserControlID is null");
                    return null;
                }
		    }
		    catch (Exception ex)
            {
                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, "UIABaseUI - CallExecuteInUI - Exception caught and displayed as error:");
                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, o1 + "");
                Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, o2 + "");
                Quest.Tuning.Common.DebugLog.TLogMessage.SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, ex);
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message, typeof(ucUIABaseUI).FullName, MessageBoxButtons.OK);
            }
		    return null;
		}
 		/// <summary>
 		/// Returns null when the handle is not yet created or the control is disposing or disposed,
 		/// because Invoke would fail in those states.
 		/// </summary>
 		public override object ExecuteInUI(object aObject, object bObject)
		{
			object _Result = null;
			if (this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
			{
				if (this.InvokeRequired)
				{
				    try
				    {
                        // Invoke is synchronous, so _Result is assigned before this method returns
                        // it.
                        Invoke(new MethodInvoker(() =>
                        {
                            // Checked again because the control can be disposed between queueing
                            // the delegate and running it on the UI thread.
                            if (this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
                                _Result = CallExecuteInUI(aObject, bObject);
                        }));
				    }
				    catch (ObjectDisposedException ex)
				    {
				        Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, "ExecuteInUI exception:");
				        Quest.Tuning.Common.DebugLog.TLogMessage.SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, ex);
				    }
				    catch (InvalidOperationException ex)
				    {
				        Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, "ExecuteInUI exception:");
				        Quest.Tuning.Common.DebugLog.TLogMessage.SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.error, ex);
				    }
				}
				else
				{
					_Result = CallExecuteInUI(aObject, bObject);
				}
			}
			return _Result;
		}
		/// <summary>
		/// Always returns null.
		/// </summary>
		public override object ExecuteInUIFromUserControl(object aAction, object bObject)
		{
			return null;
		}
		#region " Shared DockingWindow Methods, Properties and Values "
		/// <summary>
		/// Static, so the saved layout can be reset without an instance of this control.
		/// </summary>
		public static void ResetDefaultLayout()
		{
			ucUIAMainMidUI.ResetLayout();
		}
		public Quest.Tuning.Oracle.Common.ucOraStatusBar UIAStatusBar
		{
			get
			{
				// The bar is built on first access, so StartStatusBar, SetProgressbarVisible and
				// SetDisplayText all share one instance.
				if (FUIAStatusBar1 == null)
				{
					FUIAStatusBar1 = new Quest.Tuning.Oracle.Common.ucOraStatusBar();
					//
					//FQueueStatusBar1
					//
					this.FUIAStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
					this.FUIAStatusBar1.Location = new System.Drawing.Point(0, 0);
					this.FUIAStatusBar1.Name = "FQueueStatusBar1";
					this.FUIAStatusBar1.Size = new System.Drawing.Size(200, 374);
					this.FUIAStatusBar1.TabIndex = 1;
				}
				return FUIAStatusBar1;
			}
		}
		public void LoadLayout()
		{
			// Layout handling is delegated entirely to the child control.
			ucUIAMainMidUI1.LoadLayout();
		}

		public void SaveLayout()
		{
			ucUIAMainMidUI1.SaveLayout();
		}

        /// <summary>
        /// Only records the flag.
        /// </summary>
        public void IsTabSelected(bool aIsSelected)
        {
            FIsTabSelected = aIsSelected;
        }

        public void AttachCommonPopup()
		{
		}

		public void StartStatusBar(DevExpress.XtraEditors.PanelControl aPanel)
		{
			// Reaching the property here can create the bar before it is attached to the given
			// panel.
			this.UIAStatusBar.On(aPanel);
		}

		public void SetProgressbarVisible(bool b)
		{
			this.UIAStatusBar.SetProgressbarVisible(b);
		}
		#endregion
		private void AddConcurrentRules()
		{
			// Passes AddConcurrentRule to UIAConcurrent as a delegate; this happens once per
			// construction.
			UIAConcurrent.AddRule(AddConcurrentRule);
		}

		public void SetDisplayText(Quest.Tuning.Oracle.Common.TStatusBarID Label, string value)
		{
			this.UIAStatusBar.SetDisplayText(Label, value);
		}

        #region " Component Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucUIAMainMidUI1 = new ucUIAMainMidUI();
            this.SuspendLayout();
            // 
            // ucUIAMainMidUI1
            // 
            this.ucUIAMainMidUI1.BaseUserControlObj = null;
            this.ucUIAMainMidUI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUIAMainMidUI1.Location = new System.Drawing.Point(0, 0);
            this.ucUIAMainMidUI1.Name = "ucUIAMainMidUI1";
            this.ucUIAMainMidUI1.Size = new System.Drawing.Size(378, 350);
            this.ucUIAMainMidUI1.TabIndex = 0;
            // 
            // ucUIABaseUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucUIAMainMidUI1);
            this.Name = "ucUIABaseUI";
            this.Size = new System.Drawing.Size(378, 350);
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization; the base class always runs afterwards.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
