/*
 * Builds the one-click-print choices (material groups, then materials, nozzles and layer
 * thicknesses) as a JSON string, and stores the last choice per printer. GetSettings copies the
 * material groups from TabState.Settings and filters them by printer type. It then fills them from
 * the printer's profiles: resin profiles through the group-to-profile map, FDM profiles into one
 * of four fixed groups chosen by their external and dual flags. Nozzles and layer thicknesses are
 * sorted numerically. GetLastSettings and SaveLastSettings read and write one small JSON file per
 * printer id under the app data path, gated by the OcpLastSettings setting, and swallow exceptions
 * from file access.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WebBridge;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Shared.Abstracts.View.Services;
using IServiceProvider = System.IServiceProvider;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    public abstract class BaseOneClickPrintService : BaseService
    {
        /// <summary>
        /// Set to true in the constructor, so for resin printers no group is ever filtered out by
        /// GetSettings.
        /// </summary>
        private readonly bool ShowResinExternals;
        /// <summary>
        /// Never assigned, so it stays false and FDM groups listed in FDMExternalMaterialGroupId
        /// are dropped when GetSettings is called with includeExternal false.
        /// </summary>
        private readonly bool ShowFDMExternals;
        private readonly string[] ResinExternalMaterialGroupId;
        private readonly string[] FDMExternalMaterialGroupId;

        /// <summary>
        /// Composite format string whose {0} placeholder receives the printer id in
        /// GetLastSettingsFileName.
        /// </summary>
        private readonly string lastSettingsPath;
        protected string LastSettingsPath => lastSettingsPath;

        protected BaseOneClickPrintService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
            ShowResinExternals = true;
            ResinExternalMaterialGroupId = new[]
            {
                "EXTERNAL_RESIN",
                "EXTERNAL_ENGINEERING_RESIN"
            };
            FDMExternalMaterialGroupId = new[]
            {
                "EXTERNAL",
                "EXTERNAL_ENGINEERING"
            };

            // For printer id "abc" this becomes LastOneClickPrintSettings-abc.json inside
            // ApplicationState.AppDataPath.
            lastSettingsPath = Path.Combine(ApplicationState.AppDataPath, "LastOneClickPrintSettings-{0}.json");
        }

        /// <summary>
        /// Returns a JSON string typed as object; includeExternal true keeps every group regardless
        /// of printer type.
        /// </summary>
        public object GetSettings(bool includeExternal)
        {
            // ToList materializes each group object once, so the Materials lists that the fill
            // methods add to are the same ones serialized at the end; a lazy Select would create
            // fresh, empty groups on every enumeration.
            var settings = new OCPSettings
            {
                MaterialGroups = includeExternal
                    ? TabState.Settings.MaterialGroups.Select(mg => new OCPMaterialGroups
                                                               {
                                                                   Id = mg.Id, Name = mg.Name, IsDefault = mg.IsDefault, Materials = new List<OCPMaterial>()
                                                               })
                                                      .ToList()
                    : TabState.Settings.MaterialGroups.Where(mg => TabState.Printer.IsResin
                                                                  ? ShowResinExternals || !ResinExternalMaterialGroupId.Contains(mg.Id)
                                                                  : ShowFDMExternals || !FDMExternalMaterialGroupId.Contains(mg.Id))
                              .Select(mg => new OCPMaterialGroups
                                            {
                                                Id = mg.Id, Name = mg.Name, IsDefault = mg.IsDefault, Materials = new List<OCPMaterial>()
                                            })
                              .ToList()
            };

            // Resin and FDM use different fill routes; each looks its groups up by Id, so a group
            // removed by the filter above silently receives no materials.
            if (TabState.Printer.IsResin)
            {
                FillOCPMaterialGroupsResin(settings);
            }
            else
            {
                FillOCPMaterialGroupsFDM(settings);
            }

            return JsonConvert.SerializeObject(settings);
        }

        /// <summary>
        /// Returns the stored file text unchanged, or null when the setting is off, the printer id
        /// maps outside the settings directory, the file is missing, or anything throws.
        /// </summary>
        public object GetLastSettings(string printerId)
        {
            try
            {
                var fileName = GetLastSettingsFileName(printerId);

                if (fileName != null && ApplicationState.AppSettings.OcpLastSettings && File.Exists(fileName))
                {
                    var content = File.ReadAllText(fileName);
                    // The parsed result is discarded; the call only makes malformed JSON throw, so
                    // the catch turns it into a null return instead of passing bad text on.
                    JsonConvert.DeserializeObject(content);

                    return content;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// A null supportMaterialId is allowed and stored as "0"; every other id must be non-empty
        /// or nothing is written.
        /// </summary>
        public void SaveLastSettings(string printerId, string materialGroupId, string materialId, string? supportMaterialId, string nozzleDiameterId, string layerThicknessId)
        {
            if (!ApplicationState.AppSettings.OcpLastSettings)
            {
                return;
            }

            if (string.IsNullOrEmpty(printerId)
                || string.IsNullOrEmpty(materialGroupId)
                || string.IsNullOrEmpty(materialId)
                || string.IsNullOrEmpty(nozzleDiameterId)
                || string.IsNullOrEmpty(layerThicknessId)
               )
            {
                return;
            }

            // Produces, for example, {"MaterialGroupId": "G", "MaterialId": "M",
            // "SupportMaterialId": "0", "NozzleDiameterId": "N", "LayerThicknessId": "L"}, one key
            // per tab-indented CRLF line, with values inserted as given.
            var sb = new StringBuilder("{");
            sb.Append("\r\n\t\"MaterialGroupId\": \"" + materialGroupId + "\",");
            sb.Append("\r\n\t\"MaterialId\": \"" + materialId + "\",");
            sb.Append("\r\n\t\"SupportMaterialId\": \"" + (supportMaterialId ?? "0") + "\",");
            sb.Append("\r\n\t\"NozzleDiameterId\": \"" + nozzleDiameterId + "\",");
            // The closing quote of the LayerThicknessId value is written by the next Append
            // together with the closing brace.
            sb.Append("\r\n\t\"LayerThicknessId\": \"" + layerThicknessId + "");
            sb.Append("\"\r\n}");

            try
            {
                var fileName = GetLastSettingsFileName(printerId);
                if (fileName == null)
                {
                    return;
                }

                // File.CreateText overwrites any earlier file for this printer, so only the latest
                // choice is kept.
                using (var outputFile = File.CreateText(fileName))
                {
                    outputFile.Write(sb.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null when the formatted path ends up in a different directory from the template,
        /// for example a printer id containing "..\x" or a path separator; "abc" stays in the same
        /// directory and is returned.
        /// </summary>
        private string? GetLastSettingsFileName(string printerId)
        {
            var fileName = string.Format(LastSettingsPath, printerId);
            var baseDirectory = Path.GetDirectoryName(Path.GetFullPath(LastSettingsPath));
            var fileDirectory = Path.GetDirectoryName(Path.GetFullPath(fileName));

            // The directories are compared case-insensitively, so differences only in letter case
            // still count as the same directory.
            return string.Equals(baseDirectory, fileDirectory, StringComparison.OrdinalIgnoreCase) ? fileName : null;
        }

        /// <summary>
        /// The four flag combinations exclude each other, so each profile is added by at most one
        /// filler.
        /// </summary>
        private void FillOCPMaterialGroupsFDM(OCPSettings settings)
        {
            foreach (var pp in TabState.Settings.Printer.Elements)
            {
                if (pp.IsExternal == false && pp.IsDual == false)
                {
                    FillOCPMelvidorSingle(settings, pp);
                }

                if (pp.IsExternal == false && pp.IsDual == true)
                {
                    FillOCPMelvidorDual(settings, pp);
                }

                if (pp.IsExternal == true && pp.IsDual == false)
                {
                    FillOCPExternalSingle(settings, pp);
                }

                if (pp.IsExternal == true && pp.IsDual == true)
                {
                    FillOCPExternalDual(settings, pp);
                }
            }
        }

        /// <summary>
        /// A profile is added to every group whose entry in MaterialsInGroupsResin lists its Id, so
        /// it can appear in several groups.
        /// </summary>
        private void FillOCPMaterialGroupsResin(OCPSettings settings)
        {
            foreach (var pp in TabState.Settings.Printer.Elements)
            {
                foreach (var s in TabState.Printer.CurrentSettings().MaterialsInGroupsResin.Where(s => s.Value.Contains(pp.Id))
                   )
                {
                    var materialGroup = settings.MaterialGroups.FirstOrDefault(x => x.Id == s.Key);
                    // The null-conditional skips the whole call, argument included, so
                    // materialGroup.Name is only read when the group exists. The name is
                    // upper-cased and the group name plus a space is removed case-sensitively:
                    // group "STANDARD" and profile "Standard Clear" give "CLEAR".
                    materialGroup?.Materials.Add(new OCPMaterial
                    {
                        Id = pp.Id,
                        Name = pp.Name.ToUpper().Replace(materialGroup.Name + " ", ""),
                        IsDefault = pp.IsDefault,
                        SupportMaterials = null,
                        Nozzles = FillOCPNozzles(pp)
                    });
                }
            }
        }


        /// <summary>
        /// Single-material Melvidor profiles go to the group with Id "MELVIDOR"; if that group is
        /// absent the profile is dropped.
        /// </summary>
        private void FillOCPMelvidorSingle(OCPSettings settings, IPrintingProfile pp)
        {
            var materials = settings.MaterialGroups.FirstOrDefault(x => x.Id == "MELVIDOR")?.Materials;
            materials?.Add(new OCPMaterial
            {
                Id = pp.Id,
                Name = pp.Name,
                IsDefault = pp.IsDefault,
                SupportMaterials = null,
                Nozzles = FillOCPNozzles(pp)
            });
        }

        /// <summary>
        /// Dual profiles are merged by base material inside the "MELVIDOR_ENGINEERING" group, see
        /// FillOCPDualMaterial.
        /// </summary>
        private void FillOCPMelvidorDual(OCPSettings settings, IPrintingProfile pp)
        {
            var materials = settings.MaterialGroups.FirstOrDefault(x => x.Id == "MELVIDOR_ENGINEERING")?.Materials;
            FillOCPDualMaterial(materials, pp);
        }

        /// <summary>
        /// Same as FillOCPMelvidorSingle but targets the "EXTERNAL" group, which is filtered out
        /// for FDM printers unless includeExternal is true.
        /// </summary>
        private void FillOCPExternalSingle(OCPSettings settings, IPrintingProfile pp)
        {
            var materials = settings.MaterialGroups.FirstOrDefault(x => x.Id == "EXTERNAL")?.Materials;
            materials?.Add(new OCPMaterial
            {
                Id = pp.Id,
                Name = pp.Name,
                IsDefault = pp.IsDefault,
                SupportMaterials = null,
                Nozzles = FillOCPNozzles(pp)
            });
        }

        private void FillOCPExternalDual(OCPSettings settings, IPrintingProfile pp)
        {
            var materials = settings.MaterialGroups.FirstOrDefault(x => x.Id == "EXTERNAL_ENGINEERING")?.Materials;
            FillOCPDualMaterial(materials, pp);
        }

        /// <summary>
        /// Merges dual profiles that share a base material into one entry with a list of support
        /// materials. For profiles "12_3" then "12_5", material "12" is created from the first with
        /// support 3 as default, and support 5 is appended as non-default.
        /// </summary>
        private void FillOCPDualMaterial(ICollection<OCPMaterial> materials, IPrintingProfile pp)
        {
            // The text before the first underscore is the base material id; an id without an
            // underscore is used whole.
            var materialIds = pp.Id.Split('_');
            if (materials != null)
            {
                // When the base material already exists, only its support is added. Its Name,
                // IsDefault and Nozzles stay those of the first profile seen.
                var material = materials.FirstOrDefault(x => x.Id == materialIds.FirstOrDefault());
                if (material != null)
                {
                    // The support name is looked up by pp.SupportId parsed as an integer; a
                    // non-numeric id or one missing from SupportMaterials makes the call throw.
                    material.SupportMaterials.Add(new OCPMaterial
                    {
                        Id = pp.SupportId,
                        Name = TabState.Settings.SupportMaterials.Where(y => y.Key == int.Parse(pp.SupportId)).Select(z => z.Value).First(),
                        IsDefault = false,
                        SupportMaterials = null
                    });
                }
                else
                {
                    // Only entries created here get a SupportMaterials list, which is what lets
                    // later profiles with the same base id append to it.
                    materials.Add(new OCPMaterial
                    {
                        Id = materialIds.FirstOrDefault(),
                        IsDefault = pp.IsDefault,
                        Name = pp.Name,
                        SupportMaterials = new List<OCPMaterial>
                        {
                            new OCPMaterial
                            {
                                Id = pp.SupportId,
                                Name = TabState.Settings.SupportMaterials.Where(y => y.Key == int.Parse(pp.SupportId)).Select(z => z.Value).First(),
                                IsDefault = true,
                                SupportMaterials = null
                            }
                        },
                        Nozzles = FillOCPNozzles(pp)
                    });
                }
            }
        }

        /// <summary>
        /// Nozzles are ordered by the integer between the last '.' and the next space in their
        /// name: "0.4 mm" gives 4 and "0.6 mm" gives 6. A name without such a number throws
        /// FormatException.
        /// </summary>
        private List<OCPNozzle> FillOCPNozzles(IPrintingProfile pp)
        {
            return pp.Elements.Select(nozzle => new OCPNozzle
                             {
                                 Id = nozzle.Id,
                                 Name = nozzle.Name,
                                 IsDefault = nozzle.IsDefault,
                                 LayerThicknesses = FillOCPLayerThicknesses(nozzle)
                             })
                     .OrderBy(x => int.Parse(x.Name.Split('.').Last().Split(' ').First()))
                     .ToList();
        }

        /// <summary>
        /// Layer thicknesses are ordered by their Id read as an integer, so "10" follows "9"; a
        /// non-numeric Id throws.
        /// </summary>
        private List<OCPLayerThickness> FillOCPLayerThicknesses(INozzleDiameter nozzle)
        {
            return nozzle.Elements.Select(layerThickness => new OCPLayerThickness
                           {
                               Id = layerThickness.Id, Name = layerThickness.Name, IsDefault = layerThickness.IsDefault
                           })
                      .OrderBy(x => int.Parse(x.Id))
                      .ToList();
        }


        /// <summary>
        /// Root object serialized by GetSettings; MaterialGroups holds the List built there.
        /// </summary>
        private class OCPSettings
        {
            private IEnumerable<OCPMaterialGroups> materialGroups;
            public IEnumerable<OCPMaterialGroups> MaterialGroups
            {
                get => materialGroups;
                set => materialGroups = value;
            }
        }

        /// <summary>
        /// One selectable material group; its Materials list starts empty and is filled by the
        /// resin or FDM path.
        /// </summary>
        private class OCPMaterialGroups
        {
            private string id;
            public string Id
            {
                get => id;
                set => id = value;
            }
            private string name;
            public string Name
            {
                get => name;
                set => name = value;
            }
            private bool isDefault;
            public bool IsDefault
            {
                get => isDefault;
                set => isDefault = value;
            }
            private List<OCPMaterial> materials;
            public List<OCPMaterial> Materials
            {
                get => materials;
                set => materials = value;
            }
        }

        /// <summary>
        /// SupportMaterials stays null for resin and single-material entries and for support
        /// entries themselves; Nozzles is not set on support entries, so both serialize as null
        /// there.
        /// </summary>
        private class OCPMaterial
        {
            private string id;
            public string Id
            {
                get => id;
                set => id = value;
            }
            private string name;
            public string Name
            {
                get => name;
                set => name = value;
            }
            private bool isDefault;
            public bool IsDefault
            {
                get => isDefault;
                set => isDefault = value;
            }
            private List<OCPNozzle> nozzles;
            public List<OCPNozzle> Nozzles
            {
                get => nozzles;
                set => nozzles = value;
            }
            private List<OCPMaterial> supportMaterials;
            public List<OCPMaterial> SupportMaterials
            {
                get => supportMaterials;
                set => supportMaterials = value;
            }
        }

        /// <summary>
        /// A nozzle diameter entry carrying its sorted layer thicknesses.
        /// </summary>
        private class OCPNozzle
        {
            private string id;
            public string Id
            {
                get => id;
                set => id = value;
            }
            private string name;
            public string Name
            {
                get => name;
                set => name = value;
            }
            private bool isDefault;
            public bool IsDefault
            {
                get => isDefault;
                set => isDefault = value;
            }
            private List<OCPLayerThickness> layerThicknesses;
            public List<OCPLayerThickness> LayerThicknesses
            {
                get => layerThicknesses;
                set => layerThicknesses = value;
            }
        }

        /// <summary>
        /// Leaf of the tree: a layer thickness with only id, name and default flag.
        /// </summary>
        private class OCPLayerThickness
        {
            private string id;
            public string Id
            {
                get => id;
                set => id = value;
            }
            private string name;
            public string Name
            {
                get => name;
                set => name = value;
            }
            private bool isDefault;
            public bool IsDefault
            {
                get => isDefault;
                set => isDefault = value;
            }
        }
    }
}
