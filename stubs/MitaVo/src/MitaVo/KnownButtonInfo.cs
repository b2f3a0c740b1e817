// Stand-in for the MitaVo UI toolkit (headless): the caption and image of a known button.
using Veldevik.Drawing;

namespace MitaVo;

public record KnownButtonInfo(string Text, SvgImage SvgImage);
