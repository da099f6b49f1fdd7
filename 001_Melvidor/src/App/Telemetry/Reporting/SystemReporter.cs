using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DisplayNames;
using DeviceIds;
using MachineIdentity;
using Newtonsoft.Json;
using Reporting.Named;
using SampleValues;
using StringResources;
using App.Telemetry.Commands;

namespace App.Telemetry.Reporting
{
    /// <summary>
    /// Classe che implementa il comando di reporting relativo alle informazioni del computer.
    /// </summary>
    public class SystemReporter : AApplicationReport, IDeviceIdProvider, IDisplayNamed
    {
        /// Struttura dati che contiene le informazioni sul computer preparate per l'API Web tramite object serialization.
        private class Data
        {
            public int SystemType { get; set; }

            public string SystemName { get; set; }

            public string SystemVersion { get; set; }

            public string GPUName { get; set; }

            public string GPUDriverVersion { get; set; }

            public string CPUName { get; set; }

            public int RAMCapacity { get; set; }

            public string DisplayResolution { get; set; }
        }

        private readonly string _methodName;
        private readonly string _displayName;
        private readonly INamedItem _operatingSystem;
        private readonly IMachineIdentity _hardwareComponents;

        /// <summary>
        /// Fixed identifier for this report type; the cloud usage report uses 4.
        /// </summary>
        public override int Id => 3;

        public SystemReporter(INamedItem operatingSystem, IMachineIdentity hardwareComponents, string displayName)
        {
            _operatingSystem = operatingSystem;
            _hardwareComponents = hardwareComponents;
            _displayName = displayName;
            _methodName = GetHardwareData();
        }

        public override string GetRoute()
        {
            return _methodName;
        }

        public List<int> GetMonths()
        {
            return NumberProvider.GetSampleIntervals();
        }

        public int GetDeviceCount()
        {
            return NumberProvider.GetDefaultLimit();
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// Metodo di supporto per la creazione dei dati preparati per l'invio all'API tramite object serialization.
        /// </summary>
        private string GetHardwareData()
        {
            // The field names do not match the values assigned: GPUName gets the machine id,
            // GPUDriverVersion the host name, CPUName the OS version and DisplayResolution the
            // locale.
            return JsonConvert.SerializeObject(new Data()
            { 
                SystemType = (int)Environment.OSVersion.Platform,
                SystemName = _operatingSystem.Name + StringTable.GetMessage(14766) + _operatingSystem.Description(),
                SystemVersion = _operatingSystem.Title(),
                GPUName = _hardwareComponents.GetMachineId(),
                GPUDriverVersion = _hardwareComponents.GetHostName(),
                CPUName = _hardwareComponents.GetOsVersion(),
                RAMCapacity = _hardwareComponents.GetMemorySize(),
                DisplayResolution = _hardwareComponents.GetLocale()
            });
        }

        //Invocazione del vero metodo di reporting verso il server remoto.
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash)
        {
           // Without the operating system or machine identity sources the report is not sent at
           // all and false is returned without any network call.
           if(_operatingSystem == null || _hardwareComponents == null)
           {
                return false;
           }

           // The command data sent is the route string from GetRoute: the hardware JSON made in the constructor.
           return await base.SubmitCommandAsync(applicationVersion, userId, appId, appHash);
        }
    }
}
