using System.Text;

namespace App.Strings
{
	internal sealed partial class StringTable
	{
		/// <summary>
		/// The encoded block that every reader slices. This build does not have the real block: it
		/// is a placeholder of the size the readers need (their highest window ends at byte
		/// 120086), read as UTF-16. Each character is taken from the private use area and carries
		/// its own position, so every window reads as a distinct placeholder and none as text.
		/// </summary>
		private static readonly object encodedBytes = MakePlaceholderBlock(120086);

		private static readonly object textEncoding = Encoding.Unicode;

		/// <summary>
		/// Character pair k holds U+E000 plus the low 12 bits of k, then U+F000 plus the rest.
		/// </summary>
		private static byte[] MakePlaceholderBlock(int length)
		{
			byte[] block = new byte[length];
			for (int i = 0; i + 1 < length; i += 2)
			{
				int pair = i / 4;
				int value = (i % 4 == 0) ? 0xE000 + (pair & 0xFFF) : 0xF000 + (pair >> 12);
				block[i] = (byte)(value & 0xFF);
				block[i + 1] = (byte)(value >> 8);
			}
			return block;
		}

		// Accessors that the callers use and the first commit lacks: each returns a placeholder
		// made from its own name.

		internal static string ByteFormat()
		{
			return "ByteFormat";
		}

		internal static string ClosingText()
		{
			return "ClosingText";
		}

		internal static string ConnectionTextOne()
		{
			return "ConnectionTextOne";
		}

		internal static string ConnectionTextThree()
		{
			return "ConnectionTextThree";
		}

		internal static string ConnectionTextTwo()
		{
			return "ConnectionTextTwo";
		}

		internal static string DataParameterName()
		{
			return "DataParameterName";
		}

		internal static string DecodeFaultFormat()
		{
			return "DecodeFaultFormat";
		}

		internal static string DecodeKeyName6()
		{
			return "DecodeKeyName6";
		}

		internal static string DecodeReadingNameFormat()
		{
			return "DecodeReadingNameFormat";
		}

		internal static string DecodeSecondPrefix()
		{
			return "DecodeSecondPrefix";
		}

		internal static string DecodeValueUnitFormat()
		{
			return "DecodeValueUnitFormat";
		}

		internal static string DecodeVersionPrefix()
		{
			return "DecodeVersionPrefix";
		}

		internal static string DefaultParameterName()
		{
			return "DefaultParameterName";
		}

		internal static string FailedText()
		{
			return "FailedText";
		}

		internal static string FiveFieldFormat()
		{
			return "FiveFieldFormat";
		}

		internal static string FourFieldFormat()
		{
			return "FourFieldFormat";
		}

		internal static string InitRequestSuffix()
		{
			return "InitRequestSuffix";
		}

		internal static string Iso9141FunctionalName()
		{
			return "Iso9141FunctionalName";
		}

		internal static string Iso9141FunctionalVariantAName()
		{
			return "Iso9141FunctionalVariantAName";
		}

		internal static string Iso9141FunctionalVariantBName()
		{
			return "Iso9141FunctionalVariantBName";
		}

		internal static string Iso9141PhysicalName()
		{
			return "Iso9141PhysicalName";
		}

		internal static string Iso9141Title()
		{
			return "Iso9141Title";
		}

		internal static string KeyPartText()
		{
			return "KeyPartText";
		}

		internal static string Kwp2000FunctionalName()
		{
			return "Kwp2000FunctionalName";
		}

		internal static string Kwp2000FunctionalVariantAName()
		{
			return "Kwp2000FunctionalVariantAName";
		}

		internal static string Kwp2000FunctionalVariantBName()
		{
			return "Kwp2000FunctionalVariantBName";
		}

		internal static string Kwp2000PhysicalName()
		{
			return "Kwp2000PhysicalName";
		}

		internal static string Kwp2000PhysicalVariantAName()
		{
			return "Kwp2000PhysicalVariantAName";
		}

		internal static string Kwp2000PhysicalVariantBName()
		{
			return "Kwp2000PhysicalVariantBName";
		}

		internal static string Kwp2000PhysicalVariantCName()
		{
			return "Kwp2000PhysicalVariantCName";
		}

		internal static string Kwp2000PhysicalVariantDName()
		{
			return "Kwp2000PhysicalVariantDName";
		}

		internal static string Kwp2000Title()
		{
			return "Kwp2000Title";
		}

		internal static string KwpFastFunctionalName()
		{
			return "KwpFastFunctionalName";
		}

		internal static string KwpFastPhysicalName()
		{
			return "KwpFastPhysicalName";
		}

		internal static string KwpFastTitle()
		{
			return "KwpFastTitle";
		}

		internal static string KwpFastWithInitName()
		{
			return "KwpFastWithInitName";
		}

		internal static string KwpFastWithInitVariantAName()
		{
			return "KwpFastWithInitVariantAName";
		}

		internal static string KwpFastWithInitVariantBName()
		{
			return "KwpFastWithInitVariantBName";
		}

		internal static string KwpFastWithInitVariantCName()
		{
			return "KwpFastWithInitVariantCName";
		}

		internal static string LabelFiveText()
		{
			return "LabelFiveText";
		}

		internal static string LabelFourText()
		{
			return "LabelFourText";
		}

		internal static string LabelOneText()
		{
			return "LabelOneText";
		}

		internal static string LabelSeparator()
		{
			return "LabelSeparator";
		}

		internal static string LabelThreeText()
		{
			return "LabelThreeText";
		}

		internal static string LabelTwoText()
		{
			return "LabelTwoText";
		}

		internal static string MissingHeaderData()
		{
			return "MissingHeaderData";
		}

		internal static string NoSensorDefinitionsMessage()
		{
			return "NoSensorDefinitionsMessage";
		}

		internal static string PassedText()
		{
			return "PassedText";
		}

		internal static string PrimaryLabelText()
		{
			return "PrimaryLabelText";
		}

		internal static string STableAutoConfigurationPlans()
		{
			return "STableAutoConfigurationPlans";
		}

		internal static string STableBlinkyIndicatorSettings()
		{
			return "STableBlinkyIndicatorSettings";
		}

		internal static string STableCommandEscapeSequences()
		{
			return "STableCommandEscapeSequences";
		}

		internal static string STableCommandResponseHeaders()
		{
			return "STableCommandResponseHeaders";
		}

		internal static string STableCommandUnits()
		{
			return "STableCommandUnits";
		}

		internal static string STableCommands()
		{
			return "STableCommands";
		}

		internal static string STableConfiguredDevicePins()
		{
			return "STableConfiguredDevicePins";
		}

		internal static string STableDeviceCommandIntervals()
		{
			return "STableDeviceCommandIntervals";
		}

		internal static string STableDevicePinConnections()
		{
			return "STableDevicePinConnections";
		}

		internal static string STableDevicePinDisconnections()
		{
			return "STableDevicePinDisconnections";
		}

		internal static string STableDevicePins()
		{
			return "STableDevicePins";
		}

		internal static string STableDevices()
		{
			return "STableDevices";
		}

		internal static string STableEgrEvalCommands()
		{
			return "STableEgrEvalCommands";
		}

		internal static string STableEntry05()
		{
			return "STableEntry05";
		}

		internal static string STableEntry47()
		{
			return "STableEntry47";
		}

		internal static string STableEvaporativeSystemEvalCommands()
		{
			return "STableEvaporativeSystemEvalCommands";
		}

		internal static string STableGForceAdjustments()
		{
			return "STableGForceAdjustments";
		}

		internal static string STableGasEvaporativeSystemEvalCommands()
		{
			return "STableGasEvaporativeSystemEvalCommands";
		}

		internal static string STableGpsExtensions()
		{
			return "STableGpsExtensions";
		}

		internal static string STableObdProtocolInitSequenceActions()
		{
			return "STableObdProtocolInitSequenceActions";
		}

		internal static string STableObdProtocolInitializations()
		{
			return "STableObdProtocolInitializations";
		}

		internal static string STableObdProtocols()
		{
			return "STableObdProtocols";
		}

		internal static string STableParameterOptionLists()
		{
			return "STableParameterOptionLists";
		}

		internal static string STableParameterOptions()
		{
			return "STableParameterOptions";
		}

		internal static string STablePollerParameters()
		{
			return "STablePollerParameters";
		}

		internal static string STableProgramInitializations()
		{
			return "STableProgramInitializations";
		}

		internal static string STableSafeAdapterEvalResults()
		{
			return "STableSafeAdapterEvalResults";
		}

		internal static string STableSafeBlinkyIndicatorEvalResults()
		{
			return "STableSafeBlinkyIndicatorEvalResults";
		}

		internal static string STableSafeCommandEvalResults()
		{
			return "STableSafeCommandEvalResults";
		}

		internal static string STableSafeCommonIdEvalResults()
		{
			return "STableSafeCommonIdEvalResults";
		}

		internal static string STableSafeDeviceEvalResults()
		{
			return "STableSafeDeviceEvalResults";
		}

		internal static string STableSafeDeviceInfos()
		{
			return "STableSafeDeviceInfos";
		}

		internal static string STableSafeEgrEvalResults()
		{
			return "STableSafeEgrEvalResults";
		}

		internal static string STableSafeEvaporativeSystemEvalResults()
		{
			return "STableSafeEvaporativeSystemEvalResults";
		}

		internal static string STableSafeGasEvaporativeSystemEvalResults()
		{
			return "STableSafeGasEvaporativeSystemEvalResults";
		}

		internal static string STableSafeInitSequenceEvalResults()
		{
			return "STableSafeInitSequenceEvalResults";
		}

		internal static string STableSafeMonitorModeEvalResults()
		{
			return "STableSafeMonitorModeEvalResults";
		}

		internal static string STableSafeProtocolEvalResults()
		{
			return "STableSafeProtocolEvalResults";
		}

		internal static string STableSafeSensoringEvalResults()
		{
			return "STableSafeSensoringEvalResults";
		}

		internal static string STableSafeTroubleCodeEvalResults()
		{
			return "STableSafeTroubleCodeEvalResults";
		}

		internal static string STableSdCommands()
		{
			return "STableSdCommands";
		}

		internal static string STableSdPinMaps()
		{
			return "STableSdPinMaps";
		}

		internal static string STableSettings()
		{
			return "STableSettings";
		}

		internal static string STableSupportedParameters()
		{
			return "STableSupportedParameters";
		}

		internal static string STableTankSensorIntegralPartSelectors()
		{
			return "STableTankSensorIntegralPartSelectors";
		}

		internal static string STableTankSensorReadingIntervals()
		{
			return "STableTankSensorReadingIntervals";
		}

		internal static string STableTroubleCodeEvalCommands()
		{
			return "STableTroubleCodeEvalCommands";
		}

		internal static string SecondaryLabelText()
		{
			return "SecondaryLabelText";
		}

		internal static string SensorListText()
		{
			return "SensorListText";
		}

		internal static string TargetLabel()
		{
			return "TargetLabel";
		}

		internal static string TargetSuffix()
		{
			return "TargetSuffix";
		}

		internal static string TroubleCodeFormat()
		{
			return "TroubleCodeFormat";
		}

		internal static string UnexpectedHeaderCode()
		{
			return "UnexpectedHeaderCode";
		}

		internal static string aamj()
		{
			return "aamj";
		}

		internal static string aamn()
		{
			return "aamn";
		}

		internal static string aanb()
		{
			return "aanb";
		}

		internal static string aand()
		{
			return "aand";
		}

		internal static string aane()
		{
			return "aane";
		}

		internal static string aanf()
		{
			return "aanf";
		}

		internal static string aani()
		{
			return "aani";
		}

		internal static string aank()
		{
			return "aank";
		}

		internal static string aanm()
		{
			return "aanm";
		}

		internal static string aano()
		{
			return "aano";
		}

		internal static string aans()
		{
			return "aans";
		}

		internal static string aant()
		{
			return "aant";
		}

		internal static string aanu()
		{
			return "aanu";
		}

		internal static string aanv()
		{
			return "aanv";
		}

		internal static string aanw()
		{
			return "aanw";
		}

		internal static string aanx()
		{
			return "aanx";
		}

		internal static string aany()
		{
			return "aany";
		}

		internal static string aanz()
		{
			return "aanz";
		}

		internal static string aaoc()
		{
			return "aaoc";
		}

		internal static string aaoe()
		{
			return "aaoe";
		}

		internal static string aaof()
		{
			return "aaof";
		}

		internal static string aaoi()
		{
			return "aaoi";
		}

		internal static string aaom()
		{
			return "aaom";
		}

		internal static string aaor()
		{
			return "aaor";
		}

		internal static string aaot()
		{
			return "aaot";
		}

		internal static string aaou()
		{
			return "aaou";
		}

		internal static string aauy()
		{
			return "aauy";
		}

		internal static string afnv()
		{
			return "afnv";
		}

		internal static string afnx()
		{
			return "afnx";
		}

		internal static string afoh()
		{
			return "afoh";
		}

		internal static string afop()
		{
			return "afop";
		}

		internal static string agbo()
		{
			return "agbo";
		}

		internal static string aged()
		{
			return "aged";
		}

		internal static string agee()
		{
			return "agee";
		}

		internal static string agef()
		{
			return "agef";
		}

		internal static string ageg()
		{
			return "ageg";
		}

		internal static string ageh()
		{
			return "ageh";
		}

		internal static string agei()
		{
			return "agei";
		}

		internal static string agej()
		{
			return "agej";
		}

		internal static string agek()
		{
			return "agek";
		}

		internal static string agel()
		{
			return "agel";
		}

		internal static string agem()
		{
			return "agem";
		}

		internal static string agen()
		{
			return "agen";
		}

		internal static string ageo()
		{
			return "ageo";
		}

		internal static string agep()
		{
			return "agep";
		}

		internal static string ageq()
		{
			return "ageq";
		}

		internal static string ager()
		{
			return "ager";
		}

		internal static string ages()
		{
			return "ages";
		}

		internal static string aget()
		{
			return "aget";
		}

		internal static string ageu()
		{
			return "ageu";
		}

		internal static string agev()
		{
			return "agev";
		}

		internal static string agew()
		{
			return "agew";
		}

		internal static string agex()
		{
			return "agex";
		}

		internal static string agey()
		{
			return "agey";
		}

		internal static string agez()
		{
			return "agez";
		}

		internal static string agfa()
		{
			return "agfa";
		}

		internal static string agfb()
		{
			return "agfb";
		}

		internal static string agfc()
		{
			return "agfc";
		}

		internal static string agfd()
		{
			return "agfd";
		}

		internal static string agfe()
		{
			return "agfe";
		}

		internal static string agff()
		{
			return "agff";
		}

		internal static string agfg()
		{
			return "agfg";
		}

		internal static string agfh()
		{
			return "agfh";
		}

		internal static string agfi()
		{
			return "agfi";
		}

		internal static string agfj()
		{
			return "agfj";
		}

		internal static string agfk()
		{
			return "agfk";
		}

		internal static string agfl()
		{
			return "agfl";
		}

		internal static string agfm()
		{
			return "agfm";
		}

		internal static string agfn()
		{
			return "agfn";
		}

		internal static string agfo()
		{
			return "agfo";
		}

		internal static string agfp()
		{
			return "agfp";
		}

		internal static string agfq()
		{
			return "agfq";
		}

		internal static string agfr()
		{
			return "agfr";
		}

		internal static string agfs()
		{
			return "agfs";
		}

		internal static string agft()
		{
			return "agft";
		}

		internal static string agfu()
		{
			return "agfu";
		}

		internal static string agfv()
		{
			return "agfv";
		}

		internal static string agfw()
		{
			return "agfw";
		}

		internal static string agfx()
		{
			return "agfx";
		}

		internal static string agfy()
		{
			return "agfy";
		}

		internal static string agfz()
		{
			return "agfz";
		}

		internal static string agga()
		{
			return "agga";
		}

		internal static string aggb()
		{
			return "aggb";
		}

		internal static string aggc()
		{
			return "aggc";
		}

		internal static string aggd()
		{
			return "aggd";
		}

		internal static string agge()
		{
			return "agge";
		}

		internal static string aggf()
		{
			return "aggf";
		}

		internal static string aggg()
		{
			return "aggg";
		}

		internal static string aggh()
		{
			return "aggh";
		}

		internal static string aggi()
		{
			return "aggi";
		}

		internal static string aggj()
		{
			return "aggj";
		}

		internal static string aggk()
		{
			return "aggk";
		}
	}
}
