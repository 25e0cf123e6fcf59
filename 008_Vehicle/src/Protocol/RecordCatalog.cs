/*
 * Turns each record kind into a storage name and feeds that name to the SQLite table and column
 * attributes, so a class marked with ProtocolTable is stored under whatever name its kind maps to.
 * The names are read from the string table once, in the static constructor, the first time the
 * catalog is touched; for an attributed class that happens when something reads its attributes.
 * GetName pairs kind and name purely by position: the enum's numeric value indexes a list built in
 * a fixed order, so the enum and that list must keep the same length and stay in step.
 */
using App.Strings;
using SQLite;

// ReSharper disable StringLiteralTypo

namespace Protocol
{
    /// <summary>
    /// Every member shown is static, and the static constructor finishes before the first GetName
    /// call returns.
    /// </summary>
    internal class RecordCatalog
    {
        /// <summary>
        /// Reads every storage name once; the fields below have no initializers, so the values set
        /// here are the only ones they ever hold. An exception from any StringTable call here would
        /// surface as a TypeInitializationException on every later use of the catalog, attribute
        /// construction included.
        /// </summary>
        static RecordCatalog()
        {
            devicesTable = StringTable.STableDevices();
            obdProtocolsTable = StringTable.STableObdProtocols();
            programInitializationsTable = StringTable.STableProgramInitializations();
            settingsTable = StringTable.STableSettings();
            commandsTable = StringTable.STableCommands();
            entry05Table = StringTable.STableEntry05();
            sdCommandsTable = StringTable.STableSdCommands();
            devicePinsTable = StringTable.STableDevicePins();
            autoConfigurationPlansTable = StringTable.STableAutoConfigurationPlans();
            devicePinDisconnectionsTable = StringTable.STableDevicePinDisconnections();
            commandResponseHeadersTable = StringTable.STableCommandResponseHeaders();
            obdProtocolInitializationsTable = StringTable.STableObdProtocolInitializations();
            obdProtocolInitSequenceActionsTable = StringTable.STableObdProtocolInitSequenceActions();
            devicePinConnectionsTable = StringTable.STableDevicePinConnections();
            commandEscapeSequencesTable = StringTable.STableCommandEscapeSequences();
            configuredDevicePinsTable = StringTable.STableConfiguredDevicePins();
            commandUnitsTable = StringTable.STableCommandUnits();
            egrEvalCommandsTable = StringTable.STableEgrEvalCommands();
            supportedParametersTable = StringTable.STableSupportedParameters();
            pollerParametersTable = StringTable.STablePollerParameters();
            blinkyIndicatorSettingsTable = StringTable.STableBlinkyIndicatorSettings();
            tankSensorReadingIntervalsTable = StringTable.STableTankSensorReadingIntervals();
            evaporativeSystemEvalCommandsTable = StringTable.STableEvaporativeSystemEvalCommands();
            tankSensorIntegralPartSelectorsTable = StringTable.STableTankSensorIntegralPartSelectors();
            // The only name obtained through a cast to string rather than a typed accessor; its
            // place in GetName's list is still index 24, matching Kind24.
            devicePossibleCommandIntervalsTable = (string)StringTable.DecodeText68214Len16();
            troubleCodeEvalCommandsTable = StringTable.STableTroubleCodeEvalCommands();
            parameterOptionListsTable = StringTable.STableParameterOptionLists();
            gasEvaporativeSystemEvalCommandsTable = StringTable.STableGasEvaporativeSystemEvalCommands();
            safeInitSequenceEvalResultsTable = StringTable.STableSafeInitSequenceEvalResults();
            safeAdapterEvalResultsTable = StringTable.STableSafeAdapterEvalResults();
            safeProtocolEvalResultsTable = StringTable.STableSafeProtocolEvalResults();
            safeCommandEvalResultsTable = StringTable.STableSafeCommandEvalResults();
            safeMonitorModeEvalResultsTable = StringTable.STableSafeMonitorModeEvalResults();
            safeCommonIdEvalResultsTable = StringTable.STableSafeCommonIdEvalResults();
            safeEvaporativeSystemEvalResultsTable = StringTable.STableSafeEvaporativeSystemEvalResults();
            safeEgrEvalResultsTable = StringTable.STableSafeEgrEvalResults();
            safeGasEvaporativeSystemEvalResultsTable = StringTable.STableSafeGasEvaporativeSystemEvalResults();
            safeTroubleCodeEvalResultsTable = StringTable.STableSafeTroubleCodeEvalResults();
            safeSensoringEvalResultsTable = StringTable.STableSafeSensoringEvalResults();
            safeBlinkyIndicatorEvalResultsTable = StringTable.STableSafeBlinkyIndicatorEvalResults();
            safeDeviceEvalResultsTable = StringTable.STableSafeDeviceEvalResults();
            safeDeviceInfosTable = StringTable.STableSafeDeviceInfos();
            gpsExtensionsTable = StringTable.STableGpsExtensions();
            deviceCommandIntervalsTable = StringTable.STableDeviceCommandIntervals();
            parameterOptionsTable = StringTable.STableParameterOptions();
            sdPinMapsTable = StringTable.STableSdPinMaps();
            gForceAdjustmentsTable = StringTable.STableGForceAdjustments();
            entry47Table = StringTable.STableEntry47();
        }

        /// <summary>
        /// One field per storage name; the order of these declarations does not matter, only the
        /// order inside GetName's list does.
        /// </summary>
        private static readonly string devicesTable;
        private static readonly string obdProtocolsTable;
        private static readonly string programInitializationsTable;
        private static readonly string settingsTable;
        private static readonly string commandsTable;
        private static readonly string entry05Table;
        private static readonly string sdCommandsTable;
        private static readonly string devicePinsTable;
        private static readonly string autoConfigurationPlansTable;
        private static readonly string devicePinDisconnectionsTable;
        private static readonly string commandResponseHeadersTable;
        private static readonly string obdProtocolInitializationsTable;
        private static readonly string obdProtocolInitSequenceActionsTable;
        private static readonly string devicePinConnectionsTable;
        private static readonly string commandEscapeSequencesTable;
        private static readonly string configuredDevicePinsTable;
        private static readonly string commandUnitsTable;
        private static readonly string egrEvalCommandsTable;
        private static readonly string supportedParametersTable;
        private static readonly string pollerParametersTable;
        private static readonly string blinkyIndicatorSettingsTable;
        private static readonly string tankSensorReadingIntervalsTable;
        private static readonly string evaporativeSystemEvalCommandsTable;
        private static readonly string tankSensorIntegralPartSelectorsTable;
        private static readonly string devicePossibleCommandIntervalsTable;
        private static readonly string troubleCodeEvalCommandsTable;
        private static readonly string parameterOptionListsTable;
        private static readonly string gasEvaporativeSystemEvalCommandsTable;
        private static readonly string safeInitSequenceEvalResultsTable;
        private static readonly string safeAdapterEvalResultsTable;
        private static readonly string safeProtocolEvalResultsTable;
        private static readonly string safeCommandEvalResultsTable;
        private static readonly string safeMonitorModeEvalResultsTable;
        private static readonly string safeCommonIdEvalResultsTable;
        private static readonly string safeEvaporativeSystemEvalResultsTable;
        private static readonly string safeEgrEvalResultsTable;
        private static readonly string safeGasEvaporativeSystemEvalResultsTable;
        private static readonly string safeTroubleCodeEvalResultsTable;
        private static readonly string safeSensoringEvalResultsTable;
        private static readonly string safeBlinkyIndicatorEvalResultsTable;
        private static readonly string safeDeviceEvalResultsTable;
        private static readonly string safeDeviceInfosTable;
        private static readonly string gpsExtensionsTable;
        private static readonly string deviceCommandIntervalsTable;
        private static readonly string parameterOptionsTable;
        private static readonly string sdPinMapsTable;
        private static readonly string gForceAdjustmentsTable;
        private static readonly string entry47Table;

        /// <summary>
        /// Numbered 0 to 47 without gaps, matching the 48 names in GetName's list; the number, not
        /// the member's name, decides which storage name a kind gets. For example Channel (0) gets
        /// devicesTable and Kind47 (47) gets entry47Table.
        /// </summary>
        internal enum RecordKind
        {
            Channel = 0,
            Kind01 = 1,
            Kind02 = 2,
            Sensor = 3,
            Kind04 = 4,
            Kind05 = 5,
            Kind06 = 6,
            Kind07 = 7,
            Kind08 = 8,
            Kind09 = 9,

            Kind10 = 10,
            Kind11 = 11,
            Kind12 = 12,
            Kind13 = 13,
            Kind14 = 14,
            Kind15 = 15,

            /// <summary>
            /// Named members sit among the numbered ones at fixed values; renumbering or moving one
            /// would give its record class another storage name without any error.
            /// </summary>
            Response = 16,
            Kind17 = 17,
            Kind18 = 18,
            Kind19 = 19,
            Kind20 = 20,
            Kind21 = 21,
            Kind22 = 22,
            Unit = 23,
            Kind24 = 24,
            Error = 25,

            Kind26 = 26,
            Kind27 = 27,
            Kind28 = 28,
            ExtendedParameter = 29,
            EcuIdentity = 30,
            Kind31 = 31,
            Kind32 = 32,
            Kind33 = 33,
            Kind34 = 34,
            Kind35 = 35,

            Kind36 = 36,
            Version = 37,
            Record = 38,
            Kind39 = 39,
            Kind40 = 40,
            Kind41 = 41,
            Kind42 = 42,
            Kind43 = 43,
            Status = 44,
            Kind45 = 45,

            /// <summary>
            /// Adding a kind past 47 needs a matching name appended to GetName's list, or GetName
            /// throws IndexOutOfRangeException for it.
            /// </summary>
            Kind46 = 46,
            Kind47 = 47,
        }

        /// <summary>
        /// The storage name of a record kind; the names are read above in the kinds' order.
        /// </summary>
        internal static string GetName(RecordKind kind)
        {
            // Rebuilt on every call from the cached fields, so each lookup allocates one
            // 48-element array; entries follow the static constructor's order exactly.
            string[] names =
            {
                devicesTable, obdProtocolsTable, programInitializationsTable, settingsTable, commandsTable, entry05Table,
                sdCommandsTable, devicePinsTable, autoConfigurationPlansTable, devicePinDisconnectionsTable,
                commandResponseHeadersTable, obdProtocolInitializationsTable, obdProtocolInitSequenceActionsTable,
                devicePinConnectionsTable, commandEscapeSequencesTable, configuredDevicePinsTable, commandUnitsTable,
                egrEvalCommandsTable, supportedParametersTable, pollerParametersTable, blinkyIndicatorSettingsTable,
                tankSensorReadingIntervalsTable, evaporativeSystemEvalCommandsTable, tankSensorIntegralPartSelectorsTable,
                devicePossibleCommandIntervalsTable, troubleCodeEvalCommandsTable, parameterOptionListsTable,
                gasEvaporativeSystemEvalCommandsTable, safeInitSequenceEvalResultsTable, safeAdapterEvalResultsTable,
                safeProtocolEvalResultsTable, safeCommandEvalResultsTable, safeMonitorModeEvalResultsTable,
                safeCommonIdEvalResultsTable, safeEvaporativeSystemEvalResultsTable, safeEgrEvalResultsTable,
                safeGasEvaporativeSystemEvalResultsTable, safeTroubleCodeEvalResultsTable, safeSensoringEvalResultsTable,
                safeBlinkyIndicatorEvalResultsTable, safeDeviceEvalResultsTable, safeDeviceInfosTable, gpsExtensionsTable,
                deviceCommandIntervalsTable, parameterOptionsTable, sdPinMapsTable, gForceAdjustmentsTable, entry47Table,
            };
            // Indexes by the kind's numeric value: Kind05 (5) yields entry05Table, the sixth
            // entry. A value cast from an int outside 0 to 47 throws IndexOutOfRangeException.
            return names[(int)kind];
        }
    }

    /// <summary>
    /// Lets a record class name its SQLite table by kind instead of by string; the base
    /// TableAttribute receives the resolved name, computed each time an instance of the attribute
    /// is constructed, such as when the library reflects over the class.
    /// </summary>
    internal class ProtocolTableAttribute : TableAttribute
    {
        #region Constructors (1) 

        /// <summary>
        /// A kind outside the enum's range fails here, at attribute construction, with the same
        /// exception GetName throws.
        /// </summary>
        internal ProtocolTableAttribute(RecordCatalog.RecordKind paramTableName)

            : base(RecordCatalog.GetName(paramTableName))

        {
        }

        #endregion Constructors 
    }

    /// <summary>
    /// Column counterpart of ProtocolTableAttribute; it draws from the same name list as tables, so
    /// a column named by kind gets exactly the string that kind would give a table.
    /// </summary>
    internal class ProtocolColumnAttribute : ColumnAttribute
    {
        #region Constructors (1) 

        internal ProtocolColumnAttribute(RecordCatalog.RecordKind paramColumnName)

            : base(RecordCatalog.GetName(paramColumnName))

        {
        }

        #endregion Constructors
    }
}
