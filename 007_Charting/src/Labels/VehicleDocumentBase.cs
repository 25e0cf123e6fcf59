namespace Labels
{
    /// <summary>
    /// A vehicle's stored document: its identifier and the serializer of its stored values.
    /// </summary>
    public abstract class VehicleDocumentBase
    {
        /// <summary>
        /// The label of a document that has none of its own.
        /// </summary>
        protected static string DefaultLabel;

        private readonly VehicleSerializer serializer;
        private readonly Units.IUnitSource unitSource;

        protected VehicleDocumentBase(VehicleSerializer serializer)
            : this(serializer, null)
        {
        }

        protected VehicleDocumentBase(VehicleSerializer serializer, Units.IUnitSource unitSource)
        {
            this.serializer = serializer;
            this.unitSource = unitSource;
        }

        public Units.VehicleId VehicleIdentifier { get; set; }

        public VehicleSerializer GetSerializer()
        {
            return serializer;
        }
    }
}
