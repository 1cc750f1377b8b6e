/*
 * Drives real WinForms and DevExpress controls on the UI thread to check how pages fill their rich
 * text boxes and how popups show and close. Private members are reached by reflection through cAny
 * and Field. Screen checks read single pixels with ScreenPixel, so the forms must really be shown
 * and drawn. Each test runs inside TestWorld.InUI and pumps messages until handles or popups are
 * ready; the test's TestWorld is disposed after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.UIA;
using Xunit;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The rich texts the pages fill (values and links) and the popups they open (stop conditions, advanced options).
  /// </summary>
  [Collection("Controller")]
  public class PopupAndRichTextTests : IDisposable
  {
    /// <summary>
    /// Takes private and public instance members alike, since the fields and methods tested are
    /// private to the pages.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// A pixel of this colour on screen is taken as coming from the test's editor panel, so the
    /// colour must differ from what the form paints around it.
    /// </summary>
    private static readonly Color cEditor = Color.FromArgb(255, 0, 255);
    private readonly TestWorld FWorld = new TestWorld("popup-tests");

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>
    /// If the field no longer exists, GetField returns null and the GetValue call throws, which
    /// fails the test at the lookup.
    /// </summary>
    private static T Field<T>(object aOwner, string aName)
    {
      return (T)aOwner.GetType().GetField(aName, cAny).GetValue(aOwner);
    }

    /// <summary>
    /// Copies one screen pixel into a 1×1 bitmap; it reads whatever is on top at that point, so the
    /// form must be shown and uncovered.
    /// </summary>
    private static Color ScreenPixel(Point aPoint)
    {
      using (Bitmap lBitmap = new Bitmap(1, 1))
      {
        using (Graphics g = Graphics.FromImage(lBitmap))
          g.CopyFromScreen(aPoint, Point.Empty, new Size(1, 1));
        // The Graphics is disposed before the read, so the copied pixel is already in the bitmap.
        return lBitmap.GetPixel(0, 0);
      }
    }

    [Fact]
    public void IndexInformationShowsTheNamesWhole()
    {
      TestWorld.InUI(() =>
      {
        using (ucUIAGenDetailIndexMidUI lPage = new ucUIAGenDetailIndexMidUI())
        {
          // The arguments go in as name, owner, table, columns and type; the expected text puts
          // the type second, joins owner and table with a dot and wraps the columns in
          // parentheses.
          lPage.GetType().GetMethod("SetIndexInformation", cAny).Invoke(lPage, new object[] { "IX_SHIP_TRACK", "SHOP", "SHIPMENTS", "TRACKING_NO, SHIPPED_AT", "BITMAP" });
          string[] lLines = Field<DevExpressRichTextEdit>(lPage, "edtIndexInformation").Text.Split('\n');
          // Splitting on newline and trimming a trailing carriage return lets either line ending
          // pass; only the first four lines are compared.
          Assert.Equal(new[] { "IX_SHIP_TRACK", "BITMAP", "SHOP.SHIPMENTS", "(TRACKING_NO, SHIPPED_AT)" }, lLines.Take(4).Select(l => l.Trim('\r')));
        }
        // A value after an escaped backslash is text already: nothing is put between them.
        Assert.Contains(@"a\\b", DevExpressRichTextEdit.RtfFormat(@"{\rtf1 a\\{0}}", "b"));
      });
    }

    [Fact]
    public void AMessageLinkShowsAsALinkAndAnswersOnlyOverItsOwnText()
    {
      TestWorld.InUI(() =>
      {
        using (Form lForm = new Form { Size = new Size(1200, 200) })
        {
          // The page fills its yellow panel before it is first shown.
          Panel lPanel = new Panel { Dock = DockStyle.Top, Height = 40, Visible = false };
          DevExpressRichTextEdit lEdit = new DevExpressRichTextEdit { Dock = DockStyle.Fill, ReadOnly = true };
          lPanel.Controls.Add(lEdit);
          lForm.Controls.Add(lPanel);
          // The link text is a resource string, so its place is found in the shown text rather
          // than fixed.
          string lLink = rcUIA.RestartIndexOptimization;
          lEdit.RtfFormatWithLink(RTF.WrapInHeader(rcUIA.TheSQLWorkloadCannotBeModifiedAsTheIndexOptimizationHasBeenStarted0), new RichEditLink(lLink, "Reset"));
          lForm.Show();
          // The text was filled while the panel was hidden; the link must still work once the
          // panel becomes visible.
          lPanel.Visible = true;
          // Character positions and selection colour need a created window handle.
          TestWorld.Pump(() => lEdit.IsHandleCreated);

          int lStart = lEdit.Text.IndexOf(lLink);
          lEdit.Select(lStart, lLink.Length);
          // Selecting exactly the link's characters reads their colour, which must be blue.
          Assert.Equal(Color.Blue.ToArgb(), lEdit.SelectionColor.ToArgb());
          lEdit.Select(0, 0);
          List<string> lClicked = new List<string>();
          lEdit.LinkClicked += (s, e) => lClicked.Add(((QLinkClickedEventArgs)e).LinkID);
          // OnMouseUp is invoked directly with a made-up event, so each click lands at exact
          // coordinates without real mouse input.
          MethodInfo lMouseUp = typeof(DevExpressRichTextEdit).GetMethod("OnMouseUp", cAny);
          Func<int, bool> lClickRightHalfOf = i =>
          {
            // The x is one pixel right of the midpoint between characters i and i+1, which is
            // inside the right half of character i. For example, left 100 and right 108 give 105.
            // The y is 4 pixels below the character's top.
            Point lLeft = lEdit.GetPositionFromCharIndex(i), lRight = lEdit.GetPositionFromCharIndex(i + 1);
            int lCount = lClicked.Count;
            lMouseUp.Invoke(lEdit, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (lLeft.X + lRight.X) / 2 + 1, lLeft.Y + 4, 0) });
            return lClicked.Count > lCount;
          };
          // Every character of the link must answer, while a point three characters before it and
          // one a character past its end must not.
          Assert.All(Enumerable.Range(lStart, lLink.Length), i => Assert.True(lClickRightHalfOf(i), "a click on the link's character " + i));
          Assert.False(lClickRightHalfOf(lStart - 3));
          Assert.False(lClickRightHalfOf(lStart + lLink.Length + 1));
          // Every click that answered raised the same link ID.
          Assert.Equal("Reset", lClicked.Distinct().Single());
        }
      });
    }

    [Fact]
    public void EachStopConditionPopupShowsItsWholeEditorAndLeavesNothingBehind()
    {
      TestWorld.InUI(() =>
      {
        // A manual start position keeps the form where the screen points computed below are
        // expected.
        using (Form lForm = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(500, 400), Size = new Size(500, 300) })
        {
          DevExpressPopupContainerControl lPopup = new DevExpressPopupContainerControl { Location = new Point(200, 20), Size = new Size(200, 60) };
          lForm.Controls.Add(lPopup);
          lForm.Show();
          TestWorld.Pump(() => lForm.IsHandleCreated);
          // As the Process tab opens one editor after another: the last one out, the next one in, shown at a point.
          foreach (Size lSize in new[] { new Size(180, 56), new Size(142, 50), new Size(232, 76) })
          {
            // The previous editor is disposed before the next is added, so the popup never holds
            // more than one panel.
            TCommon.DisposeChildControls(lPopup);
            lPopup.Size = lSize;
            lPopup.Controls.Add(new Panel { Dock = DockStyle.Fill, BackColor = cEditor });
            lPopup.Show(new Point(10, 10));
            // This is 4 pixels in from the editor's bottom-right corner. For example, 180×56 shown
            // at (10, 10) gives client point (186, 62), and only an editor shown whole paints it
            // magenta.
            Point lFarCorner = lForm.PointToScreen(new Point(10 + lSize.Width - 4, 10 + lSize.Height - 4));
            // Wait retries, since the popup is drawn after Show returns.
            Assert.True(TestWorld.Wait(() => ScreenPixel(lFarCorner) == cEditor), "editor of " + lSize + " shown whole");
            lPopup.ClosePopupByOwnerEdit();
            // After closing, the popup must be back on the form as its child before the next
            // editor goes in.
            TestWorld.Pump(() => lPopup.Parent == lForm);
            Application.DoEvents();
            // (250, 40) lies inside the popup's own place on the form (at 200, 20) for every size
            // tried; after closing, no editor colour may stay there.
            Assert.NotEqual(cEditor, ScreenPixel(lForm.PointToScreen(new Point(250, 40))));
          }
        }
      });
    }

    [Fact]
    public void TheAdvancedOptionsPopupShowsItsEditorsWhole()
    {
      TestWorld.InUI(() =>
      {
        using (Form lForm = new Form { Size = new Size(900, 600) })
        {
          ucUIAAdvise lPage = new ucUIAAdvise { Dock = DockStyle.Fill };
          lForm.Controls.Add(lPage);
          lForm.Show();
          // popEditAdvOption and ucAdvancedOption1 are private fields of the page.
          PopupContainerEdit lEdit = Field<PopupContainerEdit>(lPage, "popEditAdvOption");
          ucAdvancedOption lOptions = Field<ucAdvancedOption>(lPage, "ucAdvancedOption1");
          lEdit.ShowPopup();
          TestWorld.Pump(() => lEdit.IsPopupOpen && lOptions.Visible);
          // The popup control's parent is the drop-down window, and its client area on screen is
          // what the user sees.
          Control lDropDown = lEdit.Properties.PopupControl.Parent;
          Rectangle lShown = lDropDown.RectangleToScreen(lDropDown.ClientRectangle);
          foreach (string lName in new[] { "spnEdtCompositeColumn", "spnEdtNumIndex", "imageComboBoxEditBitmap", "labelControl2" })
          {
            Control lEditor = Field<Control>(lOptions, lName);
            // Each editor's screen rectangle must lie wholly inside the drop-down's, not merely
            // overlap it.
            Assert.True(lShown.Contains(lEditor.RectangleToScreen(lEditor.ClientRectangle)), lName + " shown whole");
          }
          // Their texts too: the check box's caption and every choice of the bitmap list.
          CheckEdit lCheck = Field<CheckEdit>(lOptions, "checkEditFunctionIndex");
          // The check box must be wider than its caption's measured width, so a width only equal
          // to the text fails.
          Assert.True(lCheck.Width > TextRenderer.MeasureText(lCheck.Text, lCheck.Font).Width, lCheck.Text);
          ImageComboBoxEdit lBitmap = Field<ImageComboBoxEdit>(lOptions, "imageComboBoxEditBitmap");
          // Each item description is measured in the combo's own font against the combo's width.
          foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem lItem in lBitmap.Properties.Items)
            Assert.True(lBitmap.Width > TextRenderer.MeasureText(lItem.Description, lBitmap.Font).Width, lItem.Description);
          lEdit.ClosePopup();
        }
      });
    }

    [Fact]
    public void ANumberTypedIntoAnAdvancedOptionIsKeptAsTheArrowsKeepIt()
    {
      TestWorld.InUI(() =>
      {
        using (ucAdvancedOption lOptions = new ucAdvancedOption())
        {
          // It starts as null, so the assertions rely on Set handing back an option through the
          // ref.
          AdvancedOption lOption = null;
          lOptions.Set(ref lOption);
          int lChanges = 0;
          lOptions.OnEditValueChanged += (s, e) => lChanges++;
          // Typed into the box (the spin's text part), neither validated nor left.
          TestWorld.Find<TextBox>(Field<SpinEdit>(lOptions, "spnEdtNumIndex"), b => true).Text = "20";
          // The typed 20 must reach the option straight from the text, with no validation step.
          Assert.Equal(20, lOption.MaxNumIndex);
          Assert.True(lChanges > 0);
        }
      });
    }
  }
}
