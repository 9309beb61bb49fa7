/*
 * Event data for a message-box result: it carries the result reference value and the DialogResult
 * button, both set in the constructor and then exposed only through read-only properties.
 */
using System;
using System.Windows.Forms;

namespace MiveZo.Core
{
    public class MsgBoxResultEventArgs : EventArgs
    {
        private MsgBoxResultReferences _resultReference;
        private DialogResult _resultButton;

        public MsgBoxResultEventArgs(MsgBoxResultReferences resultReference, DialogResult resultButton)
        {
            _resultReference = resultReference;
            _resultButton = resultButton;
        }

        public MsgBoxResultReferences resultReference
        {
            get { return _resultReference; }
        }

        public DialogResult resultButton
        {
            get { return _resultButton; }
        }
    }
}
