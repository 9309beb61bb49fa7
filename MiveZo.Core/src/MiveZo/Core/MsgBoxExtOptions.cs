using System.Windows.Forms;

namespace MiveZo.Core
{
    /// <summary>
    /// What msgBoxExt shows: the text, the buttons and icon of a message box, how long it stays open (milliseconds) and
    /// whether Show waits for the answer (modal).
    /// </summary>
    public class MsgBoxExtOptions
    {
        public string Message;
        public string Caption;
        public MsgBoxResultReferences ResultReference;
        public MessageBoxButtons Buttons;
        public MessageBoxIcon Icon;
        public int TimeoutMs;
        public bool Modal;
        public MessageBoxDefaultButton DefaultButton;

        public MsgBoxExtOptions(string message, string caption, MsgBoxResultReferences resultReference, MessageBoxButtons buttons,
            MessageBoxIcon icon, int timeoutMs, bool modal, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            Message = message;
            Caption = caption;
            ResultReference = resultReference;
            Buttons = buttons;
            Icon = icon;
            TimeoutMs = timeoutMs;
            Modal = modal;
            DefaultButton = defaultButton;
        }
    }
}
