/*
 * Checks UIAState's stage predicates on chosen SetState values: which states count as setup, as
 * process, as able to start the search, as errors and as still scheduling.
 */
using Quest.Tuning.Oracle.UIA;
using Xunit;

namespace OptimizeIndexes.Tests
{
  public class UIAStateTests
  {
    /// <summary>
    /// Resetting a collection still counts as setup, but the error after a reset and the filling of
    /// SQL do not.
    /// </summary>
    [Theory]
    [InlineData(SetState.SetupSource, true)]
    [InlineData(SetState.SetupCriteria, true)]
    [InlineData(SetState.SCResettingCollect, true)]
    [InlineData(SetState.SCErrorResetCollect, false)]
    [InlineData(SetState.SCFillingSQL, false)]
    public void SetupStageHoldsForSetupAndResettingStates(SetState aState, bool aExpected)
    {
      Assert.Equal(aExpected, UIAState.IsSetupStage(aState));
    }

    [Fact]
    public void ProcessStageCoversCollectErrorsAndAdvising()
    {
      Assert.True(UIAState.IsProcessStage(SetState.SCAllFilled));
      Assert.True(UIAState.IsProcessStage(SetState.SCErrorFillingPlan));
      Assert.True(UIAState.IsProcessStage(SetState.GAFillingIndexes));
      Assert.False(UIAState.IsProcessStage(SetState.SetupCriteria));
    }

    [Fact]
    public void AFinishedCollectionCanStartTheSearch()
    {
      Assert.True(UIAState.IsCollectStageCanStartProcess(SetState.SCAllFilled));
      Assert.False(UIAState.IsCollectStageCanStartProcess(SetState.SCPausedPlan));
    }

    [Fact]
    public void StillSchedulingErrorsAreErrorsAndStillScheduled()
    {
      // A state can be both an error and still scheduling; the same error without StillScheduling
      // is not scheduling.
      Assert.True(UIAState.IsError(SetState.GAErrorFillingIndexesStillScheduling));
      Assert.True(UIAState.IsAdviseStageScheduling(SetState.GAErrorFillingIndexesStillScheduling));
      Assert.False(UIAState.IsAdviseStageScheduling(SetState.GAErrorFillingIndexes));
    }
  }
}
