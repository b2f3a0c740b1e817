// Stand-in for the MitaVo UI toolkit (headless): ModalResult values.
namespace MitaVo;

public enum ModalResult
{
    None,
    OK,
    Cancel,
}
