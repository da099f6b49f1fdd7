/*
 * Gives UpdaterBase a default work directory: a Melvidor folder under the user's roaming
 * application data, created when missing.
 */
using System;
using System.IO;
using Melvidor.Updater;

namespace Melvidor.SolviTecUpdater
{

    public class Updater : UpdaterBase
    {

        public override string CreateDefaultWorkDir()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Melvidor");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }
    }
}
