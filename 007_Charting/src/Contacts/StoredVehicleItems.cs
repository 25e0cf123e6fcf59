#region Using statements

using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Annotations;

#endregion

namespace Contacts
{
	/// <summary>
	///   TreeNode for a stored session
	/// </summary>
	internal partial class ItemTreeNode : TreeNode
	{
		/// <summary>
		/// With addFileName the text combines the file name and the short time; without it only the
		/// short time shows, so items at the same minute read alike.
		/// </summary>
		public ItemTreeNode(IStoredItem session, bool addFileName)
			: base(
				addFileName
					? string.Format((string)StringTable.GetText9518Len18(), session.GetFileName(), session.GetTimeStamp().ToShortTimeString())
					: session.GetTimeStamp().ToShortTimeString())
		{
			Item = session;
		}

		/// <summary>
		///   The stored session the node stands for
		/// </summary>
		public IStoredItem Item { get; private set; }
	}

	/// <summary>
	///   TreeNode for a vehicle configuration
	/// </summary>
	internal partial class VehicleTreeNode : TreeNode
	{
		/// <summary>
		/// Every vehicle node gets the same caption; tell them apart by Vehicle, not by Text.
		/// </summary>
		public VehicleTreeNode(IFuelCalculator v) : base(Strings.VehicleText)
		{
			Vehicle = v;
		}

		/// <summary>
		///   The vehicle configuration the node stands for
		/// </summary>
		public IFuelCalculator Vehicle { get; private set; }
	}
}
