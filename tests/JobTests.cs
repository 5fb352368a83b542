/*
 * Drives the whole program in process through its own entry point and message loop. RunProgram
 * writes a temporary point CSV and queues a timer callback that acts on the main window and then
 * closes every form. It then invokes Main, which blocks until that close. Dialogs opened by a
 * handler are answered by further callbacks that fire inside their modal loops, and private fields
 * and handlers are reached by reflection. An exception in any callback is kept in the static error
 * and rethrown after Main returns; that shared state and Application.OpenForms are why tests run
 * one at a time.
 */
using Cyotek.Windows.Forms;
using SlideSeqReader;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    private static ExceptionDispatchInfo error;

    private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Members).GetValue(owner);

    /// <summary>
    /// Calls a handler by name with a null sender, so it runs even while its button is disabled.
    /// </summary>
    private static void Click(Form form, string handler) => form.GetType().GetMethod(handler, Members).Invoke(form, new object[] { null, EventArgs.Empty });

    /// <summary>
    /// OnMouseDown and its kin are protected on Control; invoking the base method through
    /// reflection still dispatches to ImageBox's override.
    /// </summary>
    private static void Mouse(Control control, string handler, MouseButtons button, int x, int y) =>
        typeof(Control).GetMethod(handler, Members).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });

    /// <summary>A left-button drag on the full image, from the top-left view at 25 percent.</summary>
    private static void Mark(TwoSectionsSelect form, int x1, int y1, int x2, int y2)
    {
        ImageBox original = Field<ImageBox>(form, "ImgOriginal");
        // At 25 percent with no scroll, a control point maps to four times its coordinates in the
        // image. A drag from 2,2 to 15,15 thus marks image pixels 8 to 60, and its 26-pixel move
        // passes the drag threshold of 4.
        original.Zoom = 25;
        original.AutoScrollPosition = Point.Empty;
        Mouse(original, "OnMouseDown", MouseButtons.Left, x1, y1);
        Mouse(original, "OnMouseMove", MouseButtons.Left, x2, y2);
        Mouse(original, "OnMouseUp", MouseButtons.Left, x2, y2);
    }

    private static void CloseAll()
    {
        // The list is copied first because closing a form removes it from OpenForms while that
        // collection is being enumerated.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Close();
    }

    /// <summary>Runs action once the next message loop, a window's or a modal one's, runs.</summary>
    private static void Later(Action action)
    {
        // A Windows Forms timer ticks on the UI thread whenever any message loop pumps, so one
        // started before a ShowDialog fires inside that dialog's loop.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            // Disposing first makes the timer tick only once, even when the action opens a modal
            // loop that would go on pumping ticks.
            timer.Dispose();
            try
            {
                action();
            }
            catch (Exception exception)
            {
                // Only the first failure is kept; closing every form ends Application.Run so that
                // RunProgram can rethrow it.
                error = error ?? ExceptionDispatchInfo.Capture(exception);
                CloseAll();
            }
        };
        timer.Start();
    }

    /// <summary>Starts the program on a point CSV as a user does and runs act on its window.</summary>
    private static void RunProgram(string cells, Action<TwoSectionsSelect> act)
    {
        string csv = Path.GetTempFileName();
        File.WriteAllText(csv, "id,x,y,celltype\n" + cells);
        error = null;
        Later(() =>
        {
            act(Application.OpenForms.OfType<TwoSectionsSelect>().Single());
            CloseAll();
        });
        // Main reads args[0] as the CSV path and returns once Application.Run ends.
        typeof(TwoSectionsSelect).Assembly.EntryPoint.Invoke(null, new object[] { new[] { csv } });
        error?.Throw();
    }

    private const string ThreeTypes = "1,10,10,A\n2,20.7,30,B\n3,250,240,C\n";

    [Theory]
    [InlineData("")]
    [InlineData("de-DE")]
    public void OpensTheCsvWithEachCellInItsTypesColour(string culture)
    {
        CultureInfo before = CultureInfo.CurrentCulture;
        // The empty name is the invariant culture and de-DE writes decimals with a comma, so
        // running both checks that the coordinate 20.7 lands on the same pixels either way.
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        try
        {
            RunProgram(ThreeTypes, form =>
            {
                Bitmap image = (Bitmap)Field<ImageBox>(form, "ImgOriginal").Image;
                Assert.Equal(new Size(350, 350), image.Size);
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(12, 12).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(20, 30).ToArgb());
                Assert.Equal(Color.Green.ToArgb(), image.GetPixel(252, 242).ToArgb());
                Assert.Equal(0, image.GetPixel(23, 33).A);
            });
        }
        finally
        {
            CultureInfo.CurrentCulture = before;
        }
    }

    [Fact]
    public void SectionTogglesAreExclusiveAndADragFillsOnlyTheSectionThatIsOn()
    {
        RunProgram(ThreeTypes, form =>
        {
            Click(form, "btnSelectGroup1_Click");
            Click(form, "btnSelectGroup2_Click");
            // Pressing section 2 while section 1 is on switches 1 off, and pressing the active
            // section again leaves neither on, so the drag that follows fills nothing.
            Assert.True(Field<bool>(form, "IsGroupTwo") && !Field<bool>(form, "IsGroupOne"));
            Click(form, "btnSelectGroup2_Click");
            Assert.False(Field<bool>(form, "IsGroupTwo") || Field<bool>(form, "IsGroupOne"));
            Mark(form, 2, 2, 15, 15);
            Assert.Null(Field<ImageBox>(form, "ImgGroup1").Image);

            Click(form, "btnSelectGroup1_Click");
            Mark(form, 2, 2, 15, 15);
            Assert.NotNull(Field<ImageBox>(form, "ImgGroup1").Image);
            Assert.Null(Field<ImageBox>(form, "ImgGroup2").Image);
            // The bounds are in image pixels, 8 to 60 for this drag, with room left for rounding.
            Assert.True(Field<int>(form, "g1_x1") <= 8 && Field<int>(form, "g1_y1") <= 8);
            Assert.True(Field<int>(form, "g1_x2") >= 59 && Field<int>(form, "g1_y2") >= 59);

            Click(form, "btnSelectGroup2_Click");
            Mark(form, 55, 55, 70, 70);
            Assert.NotNull(Field<ImageBox>(form, "ImgGroup2").Image);
            Assert.False(Field<RibbonButton>(form, "btnRun").Enabled, "three types are shown");
        });
    }

    [Fact]
    public void SelectCellTypeCancelChangesNothingAndOkRedrawsWithTheChoice()
    {
        RunProgram(ThreeTypes, form =>
        {
            ImageBox original = Field<ImageBox>(form, "ImgOriginal");
            Image before = original.Image;
            // This is queued before the click because the handler blocks in ShowDialog until the
            // dialog closes.
            Later(() =>
            {
                SelectCellTypesForTwoSections dialog = Application.OpenForms.OfType<SelectCellTypesForTwoSections>().Single();
                // Item 2 is C, the third type in colour order.
                Field<ListView>(dialog, "lvCellTypes").Items[2].Checked = false;
                Field<Button>(dialog, "btnCancel").PerformClick();
            });
            Click(form, "btnSelectCellType_Click");
            // Cancel leaves the very same bitmap in place, so no redraw happened, and all three
            // types stay shown.
            Assert.Same(before, original.Image);
            Assert.Equal(3, CalChecked.countChecked(Field<System.Collections.Generic.Dictionary<string, bool>>(form, "display_array")));

            Click(form, "btnSelectGroup1_Click");
            Mark(form, 2, 2, 15, 15);
            Later(() =>
            {
                SelectCellTypesForTwoSections dialog = Application.OpenForms.OfType<SelectCellTypesForTwoSections>().Single();
                Field<ListView>(dialog, "lvCellTypes").Items[2].Checked = false;
                Field<NumericUpDown>(dialog, "numDotSize").Value = 4;
                Field<Button>(dialog, "btnOK").PerformClick();
            });
            Click(form, "btnSelectCellType_Click");
            Bitmap image = (Bitmap)original.Image;
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(14, 14).ToArgb());
            Assert.Equal(0, image.GetPixel(250, 240).A);
            // The redraw after OK clears section 1, which is why section 1 is marked again below.
            Assert.Null(Field<ImageBox>(form, "ImgGroup1").Image);

            Mark(form, 2, 2, 15, 15);
            Click(form, "btnSelectGroup2_Click");
            Mark(form, 55, 55, 70, 70);
            Assert.True(Field<RibbonButton>(form, "btnRun").Enabled && Field<Button>(form, "btnBigRun").Enabled);
        });
    }

    /// <summary>Answers the next message box with OK and keeps its caption.</summary>
    private static void AnswerMessage(Action<string> caption) => Later(() =>
    {
        // The last open form is taken to be the message box; setting its DialogResult ends its
        // modal loop.
        Form box = Application.OpenForms.Cast<Form>().Last();
        caption(box.Text);
        box.DialogResult = DialogResult.OK;
    });

    [Fact]
    public void RunAnalysisFailsWithoutBothTypesInASectionThenShowsTheResults()
    {
        // Five points lie near the origin and three near 300,300. The first marks cover image
        // pixels 4 to 60 and 200 to 260, so section 2 holds no point and the run fails. The later
        // mark, 292 to 340, takes the far three points.
        const string cells = "1,10,10,A\n2,30,10,A\n3,10,40,A\n4,10,20,B\n5,40,40,B\n6,300,300,A\n7,320,300,A\n8,300,310,B\n";
        RunProgram(cells, form =>
        {
            string caption = null;
            Click(form, "btnSelectGroup1_Click");
            Mark(form, 1, 1, 15, 15);
            Click(form, "btnSelectGroup2_Click");
            Mark(form, 50, 50, 65, 65);
            AnswerMessage(text => caption = text);
            Click(form, "btnBigRun_Click");
            Assert.Equal("Job Failed!", caption);

            Mark(form, 73, 73, 85, 85);
            AnswerMessage(text => caption = text);
            Click(form, "btnRun_Click");
            Assert.Equal("Success: your job has completed", caption);
            DataGridView summary = Field<DataGridView>(Application.OpenForms.OfType<TwoSectionResults>().Single(), "dgvSummary");
            // AllowUserToAddRows is off, so the count is just the two section rows: three A and
            // two B, then two A and one B.
            Assert.Equal(2, summary.Rows.Count);
            string[] counts = summary.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[5].Value + " " + row.Cells[6].Value + " " + row.Cells[8].Value).ToArray();
            Assert.Equal(new[] { "3 2 20", "2 1 16.1803398874989" }, counts);
        });
    }
}
