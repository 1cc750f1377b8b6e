/*
 * Checks that resources resolve. Each rc* class's static properties must return values, and each
 * screen type must find in its own .resx every name its code reads. NamesRead scans the IL of the
 * type's own methods and constructors for a string load just before a ResourceManager call. The
 * screen is then created and disposed on the UI thread to show it opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Quest.Tuning.Oracle.UIA;
using Xunit;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The module's resources: every text and image the rc* classes look up, and every name the forms' and controls'
  /// code reads from the .resx beside them (ApplyResources reads "name.*", GetObject and GetString their key).
  /// </summary>
  [Collection("Controller")]
  public class ResourceTests
  {
    /// <summary>
    /// DeclaredOnly keeps inherited methods, and the names they read, out of the scan.
    /// </summary>
    private const BindingFlags cDeclared = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

    [Theory]
    [InlineData(typeof(rcUIA))]
    [InlineData(typeof(rcUIA_ExceptionMessage))]
    [InlineData(typeof(rcUIA_TempForReport))]
    [InlineData(typeof(rcDelphiUIAHost))]
    [InlineData(typeof(Quest.Tuning.Oracle.UIA.Properties.Resources))]
    public void EveryResourceOfAnRcClassIsThere(Type aClass)
    {
      // ResourceManager and CultureInfo properties are plumbing rather than resources, so they are
      // left out; every other static property must return a value.
      List<PropertyInfo> lResources = aClass.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
        .Where(p => p.PropertyType != typeof(ResourceManager) && p.PropertyType != typeof(CultureInfo)).ToList();

      Assert.NotEmpty(lResources);
      // The failure lists the names of the properties that returned null.
      Assert.Empty(lResources.Where(p => p.GetValue(null) == null).Select(p => p.Name));
    }

    /// <summary>The resource names aType's code reads: a string loaded just before it calls ApplyResources, GetObject or GetString.</summary>
    private static List<Tuple<string, bool>> NamesRead(Type aType)
    {
      List<Tuple<string, bool>> lNames = new List<Tuple<string, bool>>();
      foreach (MethodBase lMethod in aType.GetMethods(cDeclared).Cast<MethodBase>().Concat(aType.GetConstructors(cDeclared)))
      {
        // A method with no body, such as an abstract one, is scanned as empty.
        byte[] lIL = lMethod.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
        // A match takes 10 bytes: the one-byte ldstr with its four-byte token, then a one-byte
        // call with its own token, so the call opcode sits at i+5 and its token at i+6.
        for (int i = 0; i + 10 <= lIL.Length; i++)
        {
          // ldstr, then call or callvirt
          if (lIL[i] != 0x72 || (lIL[i + 5] != 0x28 && lIL[i + 5] != 0x6F))
            continue;
          string lName;
          MethodBase lCalled;
          try
          {
            // Bytes can match the pattern by chance inside other instructions; their tokens then
            // fail to resolve with ArgumentException, and that position is skipped.
            lName = aType.Module.ResolveString(BitConverter.ToInt32(lIL, i + 1));
            lCalled = aType.Module.ResolveMethod(BitConverter.ToInt32(lIL, i + 6));
          }
          catch (ArgumentException)
          {
            continue;
          }
          // ApplyResources with two arguments reads every key starting with the name and a dot,
          // while GetObject and GetString with one argument read the exact key; other overloads
          // are not counted.
          int lArgs = lCalled.GetParameters().Length;
          if (typeof(ResourceManager).IsAssignableFrom(lCalled.DeclaringType)
            && ((lCalled.Name == "ApplyResources" && lArgs == 2) || ((lCalled.Name == "GetObject" || lCalled.Name == "GetString") && lArgs == 1)))
            lNames.Add(Tuple.Create(lName, lCalled.Name == "ApplyResources"));
        }
      }
      return lNames;
    }

    private static IDisposable Create(Type aScreen)
    {
      // These two have no parameterless constructor, so they are built with fixed arguments.
      if (aScreen == typeof(frmSecondConnectionSchema))
        return new frmSecondConnectionSchema("SYSTEM@ORCL", string.Empty, true, true);
      if (aScreen == typeof(rptOptimzeIndexesReport))
        return new rptOptimzeIndexesReport(new Set(), new Gen(), new ucUIAWorkloadReport());
      // true allows a non-public parameterless constructor.
      return (IDisposable)Activator.CreateInstance(aScreen, true);
    }

    [Theory]
    [InlineData(typeof(frmGenList))]
    [InlineData(typeof(frmSetList))]
    [InlineData(typeof(frmSecondConnectionSchema))]
    [InlineData(typeof(rptOptimzeIndexesReport))]
    [InlineData(typeof(ucAdvancedOption))]
    [InlineData(typeof(ucSQLAndIndexCounters))]
    [InlineData(typeof(ucUIAAdvise))]
    [InlineData(typeof(ucUIAChooseSource))]
    [InlineData(typeof(ucUIACollect))]
    [InlineData(typeof(ucUIACriteriaInputMidUI))]
    [InlineData(typeof(ucUIAGenDetailIndexMidUI))]
    [InlineData(typeof(ucUIAGenDetailMidUI))]
    [InlineData(typeof(ucUIAGenDetailSQLMidUI))]
    [InlineData(typeof(ucUIAGenDetailSummaryMidUI))]
    [InlineData(typeof(ucUIAHomeMidUI))]
    [InlineData(typeof(ucUIASetList))]
    public void EachScreenFindsEveryResourceItReadsAndOpens(Type aScreen)
    {
      // The invariant-culture set is the neutral .resx beside the type.
      List<string> lKeys = new ComponentResourceManager(aScreen).GetResourceSet(CultureInfo.InvariantCulture, true, true)
        .Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();
      List<Tuple<string, bool>> lRead = NamesRead(aScreen);

      Assert.NotEmpty(lRead);
      // An ApplyResources name passes if some key starts with it and a dot (lblName.Text for
      // lblName); a GetObject or GetString key must be present whole.
      Assert.Empty(lRead.Where(n => n.Item2 ? !lKeys.Any(k => k.StartsWith(n.Item1 + ".")) : !lKeys.Contains(n.Item1)).Select(n => n.Item1));
      // Each screen gets its own world, disposed once the screen has opened and closed.
      using (TestWorld lWorld = new TestWorld("resource-tests"))
        TestWorld.InUI(() =>
        {
          // Some screens size themselves by the main window (ShowMessage.OwnerForm), there from the program's start.
          using (Form lMain = new Form())
          {
            Quest.Tuning.MessageBox.ShowMessage.OwnerForm = lMain;
            Create(aScreen).Dispose();
          }
        });
    }
  }
}
