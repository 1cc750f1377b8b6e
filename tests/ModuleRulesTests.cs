/*
 * Checks the module's fixed rules with static calls only: command names turn into strings and
 * back, engine tokens parse with a None fallback, dispatcher queues are chosen per set, and the
 * concurrency table keeps criteria edits from running beside collection or advice.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Oracle.UIA;
using Xunit;

namespace OptimizeIndexes.Tests
{
  public class ModuleRulesTests
  {
    [Fact]
    public void CommandNamesRoundTripAndTwoDifferFromTheirMembers()
    {
      // Every member must come back from its own name; a member whose From gives an empty string
      // can only come back as None.
      foreach (UIACommand lCommand in Enum.GetValues(typeof(UIACommand)))
      {
        string lName = UIAString.From(lCommand);
        Assert.Equal(lName == "" ? UIACommand.None : lCommand, UIAString.ToUIACommand(lName));
      }
      // These names differ from their members' names beyond a prefix, so the round trip alone
      // would not catch a wrong spelling.
      Assert.Equal("UIAIndexingResultSummary", UIAString.From(UIACommand.LoadGenSummary));
      Assert.Equal("UIALoadIndexingResultSQLDetail", UIAString.From(UIACommand.LoadGenSQLDetail));
      Assert.Equal("UIAStartCollect", UIAString.From(UIACommand.StartCollect));
      // Unknown names and null both fall back to None rather than throwing.
      Assert.Equal(UIACommand.None, UIAString.ToUIACommand("NoSuchCommand"));
      Assert.Equal(UIACommand.None, UIAString.ToUIACommand(null));
    }

    [Fact]
    public void UnknownEngineTokensFallBackToNone()
    {
      Assert.Equal(SetState.SCAllFilled, UIAString.ToState("SCAllFilled"));
      Assert.Equal(SetState.None, UIAString.ToState("NotAState"));
      Assert.Equal(RunMode.None, UIAString.ToRunMode(null));
      Assert.Equal(BitmapProbabilityType.User, UIAString.ToBitmapProbabilityType(UIAString.From(BitmapProbabilityType.User)));
      Assert.Equal(BitmapProbabilityType.None, UIAString.ToBitmapProbabilityType("bogus"));
    }

    [Fact]
    public void EachSetGetsItsOwnQueuesAndCollectRunsApart()
    {
      // The factory hands out 10, 11, 12 and so on, so every newly made queue has a new number and
      // an equal number means a queue was reused.
      int lNext = 10;
      PerSetDQueues lQueues = new PerSetDQueues(() => lNext++);
      int lCollect = lQueues.ChooseDQueue("1", UIACommand.StartCollect);
      // For one set, StartCollect and Resume share a queue, while LoadSet, StartIndex,
      // LoadWorkload and CreateWorkload share a second one; set 2 gets queues of its own.
      Assert.Equal(lCollect, lQueues.ChooseDQueue("1", UIACommand.Resume));
      int lOther = lQueues.ChooseDQueue("1", UIACommand.LoadSet);
      Assert.NotEqual(lCollect, lOther);
      Assert.Equal(lOther, lQueues.ChooseDQueue("1", UIACommand.StartIndex));
      Assert.Equal(lQueues.ChooseDQueue("1", UIACommand.LoadWorkload), lQueues.ChooseDQueue("1", UIACommand.CreateWorkload));
      Assert.NotEqual(lOther, lQueues.ChooseDQueue("2", UIACommand.LoadSet));
      // After DiscardDQ the set's queues are forgotten, so the next StartCollect draws a fresh
      // number from the factory.
      lQueues.DiscardDQ("1");
      Assert.NotEqual(lCollect, lQueues.ChooseDQueue("1", UIACommand.StartCollect));
    }

    [Fact]
    public void ConcurrencyRulesBlockCriteriaChangesWhileRunning()
    {
      Dictionary<object, List<object>> lRules = new Dictionary<object, List<object>>();
      // AddRule calls back once per action; keeping only the set table maps each action to the
      // processings that block it.
      UIAConcurrent.AddRule((aAction, aStatus, aSetTable, aGenTable) => lRules[aAction] = aSetTable);
      Assert.Equal(new List<object> { Processing.Collect, Processing.Advise }, lRules[Processing.ModifyCollectCriteria]);
      Assert.Equal(new List<object> { Processing.Advise }, lRules[Processing.ModifyAdviseCriteria]);
      Assert.Contains(Processing.LoadSet, lRules[Processing.CheckProgress]);
    }
  }
}
