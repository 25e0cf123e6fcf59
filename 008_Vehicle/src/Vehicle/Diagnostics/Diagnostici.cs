/*
 * Gives each in-use performance counter a fixed int and a ResourceKey string. The values are
 * written out, so they stay put if members are reordered. Both enums open with the same two
 * counters at 0 and 1 under the same keys. From 2 on, each even value is a completion count and
 * the odd value after it is the matching conditions-encountered count.
 */
namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Twenty-eight counters, 0 to 27; a monitor split by bank takes four values, e.g. catalyst
    /// bank 1 at 2 and 3, bank 2 at 4 and 5.
    /// </summary>
    public enum PerformanceCounterId
    {
        /// <summary>
        /// Counters 0 and 1 share names, values and keys with CompressionCounterId, so ints 0 and 1
        /// mean the same counter in both enums.
        /// </summary>
        [ResourceKey("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
        OBDMonitoringConditionsEncounteredCounts = 0,

        [ResourceKey("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 1,

        [ResourceKey("InPerformanceTracker_CatalystMonitorCompletionCountsBank1")]
        CatalystMonitorCompletionCountsBank1 = 2,

        [ResourceKey("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank1")]
        CatalystMonitorConditionsEncounteredCountsBank1 = 3,

        [ResourceKey("InPerformanceTracker_CatalystMonitorCompletionCountsBank2")]
        CatalystMonitorCompletionCountsBank2 = 4,

        [ResourceKey("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank2")]
        CatalystMonitorConditionsEncounteredCountsBank2 = 5,

        [ResourceKey("InPerformanceTracker_O2SensorMonitorCompletionCountsBank1")]
        O2SensorMonitorCompletionCountsBank1 = 6,

        /// <summary>
        /// The key's closing bracket sits on the next line; it is still one attribute on the member
        /// below, value 7.
        /// </summary>
        [ResourceKey("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank1")
               ]
        O2SensorMonitorConditionsEncounteredCountsBank1 = 7,

        [ResourceKey("InPerformanceTracker_O2SensorMonitorCompletionCountsBank2")]
        O2SensorMonitorCompletionCountsBank2 = 8,

        [ResourceKey("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank2")
               ]
        O2SensorMonitorConditionsEncounteredCountsBank2 = 9,

        /// <summary>
        /// EGR/VVT and the two monitors after it have no bank split, so each takes one pair: 10–11,
        /// 12–13, 14–15.
        /// </summary>
        [ResourceKey("InPerformanceTracker_EGRAndOrVVTMonitorCompletionConditionCounts")]
        EGRAndOrVVTMonitorCompletionConditionCounts = 10,

        [ResourceKey("InPerformanceTracker_EGRAndOrVVTMonitorConditionsEncounteredCounts")]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 11,

        [ResourceKey("InPerformanceTracker_AIRMonitorCompletionConditionCountsSecondaryAir")
               ]
        AIRMonitorCompletionConditionCountsSecondaryAir = 12,

        [ResourceKey("InPerformanceTracker_AIRMonitorConditionsEncounteredCountsSecondaryAir"
               )]
        AIRMonitorConditionsEncounteredCountsSecondaryAir = 13,

        [ResourceKey("InPerformanceTracker_EVAPMonitorCompletionConditionCounts")]
        EVAPMonitorCompletionConditionCounts = 14,

        [ResourceKey("InPerformanceTracker_EVAPMonitorConditionsEncounteredCounts")]
        EVAPMonitorConditionsEncounteredCounts = 15,

        /// <summary>
        /// Secondary O2 sensor pairs follow at 16–19, ordered bank 1 then bank 2, like the primary
        /// O2 sensor at 6–9.
        /// </summary>
        [ResourceKey("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank1")
               ]
        SecondaryO2SensorMonitorCompletionCountsBank1 = 16,

        [ResourceKey("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank1"
               )]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank1 = 17,

        [ResourceKey("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank2")
               ]
        SecondaryO2SensorMonitorCompletionCountsBank2 = 18,

        [ResourceKey("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank2"
               )]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank2 = 19,

        /// <summary>
        /// Air-fuel ratio imbalance at 20–23 keeps the same order: bank 1 completion, bank 1
        /// encountered, bank 2 completion, bank 2 encountered.
        /// </summary>
        [ResourceKey("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank1"
               )]
        AirFuelRatioImbalanceMonitorCompletionCountsBank1 = 20,

        [ResourceKey("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1"
               )]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1 = 21,

        [ResourceKey("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank2"
               )]
        AirFuelRatioImbalanceMonitorCompletionCountsBank2 = 22,

        [ResourceKey("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2"
               )]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2 = 23,

        /// <summary>
        /// Particulate filter at 24–27 is last; a counter appended at 28 leaves every existing
        /// value unchanged.
        /// </summary>
        [ResourceKey("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank1")
               ]
        ParticulateFilterMonitorCompletionCountsBank1 = 24,

        [ResourceKey("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank1"
               )]
        ParticulateFilterMonitorConditionsEncounteredCountsBank1 = 25,

        [ResourceKey("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank2"
               )]
        ParticulateFilterMonitorCompletionCountsBank2 = 26,

        [ResourceKey("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank2"
               )]
        ParticulateFilterMonitorConditionsEncounteredCountsBank2 = 27,
    }

    /// <summary>
    /// Eighteen counters, 0 to 17, with no bank split: after the shared pair at 0 and 1, each of
    /// the eight monitors takes one completion/encountered pair, e.g. NOx adsorber at 6 and 7.
    /// </summary>
    public enum CompressionCounterId
    {
        [ResourceKey("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
        OBDMonitoringConditionsEncounteredCounts = 0,

        [ResourceKey("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 1,

        /// <summary>
        /// From here on the keys use the InPerformanceTrackerCompression_ prefix, while 0 and 1
        /// keep the InPerformanceTracker_ keys.
        /// </summary>
        [ResourceKey("InPerformanceTrackerCompression_NMHCCatalystMonitorCompletionConditionCounts"
               )]
        NMHCCatalystMonitorCompletionConditionCounts = 2,

        [ResourceKey("InPerformanceTrackerCompression_NMHCCatalystMonitorConditionsEncounteredCounts"
               )]
        NMHCCatalystMonitorConditionsEncounteredCounts = 3,

        [ResourceKey("InPerformanceTrackerCompression_NOxCatalystMonitorCompletionConditionCounts"
               )]
        NOxCatalystMonitorCompletionConditionCounts = 4,

        [ResourceKey("InPerformanceTrackerCompression_NOxCatalystMonitorConditionsEncounteredCounts"
               )]
        NOxCatalystMonitorConditionsEncounteredCounts = 5,

        [ResourceKey("InPerformanceTrackerCompression_NOxAdsorberMonitorCompletionConditionCounts"
               )]
        NOxAdsorberMonitorCompletionConditionCounts = 6,

        [ResourceKey("InPerformanceTrackerCompression_NOxAdsorberMonitorConditionsEncounteredCounts"
               )]
        NOxAdsorberMonitorConditionsEncounteredCounts = 7,

        [ResourceKey("InPerformanceTrackerCompression_PMFilterMonitorCompletionConditionCounts"
               )]
        PMFilterMonitorCompletionConditionCounts = 8,

        [ResourceKey("InPerformanceTrackerCompression_PMFilterMonitorConditionsEncounteredCounts"
               )]
        PMFilterMonitorConditionsEncounteredCounts = 9,

        [ResourceKey("InPerformanceTrackerCompression_ExhaustGasSensorMonitorCompletionConditionCounts"
               )]
        ExhaustGasSensorMonitorCompletionConditionCounts = 10,

        [ResourceKey("InPerformanceTrackerCompression_ExhaustGasSensorMonitorConditionsEncounteredCounts"
               )]
        ExhaustGasSensorMonitorConditionsEncounteredCounts = 11,

        /// <summary>
        /// EGR/VVT is 12 and 13 here but 10 and 11 in PerformanceCounterId, so the same name has
        /// different ints; casting 12 to PerformanceCounterId lands on
        /// AIRMonitorCompletionConditionCountsSecondaryAir, not EGR/VVT.
        /// </summary>
        [ResourceKey("InPerformanceTrackerCompression_EGRAndOrVVTMonitorCompletionConditionCounts"
               )]
        EGRAndOrVVTMonitorCompletionConditionCounts = 12,

        [ResourceKey("InPerformanceTrackerCompression_EGRAndOrVVTMonitorConditionsEncounteredCounts"
               )]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 13,

        [ResourceKey("InPerformanceTrackerCompression_BoostPressureMonitorCompletionConditionCounts"
               )]
        BoostPressureMonitorCompletionConditionCounts = 14,

        [ResourceKey("InPerformanceTrackerCompression_BoostPressureMonitorConditionsEncounteredCounts"
               )]
        BoostPressureMonitorConditionsEncounteredCounts = 15,

        /// <summary>
        /// Fuel at 16 and 17 ends the list, so 17 is the highest value.
        /// </summary>
        [ResourceKey("InPerformanceTrackerCompression_FuelMonitorCompletionConditionCounts"
               )]
        FuelMonitorCompletionConditionCounts = 16,

        [ResourceKey("InPerformanceTrackerCompression_FuelMonitorConditionsEncounteredCounts"
               )]
        FuelMonitorConditionsEncounteredCounts = 17,
    }
}
