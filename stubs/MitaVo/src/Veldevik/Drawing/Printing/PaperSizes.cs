// Stand-in for the MitaVo UI toolkit (headless): paper sizes in device-independent units (1/96 inch).
namespace Veldevik.Drawing.Printing;

public static class PaperSizes
{
    public static SizeD A4InDips => new(793.7f, 1122.5f);
}
