/*
 * Tells the Windows Forms designer which resize handles to offer on a scrollbar control, based on
 * the component's AutoSize property read through TypeDescriptor.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;


namespace com.rensaro.controls.scroll
{
    class ScrollbarControlDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules selectionRules = base.SelectionRules;
                PropertyDescriptor propDescriptor =
                    TypeDescriptor.GetProperties(Component)["AutoSize"];

                // If the component has no AutoSize property, the base designer's rules are
                // returned unchanged.
                if (propDescriptor != null)
                {
                    bool autoSize = (bool)propDescriptor.GetValue(Component);
                    // With AutoSize on, only the top and bottom edges can be dragged; otherwise
                    // all four edges are sizeable.
                    if (autoSize)
                    {
                        selectionRules = SelectionRules.Visible | SelectionRules.Moveable |
                            SelectionRules.TopSizeable | SelectionRules.BottomSizeable;
                    }
                    else
                    {
                        selectionRules = SelectionRules.Visible | SelectionRules.Moveable |
                            SelectionRules.TopSizeable | SelectionRules.BottomSizeable |
                            SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
                    }
                }
                return selectionRules;
            }
        }
    }
}
