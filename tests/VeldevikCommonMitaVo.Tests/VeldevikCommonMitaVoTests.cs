using MitaVo;
using Veldevik.Common;
using Veldevik.Common.License;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Xunit;

namespace VeldevikCommonMitaVo.Tests;

// One class: the tests share the toolkit's open windows and the display scaling settings.
public class VeldevikCommonMitaVoTests
{
    [Fact]
    public void PainterMeasuresTextAndDrawsBetweenBeginAndEndPaint()
    {
        var control = new FlickerFreeControl();
        using IPainter painter = PlatformUtils.CreatePainter(control);
        var mitaVoPainter = Assert.IsType<MitaVoPainter>(painter);

        // The stand-in measures 7.5 x 15 per char of the 10-point mono font. A char that overflows
        // counts when half of it fits, unless exact; an emoji (two chars) is never split.
        Assert.Equal(15, painter.LineHeight);
        // Chars are 7.5 wide. Exact: a third char would end at 22.5 > 19, so 2 chars, 15. Not
        // exact: half of it ends at 18.75 <= 19, so 3 chars, 22.5.
        Assert.Equal((15f, 2), (painter.StringWidth("abc", 19, out int count, true), count));
        Assert.Equal((22.5f, 3), (painter.StringWidth("abc", 19, out count, false), count));
        // The emoji is two chars, 15 wide. 7.5 + 7.5 (half of it) = 15 fits in 17, so the whole
        // emoji counts: 3 chars, 22.5.
        Assert.Equal((22.5f, 3), (painter.StringWidth("a😀b", 17, out count, false), count));
        // Only two chars are measured, 2 * 7.5 = 15, though 100 would hold all six.
        Assert.Equal((15f, 2), (mitaVoPainter.StringWidth("abcabc", 1, 2, 100, out count), count));

        var graphics = Graphics.FromImage(new Bitmap(100, 20, 32));
        painter.BeginPaint(graphics);
        painter.Transform(10, 5, 2, 2);
        painter.TextOut("abc", 3, 0, 0);
        // Translating by 10, 5 and scaling by 2 shows up doubled in the offset: 20, 10.
        Assert.Equal(new TransformMatrix(2, 0, 0, 2, 20, 10), mitaVoPainter.Transformation);
        painter.EndTransform();
        Assert.Equal(TransformMatrix.Identity, graphics.Transform);
        painter.EndPaint();
        // After EndPaint, the painter is back on the control's measure canvas.
        Assert.Same(control.MeasureCanvas, mitaVoPainter.Graphics);
    }

    [Fact]
    public void MessageBoxesShowThroughTheHandlerAndErrorsShowOne()
    {
        DialogResult? result = null;
        MessageBoxHandler.Show("Save changes?", "Editor", MessageBoxButtons.YesNo, r => result = r);
        var box = Assert.IsType<MessageBox>(Window.OpenWindows[^1]);
        Assert.Equal(("Save changes?", "Editor", MessageBoxButtons.YesNo), (box.Text, box.Title, box.Buttons));
        box.Close(DialogResult.No);
        Assert.Equal(DialogResult.No, result);
        Assert.DoesNotContain(box, Window.OpenWindows);

        MessageBoxHandler.Init();
        ErrorHandler.Error("Disk full");
        // This box comes from ErrorHandler after Init. It has an empty title and the error icon.
        box = Assert.IsType<MessageBox>(Window.OpenWindows[^1]);
        Assert.Equal(("Disk full", string.Empty, MessageBoxIcon.Error), (box.Text, box.Title, box.MessageIcon));
        box.Close(DialogResult.OK);
    }

    [Fact]
    public void ImagesAndImageListsComeBackAtTheDisplayScale()
    {
        // Settings is put back to null in finally, so the other tests see the default scaling.
        DisplayScaling.Settings = new DisplayScalingSettings(true) { SystemDpiScale = 2 };
        try
        {
            Assert.Equal(new SizeI(32, 32), DisplayImageScaling.CloneAndAutoScaleImage(new Bitmap(16, 16, 32)).Size);
            // Given as already made at scale 2, the image keeps its 16 x 16.
            Assert.Equal(new SizeI(16, 16), DisplayImageScaling.CloneAndAutoScaleImage(new Bitmap(16, 16, 32), 2f).Size);
            var list = new ImageList { ImageSize = new(16, 16), Images = { new Bitmap(16, 16, 32) } };
            var scaledList = DisplayImageScaling.CloneAndAutoScaleImageList(list);
            Assert.Equal((new SizeI(32, 32), new SizeI(32, 32)), (scaledList.ImageSize, scaledList.Images.Single().Size));

            // Scales up to the threshold take the normal images as they are; scales of 2 and above
            // are made from the high-DPI ones.
            var normal = new AlphaImageList([new Bitmap(16, 16, 32)], new(16, 16));
            var large = new AlphaImageList([new Bitmap(32, 32, 32)], new(32, 32));
            using var images = new DisplayScaledAlphaImages(() => normal, () => large);
            // 1.2 is at or under the threshold, so the same list comes back. 1.5 gives 16 * 1.5 =
            // 24. 3 gives 32 * 3 / 2 = 48 from the high-DPI list.
            Assert.Same(normal, images.GetImages(1.2f));
            Assert.Equal(new SizeI(24, 24), images.GetImages(1.5f).ImageSize);
            Assert.Equal(new SizeI(48, 48), images.GetImages(3f).ImageSize);
            // A scale's list is built once and then reused.
            Assert.Same(images.GetImages(3f), images.GetImages(3f));

            using var image = new DisplayScaledImage(() => new Bitmap(16, 16, 32), () => new Bitmap(32, 32, 32));
            // At scale 2, the high-DPI 32 x 32 image is taken as it is.
            Assert.Equal(new SizeI(32, 32), image.Image!.Size);
        }
        finally
        {
            DisplayScaling.Settings = null;
        }
    }

    [Fact]
    public void ScaleFactorChangeReachesDisplayScaling()
    {
        DisplayScaling.Settings = null;
        PlatformUtils.ScaleFactorChanged();
        // With no settings, a scale change makes new ones from the display's largest scale factor.
        Assert.Equal(Display.MaxScaleFactor, DisplayScaling.Settings!.SystemDpiScale);
        DisplayScaling.Settings = null;
    }

    [Fact]
    public void FlickerFreeControlRaisesPaintBackground()
    {
        var control = new FlickerFreeControl();
        var args = new PaintEventArgs(control.MeasureCanvas);
        PaintEventArgs? painted = null;
        control.PaintBackground += (_, e) => painted = e;
        control.RaisePaintBackground(control, args);
        Assert.Same(args, painted);
    }

    [Fact]
    public void LicenseDialogShowsAndContinueClosesIt()
    {
        var dialog = new LicenseDialog();
        var closed = false;
        ((ILicenseDialogForm)dialog).ShowLicenseDialog(() => closed = true);
        Assert.Contains(dialog, Window.OpenWindows);
        // AlreadyDisplayed is true while the dialog is open and false again once it has closed.
        Assert.True(LicenseDialog.AlreadyDisplayed());

        var buttons = dialog.Controls.OfType<Panel>().Single().Controls.OfType<ToolBar>().Single().Controls.OfType<SpeedButton>().ToList();
        // No activation tool is installed next to the tests, so Activate is hidden.
        Assert.False(buttons.Single(b => b.Text == LicenseConsts.DialogButtonActivate).Visible);
        buttons.Single(b => b.Text == LicenseConsts.DialogButtonContinue).PerformClick();

        Assert.True(closed);
        Assert.DoesNotContain(dialog, Window.OpenWindows);
        Assert.False(LicenseDialog.AlreadyDisplayed());
    }
}
