/*
 * Holds the inputs for one print job: the layer records, hardware version, layer-thickness and
 * printing-profile settings, pause layers, a support-exposure flag and an offset. Each value is
 * stored and returned as given, with no checks or copying. ResinPrintPlanner reads it: ResinLayers
 * must hold at least one record, and the pause list may be null.
 */
using System.Collections.Generic;
using Validation.Models;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Enums;
using LayerSerialization;

namespace PrintJobs
{
	public class PrintJob
	{
		private PrintFile printer;
		/// <summary>
		/// Indexed by layer number; BuildLayerPlan reads element 0 before its loop, so an empty
		/// array throws there.
		/// </summary>
		private LayerRecord[] resinLayers;
		private HardwareVersion hardwareVersion;
		private ILayerThickness layerThickness;
		private IPrintingProfile printingProfile;
		/// <summary>
		/// Layer indices at which the plan marks a pause; null and an empty list both mean no
		/// pauses.
		/// </summary>
		private List<int> pauseLayers;
		/// <summary>
		/// When true, model and support contours are emitted with no thickness value.
		/// </summary>
		private bool supportExposureEnabled;
		private float offset;

		public PrintFile GetPrinter()
		{
			return this.printer;
		}

		public void SetPrinter(PrintFile value)
		{
			this.printer = value;
		}

		public LayerRecord[] ResinLayers
		{
			get
			{
				return this.resinLayers;
			}
			set
			{
				this.resinLayers = value;
			}
		}

		public HardwareVersion GetHardwareVersion()
		{
			return this.hardwareVersion;
		}

		public void SetHardwareVersion(HardwareVersion value)
		{
			this.hardwareVersion = value;
		}

		public ILayerThickness LayerThickness
		{
			get
			{
				return this.layerThickness;
			}
			set
			{
				this.layerThickness = value;
			}
		}

		public IPrintingProfile PrintingProfile
		{
			get
			{
				return this.printingProfile;
			}
			set
			{
				this.printingProfile = value;
			}
		}

		public List<int> GetPauseLayers()
		{
			return this.pauseLayers;
		}

		public void SetPauseLayers(List<int> value)
		{
			this.pauseLayers = value;
		}

		public bool GetSupportExposureEnabled()
		{
			return this.supportExposureEnabled;
		}

		public void SetSupportExposureEnabled(bool value)
		{
			this.supportExposureEnabled = value;
		}

		public float GetOffset()
		{
			return this.offset;
		}

		public void SetOffset(float value)
		{
			this.offset = value;
		}
	}
}
