// Stand-in for the MitaVo UI toolkit (headless): a form.
namespace MitaVo;

public class Form : Window
{
}
