/*
 * Holds the XML element names for the activation request as static strings, each read once from
 * App.PayloadLoader when the class is first used.
 */
namespace Licensing {
    #region Xml names for the activation request
    public static class ActivationFieldNames {
        #region Xml object element and attribute names
        /// <summary>
        /// ActivationRequest's own attributes use literal names, so changing these values does not
        /// change how that class serializes.
        /// </summary>
        public static readonly string  RequestRootName    = (string)App.PayloadLoader.ReadText48Len24();
        public static readonly string  SerialNumberName   = (string)App.PayloadLoader.ReadText62914Len16();
        public static readonly string  DeviceNameName     = (string)App.PayloadLoader.ReadText23756Len18();
        public static readonly string  ProductName        = (string)App.PayloadLoader.ReadText62198Len20();
        public static readonly string  PlatformName       = (string)App.PayloadLoader.ReadText61812Len20();
        public static readonly string  CustomerName       = (string)App.PayloadLoader.ReadText61394Len12();
        #endregion
    }
    #endregion
}
