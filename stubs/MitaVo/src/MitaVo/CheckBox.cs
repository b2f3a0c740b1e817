// Stand-in for the MitaVo UI toolkit (headless): a toggle that a click checks or unchecks while it is enabled.
namespace MitaVo;

public class CheckBox : Control
{
    public CheckBox() => Click += (s, e) => Checked = Enabled ? !Checked : Checked;

    public bool Checked { get; set; }
}
