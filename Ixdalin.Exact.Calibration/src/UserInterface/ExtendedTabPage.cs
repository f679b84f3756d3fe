/*
 * Tab page whose Focused property also reports true while one of its direct child controls holds
 * focus, tracked through Enter and Leave handlers attached as each control is added.
 */
using System;
using System.Windows.Forms;

namespace Ixdalin.Exact.Calibration.UserInterface
{
    internal class ExtendedTabPage : TabPage
    {
        private bool controlFocused;
        public ExtendedTabPage(string text)
            : base(text)
        {
            ControlAdded += ExtendedTabPageControlAdded;
        }

        public override bool Focused
        {
            get
            {
                if (controlFocused)
                {
                    return true;
                }
                return base.Focused;
            }
        }

        /// <summary>
        /// Only controls added to this page's own collection after construction are hooked; nested
        /// children are not.
        /// </summary>
        void ExtendedTabPageControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Enter += ControlEnter;
            e.Control.Leave += ControlLeave;
        }

        void ControlLeave(object sender, EventArgs e)
        {
            controlFocused = false;
        }

        void ControlEnter(object sender, EventArgs e)
        {
            controlFocused = true;
        }
    }
}
