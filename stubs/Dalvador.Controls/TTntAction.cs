// Stand-in for the maker's Dalvador.Controls library: the same TTntAction under its other namespace.
namespace Dalvador.Controls
{
    public class TTntAction : Burkovsky.Controls.TTntAction
    {
        public TTntAction()
        {
        }

        public TTntAction(System.ComponentModel.IContainer container)
            : base(container)
        {
        }
    }
}
