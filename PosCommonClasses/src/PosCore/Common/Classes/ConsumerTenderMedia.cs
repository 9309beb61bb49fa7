using System.Xml.Serialization;
using Elmetor.PosCore.Common.Classes;
using System.Data.Common;

namespace Elmetor.PosCore.Common.Classes
{
	/// <summary>
	/// This Class will allow for mapping of certain foods and beverages, menus and adhoc items, to the walk-in tenders
	/// wherein the Customer is presently paying at the time of FAME walk-in check closing. The
	/// mapping will be to the FAME Tables Food and Bev, and FAME Menus, to integration points
	/// in the Tender Media module, and its interface components, context menu and modal
	/// windows.
	/// This is a FAME standalone module, triggering off the activation of a Take Out tender
	/// </summary>
	public class ConsumerTenderMedia
	{
		public ConsumerTenderMedia()
		{
			// A new instance is disabled, has pay method None and has an empty CommandText, never
			// null.
			this.IsEnabled = false;
			this.PayMethod = ConsumerPayType.None;
			this.CommandText = "";
		}

		/// <summary>
		/// The flag to tell us the this tender could be a walk in tender and will trigger the walkin item selection logic if enabled and a guest id is linked to the check
		/// </summary>
		public bool IsEnabled { get; set; }

		/// <summary>
		/// Pay at order identification, the logic does not care who the tender is, just what type of walkin Pay it represents
		/// </summary>
		public ConsumerPayType PayMethod { get; set; }

		/// <summary>
		/// The text on the button which will be used as a command text for GetDefaultCommand 
		/// </summary>
		public string CommandText { get; set; }
	}

}
