/*
 * Declares the enumerations the diagnostics code uses to classify trouble codes, report
 * fuel-system, secondary-air and auxiliary-input status, and name OBD standards, protocols, fuel
 * types and monitor IDs, plus several small state enums. None of these types has behavior, so each
 * member's number is its identity. The attributes above a member tie that number to display text:
 * a key string (StringsID, GeneralResourcefulDescription, ObdMonitorDescription) or literal text
 * (Description, ShortDescription). Many numbers are explicit and non-contiguous. Renumbering a
 * member changes what a stored or received value means, but reordering explicitly numbered members
 * changes nothing.
 */
using System;
using System.ComponentModel;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Seven contiguous values, 0 to 6, each paired with a key built from the enum name and member
	/// name.
	/// </summary>
	public enum PowerTrainCodeComponent
	{
		[StringsID("PowerTrainCodeComponent_AirAndFuelMetering")]
		AirAndFuelMetering = 0,
		[StringsID("PowerTrainCodeComponent_IgnitionSystem")]
		IgnitionSystem = 1,
		[StringsID("PowerTrainCodeComponent_AdditionalEmissionControl")]
		AdditionalEmissionControl = 2,
		[StringsID("PowerTrainCodeComponent_SpeedAndIdleRegulation")]
		SpeedAndIdleRegulation = 3,
		[StringsID("PowerTrainCodeComponent_ComputerOutputCircuit")]
		ComputerOutputCircuit = 4,
		[StringsID("PowerTrainCodeComponent_Transmission")]
		Transmission = 5,
		[StringsID("PowerTrainCodeComponent_ControlModules")]
		ControlModules = 6
	}

	/// <summary>
	/// None is 0, so a default-initialized field reads as no category. The four real categories are
	/// 1 to 4.
	/// </summary>
	public enum TroubleCodeType
	{
		[StringsID("TroubleCodeType_None")]
		None = 0x00,
		[StringsID("TroubleCodeType_PowerTrain")]
		PowerTrain = 0x01,
		[StringsID("TroubleCodeType_Body")]
		Body = 0x02,
		[StringsID("TroubleCodeType_Chassis")]
		Chassis = 0x03,
		[StringsID("TroubleCodeType_Network")]
		Network = 0x04,
	}

	public enum TroubleCodeStatus
	{
		[StringsID("TroubleCodeStatus_None")]
		None = 0x00,
		/// <summary>
		/// The member is named Stored but its text is looked up under the Confirmed key. Renaming
		/// the member does not change what is displayed, and changing the key does.
		/// </summary>
		[StringsID("TroubleCodeStatus_Confirmed")]
		Stored = 0x01,
		[StringsID("TroubleCodeStatus_Pending")]
		Pending = 0x02,
		[StringsID("TroubleCodeStatus_Permanent")]
		Permanent = 0x03,
		[StringsID("TroubleCodeStatus_Historical")]
		Historical = 0x04,
		[StringsID("TroubleCodeStatus_Current")]
		Current = 0x05
	}

	/// <summary>
	/// Each status is a separate bit (1, 2, 4, 8, 16) and Unknown is the empty set. The type has no
	/// [Flags] attribute, so a combined value such as 0x02 | 0x10 = 0x12 matches no member, and
	/// Enum.ToString renders it as "18".
	/// </summary>
	public enum FuelSystemStatus
	{
		[StringsID("FuelSystemStatus_Unknown")]
		Unknown = 0x00,
		[StringsID("FuelSystemStatus_OpenLoopInSufficientEngineTemp")]
		OpenLoopInSufficientEngineTemp = 1 << 0,  // 0x01
		[StringsID("FuelSystemStatus_ClosedLoopNormalSensorFeedback")]
		ClosedLoopNormalSensorFeedback = 1 << 1,  // 0x02
		[StringsID("FuelSystemStatus_OpenLoopDueToEngineLoad")]
		OpenLoopDueToEngineLoad = 1 << 2,         // 0x04
		[StringsID("FuelSystemStatus_OpenLoopDueToSystemFailure")]
		OpenLoopDueToSystemFailure = 1 << 3,      // 0x08
		[StringsID("FuelSystemStatus_ClosedLoopWithSystemFeedbackFault")]
		ClosedLoopWithSystemFeedbackFault = 1 << 4, // 0x10
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Numbers are explicit and skip 16, 22 and 27. Casting such a number, or anything above 42,
	/// into this type gives a valid enum value that has no member and no Description.
	/// </summary>
	public enum ObdStandard
	{
		[Description("Unknown")]
		Unknown = 0,
		[Description("OBD II (California ARB)")]
		OBD2Carb = 1,
		[Description("OBD (Federal EPA)")]
		OBDEPA = 2,
		[Description("OBD and OBD II")]
		OBDAndOBD2 = 3,
		[Description("OBD I")]
		OBD1 = 4,
		[Description("Not OBD compliant")]
		NOOBD = 5,
		[Description("EOBD")]
		EOBD = 6,
		[Description("EOBD and OBD II")]
		EOBDAndOBD2 = 7,
		[Description("EOBD and OBD")]
		EOBDAndOBD = 8,
		[Description("EOBD, OBD and OBD II")]
		EOBDOBDAndOBD2 = 9,
		[Description("JOBD")]
		JOBD = 10,
		[Description("JOBD and OBD II")]
		JOBDAndOBD2 = 11,
		[Description("JOBD and EOBD")]
		JOBDAndEOBD = 12,
		[Description("JOBD, EOBD and OBD II")]
		JOBDEOBDAndOBD2 = 13,
		[Description("OBD, EOBD and KOBD")]
		OBDEOBDAndKOBD = 14,
		[Description("OBD, OBD II, EOBD and KOBD")]
		OBDOBDIIEOBDAndKOBD = 15,
		/// <summary>
		/// Numbering resumes at 17 after 15. The same skip happens at 22 and 27 below.
		/// </summary>
		[Description("Engine Manufacturer Diagnostics (EMD)")]
		EMD = 17,
		[Description("Engine Manufacturer Diagnostics Enhanced (EMD+)")]
		EMDPlus = 18,
		[Description("Heavy Duty On-Board Diagnostics (Child/Partial)")]
		HDOBDC = 19,
		[Description("Heavy Duty On-Board Diagnostics")]
		HDOBD = 20,
		[Description("World Wide Harmonized OBD")]
		WWHOBD = 21,
		[Description("Heavy Duty Euro OBD Stage I without NOx Control")]
		HDEOBD1 = 23,
		[Description("Heavy Duty Euro OBD Stage I with NOx Control")]
		HDEOBD1N = 24,
		[Description("Heavy Duty Euro OBD Stage II without NOx Control")]
		HDEOBD2 = 25,
		[Description("Heavy Duty Euro OBD Stage II with NOx Control")]
		HDEOBD2N = 26,
		[Description("Brazil OBD Phase 1")]
		OBDBR1 = 28,
		[Description("Brazil OBD Phase 2 and Phase 2+")]
		OBDBR2 = 29,
		[Description("Korean OBD")]
		KOBD = 30,
		[Description("India OBD I")]
		IOBD1 = 31,
		[Description("India OBD II")]
		IOBD2 = 32,
		[Description("Euro VI")]
		HDEOBDVI = 33,
		[Description("OBD, OBD II and HD OBD")]
		OBDOBDIIAndHDOBD = 34,
		[Description("Brazil OBD Phase 3")]
		BrazilOBDPhase3 = 35,
		[Description("Motorcycle, Euro OBD-I")]
		MotorcycleEuroOBDI = 36,
		[Description("Motorcycle, Euro OBD-II")]
		MotorcycleEuroOBDII = 37,
		[Description("Motorcycle, China OBD-I")]
		MotorcycleChinaOBDI = 38,
		[Description("Motorcycle, Taiwan OBD-I")]
		MotorcycleTaiwanOBDI = 39,
		[Description("Motorcycle, Japan OBD-I")]
		MotorcycleJapanOBDI = 40,
		[Description("China Nationwide Stage 6")]
		ChinaNationwideStage6 = 41,
		[Description("Brazil OBD Diesel")]
		BrazilOBDDiesel = 42,
	}
}

namespace Vehicle.Diagnostics
{
	#region Various
	/// <summary>
	/// Automatic (0) draws its text from a shared key, and every other member carries both a long
	/// Description and a ShortDescription. Attribute order on a member does not matter. Short texts
	/// repeat: 4 and 5 are both "ISO 14230-4 KWP", and 6 and 7 are both "HS-CAN". A short text
	/// therefore cannot be mapped back to a single protocol.
	/// </summary>
	public enum DiagnosticProtocol2
	{
		[GeneralResourcefulDescription(StringsKeys.KEY_AUTO)]
		Automatic = 0,
		[ShortDescription("SAE J1850 PWM")]
		[Description("SAE J1850 PWM (41.6 Kbaud)")]
		SAEJ1850PWM = 1,
		[ShortDescription("SAE J1850 VPW")]
		[Description("SAE J1850 VPW (10.4 Kbaud)")]
		SAEJ1850VPW = 2,
		[Description("ISO 9141-2 (5 baud init, 10.4 Kbaud)")]
		[ShortDescription("ISO 9141-2")]
		ISO9141_2 = 3,
		[Description("ISO 14230-4 KWP (5 baud init, 10.4 Kbaud)")]
		[ShortDescription("ISO 14230-4 KWP")]
		ISO14230_4KWP = 4,
		[Description("ISO 14230-4 KWP (fast init, 10.4 Kbaud)")]
		[ShortDescription("ISO 14230-4 KWP")]
		ISO14230_4KWP_FAST = 5,
		[Description("ISO 15765-4 CAN (11 bit ID, 500 Kbaud)")]
		[ShortDescription("HS-CAN")]
		ISO15765_4CAN_11_500 = 6,
		[ShortDescription("HS-CAN")]
		[Description("ISO 15765-4 CAN (29 bit ID, 500 Kbaud)")]
		ISO15765_4CAN_29_500 = 7,
		[Description("ISO 15765-4 CAN (11 bit ID, 250 Kbaud)")]
		[ShortDescription("HS-CAN (Accessory)")]
		ISO15765_4CAN_11_250 = 8,
		[ShortDescription("HS-CAN (Accessory)")]
		[Description("ISO 15765-4 CAN (29 bit ID, 250 Kbaud)")]
		ISO15765_4CAN_29_250 = 9,
		[ShortDescription("SAE J1939 CAN")]
		[Description("SAE J1939 CAN (29 bit ID, 250 Kbaud)")]
		SAEJ1939_CAN_29_250 = 10,
		[Description("USER1 CAN (11 bit ID, 125 Kbaud)")]
		[ShortDescription("USER1 CAN")]
		USER1_CAN = 11,
		[ShortDescription("USER2 CAN")]
		[Description("USER2 CAN (11 bit ID, 50 Kbaud)")]
		USER2_CAN = 12,

		/// <summary>
		/// These two sit at 83 and 84, well outside the contiguous 0 to 12 run. A check such as
		/// value &lt;= 12, or a loop over 0 to 12, leaves them out.
		/// </summary>
		[Description("MS-CAN")]
		[ShortDescription("MS-CAN")]
		MS_CAN_11 = 83,
		[ShortDescription("MS-CAN 29")]
		[Description("MS-CAN 29")]
		MS_CAN_29 = 84
	}
	#endregion
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Values start at 1 and there is no zero member, so default(FuelType) is 0, which has no name
	/// or text.
	/// </summary>
	public enum FuelType
	{
		[StringsID("FuelType_Gasoline")]
		Gasoline = 1,
		[StringsID("FuelType_Methanol")]
		Methanol = 2,
		[StringsID("FuelType_Ethanol")]
		Ethanol = 3,
		[StringsID("FuelType_Diesel")]
		Diesel = 4,
		[StringsID("FuelType_LPG")]
		LPG = 5,
		[StringsID("FuelType_CNG")]
		CNG = 6,
		[StringsID("FuelType_Propane")]
		Propane = 7,
		[StringsID("FuelType_Battery")]
		Battery = 8,
		[StringsID("FuelType_BiFuelGasoline")]
		BiFuelGasoline = 9,
		[StringsID("FuelType_BiFuelMethanol")]
		BiFuelMethanol = 10,
		[StringsID("FuelType_BiFuelEthanol")]
		BiFuelEthanol = 11,
		[StringsID("FuelType_BiFuelLPG")]
		BiFuelLPG = 12,
		[StringsID("FuelType_BiFuelCNG")]
		BiFuelCNG = 13,
		[StringsID("FuelType_BiFuelPropane")]
		BiFuelPropane = 14,
		[StringsID("FuelType_BiFuelBattery")]
		BiFuelBattery = 15,
		[StringsID("FuelType_BiFuelBatteryCombustion")]
		BiFuelBatteryCombustion = 16,
		[StringsID("FuelType_HybridGasoline")]
		HybridGasoline = 17,
		[StringsID("FuelType_HybridEthanol")]
		HybridEthanol = 18,
		[StringsID("FuelType_HybridDiesel")]
		HybridDiesel = 19,
		[StringsID("FuelType_HybridBattery")]
		HybridBattery = 20,
		[StringsID("FuelType_HybridBatteryCombustion")]
		HybridBatteryCombustion = 21,
		[StringsID("FuelType_HybridRegeneration")]
		HybridRegeneration = 22,
		[StringsID("FuelType_BiFuelDiesel")]
		BiFuelDiesel = 23,
		[StringsID("FuelType_BiFuelNaturalGas")]
		BiFuelNaturalGas = 24,
		/// <summary>
		/// BiFuelDiesel2 (25) reuses the key of BiFuelDiesel (23), so both values display the same
		/// text.
		/// </summary>
		[StringsID("FuelType_BiFuelDiesel")]
		BiFuelDiesel2 = 25,
		[StringsID("FuelType_NaturalGas")]
		NaturalGas = 26,
		[StringsID("FuelType_DualFuelDieselAndCNG")]
		DualFuelDieselAndCNG = 27,
		[StringsID("FuelType_DualFuelDieselAndNG")]
		DualFuelDieselAndNG = 28
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Gasoline (1) and Diesel (4) share their keys and numbers with FuelType. E85 and E100 use
	/// literal text, and their numbers 2 and 3 coincide with FuelType.Methanol and
	/// FuelType.Ethanol. A cast between the two types keeps its meaning only for Gasoline and
	/// Diesel.
	/// </summary>
	public enum FuelChoice
	{
		[StringsID("FuelType_Gasoline")]
		Gasoline = 1,
		[Description("E85")]
		E85 = 2,
		[Description("E100")]
		E100 = 3,
		[StringsID("FuelType_Diesel")]
		Diesel = 4
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// IDs fall in blocks by high nibble: 0x01-0x14 exhaust gas, 0x21-0x24 catalyst, 0x31-0x3D EGR,
	/// VVT, EVAP and purge, 0x41-0x54 exhaust gas heater, 0x61-0x64 heated catalyst, 0x71-0x74
	/// secondary air, 0x81-0x86 fuel system and boost, 0x90-0x99 NOx, 0xA1-0xB3 misfire and PM
	/// filter. Numbers between blocks have no member.
	/// </summary>
	public enum ObdMonitorId
	{
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor1")]
		ExhaustGasMonitorBank1Sensor1 = 0x01,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor2")]
		ExhaustGasMonitorBank1Sensor2 = 0x02,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor3")]
		ExhaustGasMonitorBank1Sensor3 = 0x03,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor4")]
		ExhaustGasMonitorBank1Sensor4 = 0x04,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor1")]
		ExhaustGasMonitorBank2Sensor1 = 0x05,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor2")]
		ExhaustGasMonitorBank2Sensor2 = 0x06,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor3")]
		ExhaustGasMonitorBank2Sensor3 = 0x07,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor4")]
		ExhaustGasMonitorBank2Sensor4 = 0x08,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank3Sensor1")]
		ExhaustGasMonitorBank3Sensor1 = 0x09,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank3Sensor2")]
		ExhaustGasMonitorBank3Sensor2 = 0x0A,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank3Sensor3")]
		ExhaustGasMonitorBank3Sensor3 = 0x0B,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank3Sensor4")]
		ExhaustGasMonitorBank3Sensor4 = 0x0C,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank4Sensor1")]
		ExhaustGasMonitorBank4Sensor1 = 0x0D,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank4Sensor2")]
		ExhaustGasMonitorBank4Sensor2 = 0x0E,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank4Sensor3")]
		ExhaustGasMonitorBank4Sensor3 = 0x0F,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank4Sensor4")]
		ExhaustGasMonitorBank4Sensor4 = 0x10,
		/// <summary>
		/// Sensors 5 and 6 break the pattern and exist only for banks 1 and 2. They take 0x11 to
		/// 0x14, alternating bank 1 and bank 2.
		/// </summary>
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor5")]
		ExhaustGasMonitorBank1Sensor5 = 0x11,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor5")]
		ExhaustGasMonitorBank2Sensor5 = 0x12,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank1Sensor6")]
		ExhaustGasMonitorBank1Sensor6 = 0x13,
		[ObdMonitorDescription("OBDMID_ExhaustGasMonitorBank2Sensor6")]
		ExhaustGasMonitorBank2Sensor6 = 0x14,
		[ObdMonitorDescription("OBDMID_CatalystMonitorBank1")]
		CatalystMonitorBank1 = 0x21,
		[ObdMonitorDescription("OBDMID_CatalystMonitorBank2")]
		CatalystMonitorBank2 = 0x22,
		[ObdMonitorDescription("OBDMID_CatalystMonitorBank3")]
		CatalystMonitorBank3 = 0x23,
		[ObdMonitorDescription("OBDMID_CatalystMonitorBank4")]
		CatalystMonitorBank4 = 0x24,
		[ObdMonitorDescription("OBDMID_EGRMonitorBank1")]
		EGRMonitorBank1 = 0x31,
		[ObdMonitorDescription("OBDMID_EGRMonitorBank2")]
		EGRMonitorBank2 = 0x32,
		[ObdMonitorDescription("OBDMID_EGRMonitorBank3")]
		EGRMonitorBank3 = 0x33,
		[ObdMonitorDescription("OBDMID_EGRMonitorBank4")]
		EGRMonitorBank4 = 0x34,
		[ObdMonitorDescription("OBDMID_VVTMonitorBank1")]
		VVTMonitorBank1 = 0x35,
		[ObdMonitorDescription("OBDMID_VVTMonitorBank2")]
		VVTMonitorBank2 = 0x36,
		[ObdMonitorDescription("OBDMID_VVTMonitorBank3")]
		VVTMonitorBank3 = 0x37,
		[ObdMonitorDescription("OBDMID_VVTMonitorBank4")]
		VVTMonitorBank4 = 0x38,
		[ObdMonitorDescription("OBDMID_EVAPMonitor150")]
		EVAPMonitor150 = 0x39,
		[ObdMonitorDescription("OBDMID_EVAPMonitor090")]
		EVAPMonitor090 = 0x3A,
		[ObdMonitorDescription("OBDMID_EVAPMonitor040")]
		EVAPMonitor040 = 0x3B,
		[ObdMonitorDescription("OBDMID_EVAPMonitor020")]
		EVAPMonitor020 = 0x3C,
		[ObdMonitorDescription("OBDMID_PurgeFlowMonitor")]
		PurgeFlowMonitor = 0x3D,
		/// <summary>
		/// Each heater ID is the matching exhaust-gas ID plus 0x40. For example, 0x01 + 0x40 =
		/// 0x41, and bank 2 sensor 6 is 0x14 + 0x40 = 0x54.
		/// </summary>
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor1")]
		ExhaustGasHeaterMonitorBank1Sensor1 = 0x41,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor2")]
		ExhaustGasHeaterMonitorBank1Sensor2 = 0x42,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor3")]
		ExhaustGasHeaterMonitorBank1Sensor3 = 0x43,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor4")]
		ExhaustGasHeaterMonitorBank1Sensor4 = 0x44,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor1")]
		ExhaustGasHeaterMonitorBank2Sensor1 = 0x45,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor2")]
		ExhaustGasHeaterMonitorBank2Sensor2 = 0x46,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor3")]
		ExhaustGasHeaterMonitorBank2Sensor3 = 0x47,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor4")]
		ExhaustGasHeaterMonitorBank2Sensor4 = 0x48,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank3Sensor1")]
		ExhaustGasHeaterMonitorBank3Sensor1 = 0x49,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank3Sensor2")]
		ExhaustGasHeaterMonitorBank3Sensor2 = 0x4A,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank3Sensor3")]
		ExhaustGasHeaterMonitorBank3Sensor3 = 0x4B,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank3Sensor4")]
		ExhaustGasHeaterMonitorBank3Sensor4 = 0x4C,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank4Sensor1")]
		ExhaustGasHeaterMonitorBank4Sensor1 = 0x4D,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank4Sensor2")]
		ExhaustGasHeaterMonitorBank4Sensor2 = 0x4E,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank4Sensor3")]
		ExhaustGasHeaterMonitorBank4Sensor3 = 0x4F,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank4Sensor4")]
		ExhaustGasHeaterMonitorBank4Sensor4 = 0x50,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor5")]
		ExhaustGasHeaterMonitorBank1Sensor5 = 0x51,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor5")]
		ExhaustGasHeaterMonitorBank2Sensor5 = 0x52,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank1Sensor6")]
		ExhaustGasHeaterMonitorBank1Sensor6 = 0x53,
		[ObdMonitorDescription("OBDMID_ExhaustGasHeaterMonitorBank2Sensor6")]
		ExhaustGasHeaterMonitorBank2Sensor6 = 0x54,
		[ObdMonitorDescription("OBDMID_HeatedCatalystMonitorBank1")]
		HeatedCatalystMonitorBank1 = 0x61,
		[ObdMonitorDescription("OBDMID_HeatedCatalystMonitorBank2")]
		HeatedCatalystMonitorBank2 = 0x62,
		[ObdMonitorDescription("OBDMID_HeatedCatalystMonitorBank3")]
		HeatedCatalystMonitorBank3 = 0x63,
		[ObdMonitorDescription("OBDMID_HeatedCatalystMonitorBank4")]
		HeatedCatalystMonitorBank4 = 0x64,
		[ObdMonitorDescription("OBDMID_SecondaryAirMonitor1")]
		SecondaryAirMonitor1 = 0x71,
		[ObdMonitorDescription("OBDMID_SecondaryAirMonitor2")]
		SecondaryAirMonitor2 = 0x72,
		[ObdMonitorDescription("OBDMID_SecondaryAirMonitor3")]
		SecondaryAirMonitor3 = 0x73,
		[ObdMonitorDescription("OBDMID_SecondaryAirMonitor4")]
		SecondaryAirMonitor4 = 0x74,
		[ObdMonitorDescription("OBDMID_FuelSystemMonitorBank1")]
		FuelSystemMonitorBank1 = 0x81,
		[ObdMonitorDescription("OBDMID_FuelSystemMonitorBank2")]
		FuelSystemMonitorBank2 = 0x82,
		[ObdMonitorDescription("OBDMID_FuelSystemMonitorBank3")]
		FuelSystemMonitorBank3 = 0x83,
		[ObdMonitorDescription("OBDMID_FuelSystemMonitorBank4")]
		FuelSystemMonitorBank4 = 0x84,
		[ObdMonitorDescription("OBDMID_BoostPressureControlMonitorBank1")]
		BoostPressureControlMonitorBank1 = 0x85,
		[ObdMonitorDescription("OBDMID_BoostPressureControlMonitorBank2")]
		BoostPressureControlMonitorBank2 = 0x86,
		[ObdMonitorDescription("OBDMID_NOxAdsorberMonitorBank1")]
		NOxAdsorberMonitorBank1 = 0x90,
		[ObdMonitorDescription("OBDMID_NOxAdsorberMonitorBank2")]
		NOxAdsorberMonitorBank2 = 0x91,
		[ObdMonitorDescription("OBDMID_NOxCatalystMonitorBank1")]
		NOxCatalystMonitorBank1 = 0x98,
		[ObdMonitorDescription("OBDMID_NOxCatalystMonitorBank2")]
		NOxCatalystMonitorBank2 = 0x99,
		/// <summary>
		/// Cylinder data follows the general entry at 0xA1, so cylinder n is 0xA1 + n. Cylinder 1
		/// is 0xA2, and cylinder 16 is 0xA1 + 16 = 0xB1. The PM filter IDs continue straight on at
		/// 0xB2.
		/// </summary>
		[ObdMonitorDescription("OBDMID_MisfireMonitorGeneralData")]
		MisfireMonitorGeneralData = 0xA1,
		[ObdMonitorDescription("OBDMID_MisfireCylinder1Data")]
		MisfireCylinder1Data = 0xA2,
		[ObdMonitorDescription("OBDMID_MisfireCylinder2Data")]
		MisfireCylinder2Data = 0xA3,
		[ObdMonitorDescription("OBDMID_MisfireCylinder3Data")]
		MisfireCylinder3Data = 0xA4,
		[ObdMonitorDescription("OBDMID_MisfireCylinder4Data")]
		MisfireCylinder4Data = 0xA5,
		[ObdMonitorDescription("OBDMID_MisfireCylinder5Data")]
		MisfireCylinder5Data = 0xA6,
		[ObdMonitorDescription("OBDMID_MisfireCylinder6Data")]
		MisfireCylinder6Data = 0xA7,
		[ObdMonitorDescription("OBDMID_MisfireCylinder7Data")]
		MisfireCylinder7Data = 0xA8,
		[ObdMonitorDescription("OBDMID_MisfireCylinder8Data")]
		MisfireCylinder8Data = 0xA9,
		[ObdMonitorDescription("OBDMID_MisfireCylinder9Data")]
		MisfireCylinder9Data = 0xAA,
		[ObdMonitorDescription("OBDMID_MisfireCylinder10Data")]
		MisfireCylinder10Data = 0xAB,
		[ObdMonitorDescription("OBDMID_MisfireCylinder11Data")]
		MisfireCylinder11Data = 0xAC,
		[ObdMonitorDescription("OBDMID_MisfireCylinder12Data")]
		MisfireCylinder12Data = 0xAD,
		[ObdMonitorDescription("OBDMID_MisfireCylinder13Data")]
		MisfireCylinder13Data = 0xAE,
		[ObdMonitorDescription("OBDMID_MisfireCylinder14Data")]
		MisfireCylinder14Data = 0xAF,
		[ObdMonitorDescription("OBDMID_MisfireCylinder15Data")]
		MisfireCylinder15Data = 0xB0,
		[ObdMonitorDescription("OBDMID_MisfireCylinder16Data")]
		MisfireCylinder16Data = 0xB1,
		[ObdMonitorDescription("OBDMID_PMFilterMonitorBank1")]
		PMFilterMonitorBank1 = 0xB2,
		[ObdMonitorDescription("OBDMID_PMFilterMonitorBank2")]
		PMFilterMonitorBank2 = 0xB3
	}
}

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Starts at 1 with no zero member, so an unset value matches neither monitor.
    /// </summary>
    public enum MonitorType
    {
        [Description("Evaporative system leak test")]
        EvapLeakTest = 0x01,
        [Description("Diesel Particulate Filter Regeneration")]
        DpfRegeneration = 0x02,
    }
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Values rise with level from 0 to 5, so numeric comparisons order them. For example, level
	/// &gt;= ImpactLevel.Medium holds for Medium, MediumHigh and High.
	/// </summary>
	public enum ImpactLevel
	{
		[GeneralResourcefulDescription(StringsKeys.KEY_UNKNOWN)]
		Unknown = 0x00,
		[GeneralResourcefulDescription(StringsKeys.KEY_VERY_LOW)]
		VeryLow = 0x01,
		[GeneralResourcefulDescription(StringsKeys.KEY_LOW)]
		Low = 0x02,
		[GeneralResourcefulDescription(StringsKeys.KEY_MEDIUM)]
		Medium = 0x03,
		[GeneralResourcefulDescription(StringsKeys.KEY_MEDIUM_HIGH)]
		MediumHigh = 0x04,
		[GeneralResourcefulDescription(StringsKeys.KEY_HIGH)]
		High = 0x05
	}
}

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Like FuelSystemStatus, each state is one bit (1, 2, 4, 8) and Unknown is no bits. There is
    /// no [Flags] attribute, so a combination such as Upstream | PumpOn = 9 prints as "9".
    /// </summary>
    public enum SecondaryAirStatus
	{
		[StringsID("SecondaryAirStatus_Unknown")]
		Unknown = 0x00,
		[StringsID("SecondaryAirStatus_Upstream")]
		Upstream = 1 << 0,
		[StringsID("")]
		Downstream = 1 << 1,
		[StringsID("SecondaryAirStatus_AtmosphereOff")]
		AtmosphereOff = 1 << 2,
		[StringsID("SecondaryAirStatus_PumpOn")]
		PumpOn = 1 << 3,
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Two states, with PTOOff as 0 so an unset value reads as off.
	/// </summary>
	public enum AuxiliaryInputStatus
	{
		[StringsID("AuxiliaryInputStatus_PTOOff")]
		PTOOff = 0,
		[StringsID("AuxiliaryInputStatus_PTOOn")]
		PTOOn = 1
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Only 14, 15 and 16 are named. Zero and other numbers cast into this type have no member or
	/// text.
	/// </summary>
	public enum EmissionStandard
	{
		[Description("EURO IV B1")]
		EUROIVB1 = 14,
		[Description("EURO V B2")]
		EUROVB2 = 15,
		[Description("EURO C")]
		EUROC = 16
	}
}

namespace Vehicle.Diagnostics
{
	/// <summary>
	/// Idle is 0 and therefore the default. The four states are contiguous from 0 to 3.
	/// </summary>
	public enum SelectionMode
	{
		Idle = 0,
		Active = 1,
		Paused = 2,
		Stopped = 3
	}

	internal enum DisplayMode
	{
		Primary = 0,
		Secondary = 1,
		/// <summary>
		/// Hex has no explicit value, so it takes the previous value plus one, which is 2.
		/// </summary>
		Hex
	}

	/// <summary>
	/// NONE is implicitly 2, while the default value 0 is Off. An unset ScanMode therefore reads as
	/// Off, not NONE.
	/// </summary>
	internal enum ScanMode
	{
		Off = 0,
		On = 1,
		NONE
	}

	/// <summary>
	/// With [Flags], Read | Write = 3 prints as "Read, Write". There is no zero member, so an empty
	/// value prints as "0".
	/// </summary>
	[Flags]
	public enum OptionFlags
	{
		Read = 1,
		Write = 2
	}

	/// <summary>
	/// The number's sign is the direction, and Neutral (0) is the default. For example, step *
	/// (int)Direction.Backward gives -step.
	/// </summary>
	public enum Direction
	{
		Backward = -1,
		Forward = 1,
		Neutral = 0
	}

	/// <summary>
	/// Inactive is 0, so an unset toggle is inactive.
	/// </summary>
	public enum Toggle
	{
		Inactive = 0,
		Engaged = 1
	}

	/// <summary>
	/// First to Third are 0 to 2, and Unknown and TimedOut take implicit values 3 and 4. A test
	/// such as tier &gt; Tier.Third therefore catches both.
	/// </summary>
	public enum Tier
	{
		First = 0,
		Second = 1,
		Third = 2,
		Unknown,
		TimedOut
	}

	/// <summary>
	/// Each member's value equals the number in its name. A cast from an int lands on a named
	/// member only for these six numbers.
	/// </summary>
	internal enum ResponseCode2
	{
		Code16 = 16,
		Code17 = 17,
		Code18 = 18,
		Code33 = 33,
		Code34 = 34,
		Code120 = 120
	}
}
