using System;
using System.Runtime.InteropServices;

namespace MiveZo.Buttons
{
    public static class PosButtonConstants
    {
        /// <summary>
        /// This is the contract version of the button interfaces.
        /// </summary>
        public const int MajorVersion = 1;
        public const int MinorVersion = 2;

        /// <summary>
        /// EventMask values for use with IButtonHost and IPosButton.
        /// </summary>
        [Flags]
        public enum ButtonEventMask
        {
            EventProgramActivation = 1, // The owner of the button is being brought activated /show or 
                                        // brought into the foreground /on top of all other active applications.
            EventProgramTermination = 2,
            EventShowWindow = 4,        // The owner is being shown or hidden.
            EventSetForeground = 8,     // The owner is being brought into the foreground /on top of. 
                                        // This is not to see if the application is active /having the focus.
            EventMoveResize = 16,       // The owner is being repositioned or resized.
        }
    }

    /// <summary>
    /// This interface is provided by the host that contains a POS button. It is provided to the button at initialization.
    /// </summary>
    public interface IButtonHost
    {
        /// <summary>
        /// Retrieves the default state of the POS button when the host is opened. System Menu and Series 4.0 
        /// BackOffice return TRUE.
        /// </summary>
        bool ButtonVisible { get; }

        /// <summary>
        /// This returns the bit mask of the events the button wants to receive. Buttons can register for standard 
        /// ButtonEventMask.ProgramActivation event(s) granted to the button and custom events. The types of custom 
        /// events are not defined as part of this specification.
        /// Buttons who request ButtonEventMask.EventProgramActivation will be granted it if the host's CanFocusOnButton 
        /// function returns S_FALSE, if not, no eventsshould be assumed. <BR>
        /// The setter must throw an ArgumentException if not valid for host.
        /// </summary>
        uint ButtonEventMask { set; get; }

        /// <summary>
        /// Requests the display manager to add the requested flag.
        /// </summary>
        /// <param name="Mask">E.g. ButtonEventMask.EventMoveResize or ButtonEventMask.EventProgramActivation or 
        /// ButtonEventMask.EventSetForeground or ButtonEventMask.EventShowWindow or ButtonEventMask.EventProgramTermination.</param>
        void SetButtonEventMask(uint Mask);

        /// <summary>
        /// Requests the display manager to remove the requested flag.
        /// </summary>
        /// <param name="Mask">E.g. ButtonEventMask.EventMoveResize or ButtonEventMask.EventProgramActivation or 
        /// ButtonEventMask.EventSetForeground or ButtonEventMask.EventShowWindow or ButtonEventMask.EventProgramTermination.</param>
        void ClearButtonEventMask(uint Mask);

        /// <summary>
        /// Provides the button access to its parent's Form object (BackOffice) or hosting parent as Form (Manager). The 
        /// button can cast the result of each to System.Windows.Forms.Form; the standard HANDLE hWnd which exists already in 
        /// managed APIs for the Forms is GetHwnd(form hostedForm). Buttons can expect standard WM_xxx messages to be passed to 
        /// their Form to simulate managed ApplicationEventMask.EventXxx notifications which this specification is based on.
        /// </summary>
        /// <returns>Form object of the Bootstrap host.</returns>
        object GetButtonForm();

        /// <summary>
        /// Called after the button is sited and before CanFocusOnButton is called. QuickMATE POS Button does not call this function.
        /// </summary>
        /// <param name="Button"></param>
        void Init(IPosButton Button);

        /// <summary>
        /// Called before the host is closed.
        /// </summary>
        void Close();

        /// <summary>
        /// Returns the parent window (HWND WinAPI) for QuickMATE/MiveZo POS popup windows.
        /// </summary>
        HandleRef GetButtonParent();
        /// <summary>
        /// This is the setter that pairs with GetButtonParent.
        /// </summary>
        void SetButtonParent(HandleRef Parent);

        /// <summary>
        /// Called by the POS button after receiving the EventProgramActivation event message from the Display Manager. When this 
        /// event is fired the button control should disable it's ability to send or receive the EventProgramxxx messages and any 
        /// other such events from the display manager. Doing so prevents the Activation/Termination/Focus messages from being 
        /// cascaded back to the host application. QuickMATE POS Button provides this function but will not call it.
        /// </summary>
        /// <param name="bEnable"> true to enable, false to disable</param>
        void EnableButton(bool bEnable);

        /// <summary>
        /// Called to start the POS or open the associated window. This function is similar to SetForegroundWindow that BackOffice 
        /// uses to bring the POS app to the front when clicking its toolbar button.
        /// </summary>
        void LaunchMiveZo();
    }

    /// <summary>
    /// Interface for POS Buttons.
    /// </summary>
    public interface IPosButton
    {
        /// <summary>
        /// Button name to display. QuickMATE, for example '&MiveZo'.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// String in which the display manager uses to call the POS button. The motivation to use the ProgID is lost. QuickMATE, 
        /// for MiveZo uses 'QmUtiliP.QmButtonPos' string instead of 'MiveZo'.
        /// </summary>
        string PosProgram { get; }

        /// <summary>
        /// Used by Grill Monitor to determine location of POS toolbar button (in pixels) on the toolbar, in case tooltip 
        /// changes by language.
        /// </summary>
        int ButtonX { get; }
        /// <summary>
        /// This is the vertical counterpart of ButtonX, in pixels.
        /// </summary>
        int ButtonY { get; }

        /// <summary>
        /// Called by the host before CanFocusOnButton is called. QuickMATE POS Button does not call this function.
        /// </summary>
        /// <param name="Host"></param>
        void InitPosButton(IButtonHost Host);

        /// <summary>
        /// Called by the host to notify the button of an event log change. QuickMATE POS Button does not receive notifications.
        /// </summary>
        /// <param name="EventMask"></param>
        /// <param name="Host"></param>
        /// <param name="hWndParent"></param>
        void ButtonEventNotification(uint EventMask, IButtonHost Host, HandleRef hWndParent);
    }
}
