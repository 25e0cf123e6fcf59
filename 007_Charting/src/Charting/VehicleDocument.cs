/*
 * A VehicleDocumentBase whose constructors forward to the base, with a default label assigned
 * once.
 */
namespace Charting
{
	public partial class VehicleDocument : Labels.VehicleDocumentBase
	{
		public VehicleDocument(Labels.VehicleSerializer serializer)
			: base(serializer)
		{
		}

		public VehicleDocument(Labels.VehicleSerializer serializer, Units.IUnitSource unitSource)
			: base(serializer, unitSource)
		{
		}

		/// <summary>
		/// Runs once, before the first VehicleDocument is created.
		/// </summary>
		static VehicleDocument()
		{
			DefaultLabel = (string)Annotations.StringTable.GetText4676Len8();
		}
	}
}
