/*
 * Contract for stored profile data: save, load, read the default profile, and load models while
 * passing the printer model back through an out string, with progress and the last error exposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;

namespace ProfileStorage
{
    public interface IProfileStorage
    {
        Exception LastError { get; }

        void Save();

        void Load();

        DefaultProfileToJson GetDefaultProfile();

        List<Model3> LoadModels(out string printerModel);

        event EventHandler<ProgressChangedEventArgs> ProgressChanged;
    }
}
