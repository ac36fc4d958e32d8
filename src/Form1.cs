/*
 * Defines an empty window that carries only its designer defaults.
 */
using System.Windows.Forms;

namespace CPU_Indicator
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
