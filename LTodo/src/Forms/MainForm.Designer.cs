using System.Windows.Forms;

namespace LTodo.Forms
{
    public partial class MainForm
    {
	}
}
