/*
 * Base control for the index-optimization pages, which shares one current workload Set and one
 * paused flag across all instances through static fields. Assigning CurrentSet raises
 * OnSetChanging, swaps the set and reloads its stored details through the controller. It then
 * raises OnSetChanged and clears the bulky data from the old set. Helpers send navigation and
 * commands through the controller, and the static methods decide which messages need their
 * destination UI created first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.QSOI;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Set = Quest.Tuning.Oracle.SQLWorkload.Set;

namespace Quest.Tuning.Oracle.UIA
{
	/// <summary>
	/// The events and fields are static, so subscribers and state are shared by every page derived
	/// from this class rather than held per instance.
	/// </summary>
	public class UIAMidLvl : DesignableCommonMidLvl
	{
		protected static event CurrentSetChangeEventHandler OnSetChanged;
		protected static event CurrentSetChangeEventHandler OnSetChanging;

		private static Set FCurrentSet;
		private static bool FPaused;

		private System.ComponentModel.IContainer components;

		public UIAMidLvl()
		{
			InitializeComponent();
		}

		protected virtual Set CurrentSet
		{
			get { return FCurrentSet; }
			set
			{
				// Assigning the same reference again does nothing, so no events fire and nothing
				// reloads.
				if (FCurrentSet != value)
				{
					Set lSet = FCurrentSet;
					// OnSetChanging runs while the old set is still current; OnSetChanged runs
					// after the new set has been loaded.
					if (OnSetChanging != null) OnSetChanging(this, new CurrentSetChangeEventArgs(lSet, value));
          FCurrentSet = value;
					// Assigning null skips the load, but both events still fire, with a null
					// NewSet.
					if (FCurrentSet != null)
					{
						LoadCurrentSet();
					}
					if (OnSetChanged != null) OnSetChanged(this, new CurrentSetChangeEventArgs(lSet, value));
          // The old set is trimmed only after OnSetChanged, so handlers can still read its
          // collections. Its ID, name and state are kept, the recommendation count becomes -1 and
          // UpdatedPlanSQLID goes back to DEFAULT_NUMBER.
          if(lSet != null)
          {
            lSet.NumberOfTableToRecommendIndexes = -1;
            lSet.Goal = Quest.Tuning.SQLWorkload.Goal.None;
            lSet.AdvancedOption = null;
            lSet.Schedule = null;
            lSet.StopCondition = null;
            lSet.CollectCriteria = null;
            lSet.SQLs = null;
            lSet.Gens = null;
            lSet.Progress = null;
            lSet.UpdatedPlanSQLID = TOracleCommon.DEFAULT_NUMBER;
            if(lSet.UIPersist != null && lSet.UIPersist.GenPageCurrentGen != null)
            {
              lSet.UIPersist.GenPageCurrentGen.Indexes = null;
              lSet.UIPersist.GenPageCurrentGen.SQLs = null;
            }
          }
				}
			}
		}

		protected bool Paused
		{
			get { return FPaused; }
			set { FPaused = value; }
		}

		protected bool IsCurrent(Set aSet)
		{
			// Sets match by ID, not by reference, so a copy made with IDCopy counts as current.
			return CurrentSet != null && aSet != null && CurrentSet.ID == aSet.ID;
		}
		protected bool IsCurrentSetID(string aSetID)
		{
			return CurrentSet != null && CurrentSet.ID == aSetID;
		}

		protected void Navigate(object argument)
		{
			BaseExecuteUIToUI(UIToUI.ShowUI, UIAControl.MainMid, argument);
		}

		protected void CurrentPageEndisable()
		{
			BaseExecuteUIToUI(UIToUI.CurrentPageEndisable, UIAControl.MainMid, null);
		}
		
		protected void DispatchPause(System.Object arg)
		{
			// arg must be a non-null Set, because lSet.ID is read without a check.
			Set lSet = arg as Set;
			// The pause is sent only if ConcurrentAdd accepts it for this set ID; the page is
			// endisabled and Paused is set either way.
			if (ConcurrentAdd(lSet.ID, Processing.Pause))
			{
				ExecuteInController_Dispatcher(UIACommand.Pause, lSet.IDCopy());
			}
			this.Endisable();
			Paused = true;
		}

    protected string GetDDL(string cp, ScanCriteria sc)
    {
      // An ID-only copy carries the profile and criteria, so the current set itself is not
      // changed.
      Set lSet = CurrentSet.IDCopy();
      lSet.ConnectionProfile = cp;
      lSet.ScanCriteria = sc;
      // Returns null when the controller result is not a string.
      return ExecuteInController(UIACommand.GetDDL, lSet) as string;
    }

		private void LoadCurrentSet()
		{
			Set lSet = CurrentSet.IDCopy();
			// Only these data types are requested for the current set's ID.
			lSet.Datatypes = new List<Datatype> { 
					Datatype.UpdateRecentSortingDate,
                    Datatype.CollectCriteria,
                    Datatype.Schedule,
					Datatype.UserData,
			};
			// Each returned set overwrites a field of CurrentSet only when it holds something
			// other than None, null or DEFAULT_NUMBER. Later sets therefore win, and fields they
			// leave empty keep their earlier values.
			List<Set> lLFSets = ExecuteInController(UIACommand.LoadSet, lSet) as List<Set>;
			if (lLFSets != null)
			{
				foreach (Set aSet in lLFSets)
				{
					if (aSet.State != SetState.None)
						CurrentSet.State = aSet.State;
					if(aSet.RunMode != RunMode.None)
						CurrentSet.RunMode = aSet.RunMode;
					if (aSet.ConnectionProfile != null)
						CurrentSet.ConnectionProfile = aSet.ConnectionProfile;
					if (aSet.ParsingSchema != null)
						CurrentSet.ParsingSchema = aSet.ParsingSchema;
					if (aSet.SourceConnectionProfile != null)
						CurrentSet.SourceConnectionProfile = aSet.SourceConnectionProfile;
					if (aSet.SourceParsingSchema != null)
						CurrentSet.SourceParsingSchema = aSet.SourceParsingSchema;
					if (aSet.CollectCriteria != null)
						CurrentSet.CollectCriteria = aSet.CollectCriteria;
					if (aSet.Schedule != null)
						CurrentSet.Schedule = aSet.Schedule;
					// ErrorMessage is copied only when HasError reports an error.
					if (aSet.HasError())
						CurrentSet.ErrorMessage = aSet.ErrorMessage;
					if (aSet.SearchTime != null)
						CurrentSet.SearchTime = aSet.SearchTime;
					if (aSet.NumberOfTableToRecommendIndexes != TOracleCommon.DEFAULT_NUMBER)
						CurrentSet.NumberOfTableToRecommendIndexes = aSet.NumberOfTableToRecommendIndexes;
          if (aSet.UpdatedPlanSQLID != TOracleCommon.DEFAULT_NUMBER)
            CurrentSet.UpdatedPlanSQLID = aSet.UpdatedPlanSQLID;
          if (aSet.Name != null)
						CurrentSet.Name = aSet.Name;
					if (aSet.UIPersist != null)
					{
						// UIPersist is created on demand so the copied settings have somewhere to
						// go.
						if (CurrentSet.UIPersist == null)
							CurrentSet.UIPersist = new UIPersist();
						if (aSet.UIPersist.ProgressGraphSetting != null)
							CurrentSet.UIPersist.ProgressGraphSetting = aSet.UIPersist.ProgressGraphSetting;
						if (aSet.UIPersist.OracleMajorVersion != TOracleCommon.DEFAULT_NUMBER)
						{
							CurrentSet.UIPersist.OracleMajorVersion = aSet.UIPersist.OracleMajorVersion;
						}
					}
				}
			}
			// With no source profile, the source falls back to the target. For example, a set
			// loaded with only ConnectionProfile and ParsingSchema gets those as its source values
			// too.
			if (string.IsNullOrEmpty(CurrentSet.SourceConnectionProfile))
			{
				CurrentSet.SourceConnectionProfile = CurrentSet.ConnectionProfile;
				CurrentSet.SourceParsingSchema = CurrentSet.ParsingSchema;
			}
		}

		/// <summary>
		/// Returns false for the listed UIToUI and ControllerAction values, which update a page in
		/// place. Returns true for every other value of those types and for any other object,
		/// including null.
		/// </summary>
		public static bool MustDestinationExists(object o)
		{
			if (o is UIToUI)
			{
				UIToUI lUIToUI = (UIToUI)o;
				switch (lUIToUI)
				{
					case UIToUI.RefreshLatestGen:
					case UIToUI.MarkViewedGen:
					case UIToUI.UpdateIndexSQLDestination:
					case UIToUI.EnDisable:
					case UIToUI.PauseContinue:
					case UIToUI.UpdateNumberOfTableToRecommendIndexes:
						return false;
				}
				return true;
			}
			else if (o is ControllerAction)
			{
				ControllerAction lControllerAction = (ControllerAction)o;
				if (lControllerAction != ControllerAction.PutEndPage && lControllerAction != ControllerAction.UpdatePhase
						&& lControllerAction != ControllerAction.PutGenPage
						&& lControllerAction != ControllerAction.PutAdvicePage
						&& lControllerAction != ControllerAction.UpdateIndexSQLInCurrentGen)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps a control to the message that makes sure its UI exists; any other control maps to
		/// UIToUI.None.
		/// </summary>
		public static UIToUI GetEnsureDestinationExistsEnum(UIAControl aUIAControl)
		{
			switch (aUIAControl)
			{
				case UIAControl.CollectCriteria:
					return UIToUI.EnsureCollectCriteriaMidUIExists;
				case UIAControl.Collect:
					return UIToUI.EnsureCollectMidUIExists;
				case UIAControl.Process:
					return UIToUI.EnsureAdviseMidUIExists;
				case UIAControl.GenDetail:
					return UIToUI.EnsureGenDetailMidUIExists;
				default:
					return UIToUI.None;
			}
		}

    #region Override
    protected override string GetConcurrentRunningMessage()
    {
      return rcUIA.AnotherProcessIsRunningInThisSQLWorkloadTryAgainWhenTheOtherProcessIsFinished;
    }
    #endregion

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose, before the base class releases
			// its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
  }

	/// <summary>
	/// Fixes the five type arguments of CommonMidLvl through its base, so derived pages are
	/// non-generic.
	/// </summary>
	public class DesignableCommonMidLvl : DesignableCommonMidLvlBase
	{
		public DesignableCommonMidLvl()
		{
		}
	}

	public class DesignableCommonMidLvlBase : CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>
	{
		public DesignableCommonMidLvlBase()
		{
		}
	}

	/// <summary>
	/// Carries the sets from before and after a CurrentSet change; either one may be null.
	/// </summary>
	public class CurrentSetChangeEventArgs : EventArgs
	{
		private Set FOldSet;
		private Set FNewSet;

		public Set OldSet
		{
			get { return FOldSet; }
		}

		public Set NewSet
		{
			get { return FNewSet; }
		}

		public CurrentSetChangeEventArgs(Set aOldSet, Set aNewSet)
		{
			FOldSet = aOldSet;
			FNewSet = aNewSet;
		}
	}
}
